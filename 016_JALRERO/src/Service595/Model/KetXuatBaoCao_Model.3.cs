using JALRERO.Core595.Domain;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using NHibernate.Linq;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Web;
using System.Xml.Xsl;


namespace JALRERO.Service595.Model
{
	public partial class KetXuatBaoCao_Model
	{
		private BaseModel GetModel(string maThuTuc, tkDotKeKhai dotKeKhai)
		{
			switch (maThuTuc)
			{
				case "":
					return new C70aHD_Model_595_Service(dotKeKhai);
				case "TS_THE_HGD":
					return new TK1TS_Model_595_Service(dotKeKhai);
				case "TS_THE_BTXH":
					return new D01TS_Model_595_Service(dotKeKhai);
				case "TS_D01_DINHKEM":
					return new D01TS_DinhKem_Model_595_Service(dotKeKhai);
				case "TS_THE_CCB":
					return new DT03_GCS_Model_595_Service(dotKeKhai);
				case "TS_THE_DONGHT72":
					return new D05TS_Model_595_Service(dotKeKhai);
				case "TS_THE_BVMT":
					return new DT08_GKTTL_Model_595_Service(dotKeKhai);
				case "TS_THE_CCB_ME":
					return new DT09_NNC_Model_595_Service(dotKeKhai);
				case "TS_THE_NSNN":
					return new DT04_GDYK_Model_595_Service(dotKeKhai);
				case "TS_THE_HGD_HN":
					return new TK3TS_Model_595_Service(dotKeKhai);
				case "TS_THE_DN":
					return new DT07_GKSTL_Model_595_Service(dotKeKhai);
				case "TS_THE_NNC":
					return new DT06_TTBA_Model_595_Service(dotKeKhai);
				case "TS_THE_NNC_1983":
					return new DT02_GCN2_Model_595_Service(dotKeKhai);
				case "TS_THE_ND142":
					return new DT05_XNDT_Model_595_Service(dotKeKhai);
				case "MS_BENH_AN":
					return new MS1_Model_595_HNService(dotKeKhai);
				case "MS_BENH_AN_HN":
					return new MS1_Model_595_HNService(dotKeKhai);
				case "TS_D02":
					return new D02TS_Model_595_Service(dotKeKhai);
				case "TS_D02_HN":
					return new D02TS_Model_595_HNService(dotKeKhai);
				case "TS_D02_TK1" :
					return new D02TS_TK1TS_Model_595_Service(dotKeKhai);
				case "TS_D02_TK1_HN":
					return new D02TS_TK1TS_Model_595_HNService(dotKeKhai);
                case "TS_D03":
                    return new D03TS_Model_595_Service(dotKeKhai);
                default:
					return null;
			}
		}

		public virtual void KetXuatHoSo(List<HoSoModel> dsHoSoKetXuat, string sessionID, string taikhoan, Action<string> updateProcess = null)
		{
			foreach (var hoSo in dsHoSoKetXuat.Where(x => x.recordState != RecordStatus.RECORD_DELETED))
			{
                hoSo.maThuTuc = hoSo.maThuTuc.Replace("_GHTK", "");
                hoSo.ma_quy_trinh = hoSo.ma_quy_trinh.Replace("_GHTK", "");

                hoSo.so_ho_so = "";
				KetXuat_TheoHoSoKetXuat(hoSo, sessionID);

                var dotKeKhai = itkDotKeKhaiService.Getbykey(hoSo.dot_ke_khai_id.ToString());
					object tranId = itkDotKeKhaiService.BeginTran();

					try
					{
                        dotKeKhai.da_ky = false;
						dotKeKhai.amnd_date = DateTime.Now;
						dotKeKhai.amnd_officer = taikhoan;
						dotKeKhai.amnd_type = "KETXUATFILE";
						dotKeKhai.folder_ket_xuat = hoSo.folder_ket_xuat;

						itkDotKeKhaiService.Update(dotKeKhai);

						itkDotKeKhaiService.CommitTran(tranId);
					}
					catch (Exception exx)
					{
						itkDotKeKhaiService.RolbackTran(tranId);
						LogFile.LogExceptionToFile(exx, LogFileType.ERROR, "");
					}
			}
		}

		public virtual void KetXuat_TheoHoSoKetXuat(HoSoModel hoSoKetXuat, string sessionID, int loai = 0)
		{
			try
			{
				bool taoToKhaiThatBai = false;
				long totalFileSize = 0;
				foreach (var toKhaiKetXuat in hoSoKetXuat.ListToKhaiModels)
				{
					if (((BaseModel)toKhaiKetXuat).trangthai_ke_khai == RecordStatus.RECORD_DELETED) continue;

					KetXuatToKhai(toKhaiKetXuat, hoSoKetXuat.folder_ket_xuat, out taoToKhaiThatBai, ref totalFileSize, loai);
				}

				CapNhatTrangThai((BaseModel)hoSoKetXuat, taoToKhaiThatBai ? EKetXuat.KETXUATTHATBAI : EKetXuat.KETXUATTHANHCONG);
			}
			catch (Exception exc)
			{
				LogFile.LogExceptionToFile(exc, LogFileType.ERROR, "");
				throw;
			}
		}

		public virtual void KetXuatToKhai(FileToKhaiModel toKhaiKetXuat, string folder, out bool taoToKhaiThatBai, ref long totalFileSize, int loai = 0)
		{
			taoToKhaiThatBai = false;
			if (loai != 1)
			{
				toKhaiKetXuat.da_ky = false;
			}

			try
			{
				var fileName = string.Empty;
				var res = true;
				var maHoSo_tuongduong = string.Empty;
				var maThuTuc = (loai == 0 ? ((BaseModel)toKhaiKetXuat).maThuTuc : ((BaseModel)toKhaiKetXuat).maThuTuc_xml);
				var maTTHC = (dangkydichvu != null) ? dangkydichvu.ma_tthc : "";
				var maThutuc_QuanHuyen = "";
				if (!DiaBanHN())
                {
					maThutuc_QuanHuyen = (((BaseModel)toKhaiKetXuat).ToKhai_TK_QuanHuyen != null) ? ((BaseModel)toKhaiKetXuat).ToKhai_TK_QuanHuyen.maThuTuc : "";
				}				
				if (maThuTuc != null)
				{
					switch (maThuTuc)
					{
						case "TS_D02_HN":
							{
								maHoSo_tuongduong = toKhaiKetXuat.ho_so_tuong_duong ? TBXKUtil.TaoMaHoSoTuongDuong(((Organization)_organization).tax_code, dangkydichvu.so_bien_nhan) : "";
								if (toKhaiKetXuat.loaiToKhai == LoaiToKhai595.HN)
								{
									fileName = ((D02TS_Model_595_HNService)toKhaiKetXuat.ToKhai)
										.CreateXml(folder, maThutuc_QuanHuyen, maHoSo_tuongduong, ((Organization)_organization).tax_code, ((Organization)_organization).organization_code, ((Organization)_organization).district_code, ((Organization)_organization).province_code, ((Organization)_organization).OrganizationFullCode, maTTHC);
								}
								else
								{
									fileName = toKhaiKetXuat.ToKhai
										.CreateXml(folder, maThutuc_QuanHuyen, maHoSo_tuongduong, ((Organization)_organization).tax_code, ((Organization)_organization).organization_code, ((Organization)_organization).district_code, ((Organization)_organization).province_code, ((Organization)_organization).organization_name);
								}
								break;
							}
						case "MS_BENH_AN":
							{
								fileName = toKhaiKetXuat.ToKhai
									.CreateXml(folder);
								break;
							}
						default:
							{
								res = false;
								break;
							}
							case "TS_D03" :
							{
								maHoSo_tuongduong = toKhaiKetXuat.ho_so_tuong_duong ? TBXKUtil.TaoMaHoSoTuongDuong(((Organization)_organization).tax_code, dangkydichvu.so_bien_nhan) : "";
								fileName = toKhaiKetXuat.ToKhai
									.CreateXml(folder, maThutuc_QuanHuyen, maHoSo_tuongduong, maTTHC);
								
								break;
							}
						case "TS_D01_DINHKEM":
							{
								fileName = ((D01TS_DinhKem_Model_595_Service)toKhaiKetXuat.ToKhai)
									.CreateXml(folder, "", "");
								break;
							}
					}
				}
				else
				{
					res = false;
				}

				if (res)
				{
					if (!string.IsNullOrEmpty(fileName))
					{
						List<DataError> errors = new List<DataError>();
						if (maThuTuc == "MS_BENH_AN")
						{
							errors = ((BaseModel)toKhaiKetXuat.ToKhai).ValidateXML(fileName);
                        }
                        if (DiaBanHN())
                        {
							totalFileSize = totalFileSize + FileKetXuat.GetSize(new FileInfo(fileName));

							if (totalFileSize > TBXKUtil.DungLuongFileMax())
							{
								string msg = "Hồ sơ chưa được xuất do dung lượng tệp vượt quá mức lưu trữ của hệ thống!";
								if (errors.Where(x => x.ErrorContent == msg).Count() == 0)
								{
									errors.Add(new DataError { MaThuTuc = TBXKUtil.MA_ND_KEKHAI, ErrorContent = msg });
								}
							}
						}
						if (errors.Count > 0)
						{
							List<string> msgs = new List<string>();

							foreach (var error in errors)
							{
								msgs.Add(error.ToString());
							}

							CapNhatTrangThai((BaseModel)toKhaiKetXuat, EKetXuat.KETXUATDULIEULOI);
							((BaseModel)toKhaiKetXuat).fileExport = "";
							toKhaiKetXuat.loi_validate_xml = msgs;
						}
						else
						{
							CapNhatTrangThai((BaseModel)toKhaiKetXuat, EKetXuat.KETXUATTHANHCONG);
							if (loai == 1)
							{
								((BaseModel)toKhaiKetXuat).fileExport_gui = fileName;
							}
							else
							{
								((BaseModel)toKhaiKetXuat).fileExport = fileName;
							}
						}
					}					
					else
					{
						CapNhatTrangThai((BaseModel)toKhaiKetXuat, EKetXuat.KETXUATTHATBAI);
						((BaseModel)toKhaiKetXuat).fileExport = "";
						taoToKhaiThatBai = true;
					}
				}
				else
				{
					CapNhatTrangThai((BaseModel)toKhaiKetXuat, EKetXuat.KHONGKETXUAT);
					((BaseModel)toKhaiKetXuat).fileExport = "";
					taoToKhaiThatBai = true;
				}
			}
			catch (Exception exx)
			{
				CapNhatTrangThai((BaseModel)toKhaiKetXuat, EKetXuat.KETXUATTHATBAI);
				taoToKhaiThatBai = true;
				LogFile.LogExceptionToFile(exx, LogFileType.ERROR, "");
			}
		}

		public virtual void KySoToKhai(List<HoSoModel> dsHoSoKetXuat, CertUtil certUtil, string taikhoan, bool updateDot = true)
		{
			
		}

		public virtual void KyHoSo(List<HoSoModel> dsHoSoKetXuat, CertUtil certUtil, string taikhoan, bool updateDot = true)
		{
			
		}

		public virtual void XuatBoHoSo(List<HoSoModel> dsHoSoKetXuat, string taikhoan)
		{
			foreach (var hoSo in dsHoSoKetXuat.Where(x => x.recordState != RecordStatus.RECORD_DELETED))
			{
				if (dangkydichvu != null && _organization != null && hoSo.loi_da_ky_all_tokhai == EKy.DA_KY)
				{
					Hoso dulieu = New_Hoso(hoSo);
					dulieu.Xsd = null;
					dulieu.Xsi = null;
					hoSo.fileExport = hoSo.folder_ket_xuat + "/" + taikhoan
						+ "_" + hoSo.nam.ToString("0000")
						+ "_" + hoSo.thang.ToString("00") + "_" + hoSo.maThuTuc + "_" + Path.GetRandomFileName() + ".xml";
                    GenerateXML.CreateObject<Hoso>(dulieu, hoSo.fileExport);
				}
			}
		}

        
    }
}
