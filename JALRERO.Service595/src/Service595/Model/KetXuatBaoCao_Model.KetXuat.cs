/*
 * Exports each chosen form of a dossier into that dossier's own folder through the model assigned
 * to the form. It records per-form and per-dossier export states and stores the folder on the
 * declaration period record. GetModel maps a procedure code to its model, and GanThuMucKetXuat
 * chooses the folder once, so that the view, the send and any resend use the same place.
 * KetXuatToKhai decides the output type, checks the file with XSD validation and a total size
 * limit, and sets fileExport or fileXem. XuatBoHoSo writes the whole-dossier XML for dossiers
 * whose forms are all signed.
 */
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
		/// <summary>
		/// Returns the model that matches a procedure code, or null for any code not listed.
		/// </summary>
		private BaseModel GetModel(string maThuTuc, tkDotKeKhai dotKeKhai)
		{
			switch (maThuTuc)
			{
				// An empty procedure code maps to the C70aHD model.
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
				// MS_BENH_AN and MS_BENH_AN_HN both map to the same HNService model.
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

		/// <summary>Gives a dossier that has no folder yet the one its export writes into (a form's view made first keeps it for the send).</summary>
		public static void GanThuMucKetXuat(HoSoModel hoSo, string taikhoan)
		{
			// The folder is BaseDirectory\TKHAI_NOIKY\<taikhoan>\<maThuTuc>_<normalized GUID>\.
			// The trailing separator lets callers add a file name directly.
			if (string.IsNullOrEmpty(hoSo.folder_ket_xuat))
				hoSo.folder_ket_xuat = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TKHAI_NOIKY", taikhoan, hoSo.maThuTuc + "_" + StringUtil.ChuanHoaSoHoSo(Guid.NewGuid().ToString())) + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// For each chosen dossier: strips the code suffix, clears the old send number, makes sure
		/// the folder exists, exports the forms, and then records the folder on the period record.
		/// A failed database update is logged and rolled back, and the loop goes on.
		/// </summary>
		public virtual void KetXuatHoSo(List<HoSoModel> dsHoSoKetXuat, string sessionID, string taikhoan, Action<string> updateProcess = null)
		{
			foreach (var hoSo in dsHoSoKetXuat.Where(x => x.chon))
			{
                hoSo.maThuTuc = hoSo.maThuTuc.Replace("_GHTK", "");
                hoSo.ma_quy_trinh = hoSo.ma_quy_trinh.Replace("_GHTK", "");

                // A new export makes the previous send number invalid, so it is cleared before the
                // send that follows.
                hoSo.so_ho_so = "";
                GanThuMucKetXuat(hoSo, taikhoan);
                // CreateDirectory does nothing when the folder already exists, so an existing
                // folder is reused.
                Directory.CreateDirectory(hoSo.folder_ket_xuat);
				KetXuat_TheoHoSoKetXuat(hoSo, sessionID);

                var dotKeKhai = itkDotKeKhaiService.Getbykey(hoSo.dot_ke_khai_id.ToString());
					object tranId = itkDotKeKhaiService.BeginTran();

					try
					{
                        // The newly exported files are not signed, so da_ky is reset.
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

		/// <summary>
		/// Exports only the chosen forms, in send mode by default. The dossier is marked failed if
		/// any single form failed. Exceptions are logged and rethrown to the caller.
		/// </summary>
		public virtual void KetXuat_TheoHoSoKetXuat(HoSoModel hoSoKetXuat, string sessionID, int loai = 0)
		{
			try
			{
				bool taoToKhaiThatBai = false;
				// totalFileSize is shared by reference across the forms, so the size limit applies
				// to the dossier's running total.
				long totalFileSize = 0;
				foreach (var toKhaiKetXuat in hoSoKetXuat.ListToKhaiModels)
				{
					if (!toKhaiKetXuat.chon) continue;

					bool thatBai;
					KetXuatToKhai(toKhaiKetXuat, hoSoKetXuat.folder_ket_xuat, out thatBai, ref totalFileSize, loai);
					// The OR keeps the flag true once any form has failed.
					taoToKhaiThatBai |= thatBai;
				}

				CapNhatTrangThai(hoSoKetXuat, taoToKhaiThatBai ? EKetXuat.KETXUATTHATBAI : EKetXuat.KETXUATTHANHCONG);
				hoSoKetXuat.loi_ket_xuat_all_tokhai = hoSoKetXuat.loi_ket_xuat;
			}
			catch (Exception exc)
			{
				LogFile.LogExceptionToFile(exc, LogFileType.ERROR, "");
				throw;
			}
		}

		/// <summary>
		/// Exports one form through its BaseModel, choosing Excel, Word or XML from the export
		/// type. It then sets a state and either the file path or the error messages. Exceptions
		/// are logged, stored as KETXUATTHATBAI and never thrown.
		/// </summary>
		public virtual void KetXuatToKhai(FileToKhaiModel toKhaiKetXuat, string folder, out bool taoToKhaiThatBai, ref long totalFileSize, int loai = 0)
		{
			taoToKhaiThatBai = false;
			// The view pass (loai 1) leaves da_ky as it was. Any other value resets it.
			if (loai != 1)
			{
				toKhaiKetXuat.da_ky = false;
			}

			try
			{
				var fileName = string.Empty;
				var res = true;
				// 0 = the file sent (LoaiKetXuat), 1 = the file to view (LoaiXem); each form's model writes it
				var loaiKetXuat = (loai == 0 ? toKhaiKetXuat.LoaiKetXuat : toKhaiKetXuat.LoaiXem);
				var model = toKhaiKetXuat.BaseModel;
				// A missing model or export type skips all writing and ends as KhongDungDinhDang.
				if (model == null || loaiKetXuat == null)
				{
					res = false;
				}
				else if (loaiKetXuat.Equals(xml, StringComparison.OrdinalIgnoreCase))
				{
					fileName = model.ExportXML(folder);
				}
				else if (loaiKetXuat.TrimStart('.').StartsWith("xls", StringComparison.OrdinalIgnoreCase) || loaiKetXuat.Equals(excel, StringComparison.OrdinalIgnoreCase))
				{
					fileName = model.ExportExcel(folder, "", "", _organization?.ten_to_chuc, _organization?.ma_don_vi, _organization?.dia_chi, _organization?.ten_nguoi_ky, "");
				}
				else if (loaiKetXuat.TrimStart('.').StartsWith("doc", StringComparison.OrdinalIgnoreCase) || loaiKetXuat.Equals(word, StringComparison.OrdinalIgnoreCase))
				{
					fileName = model.ExportWord(folder, "", "", dangkydichvu?.TenCoQuanJALRERO);
				}
				else if (model is D01TS_DinhKem_Model_595_Service)
				{
					// an attached file (pdf, image, …) goes as it is: its model copies it into the folder
					fileName = model.ExportWord(folder, "", "", "");
				}
				else
				{
					res = false;
				}

				if (res)
				{
					// An empty file name returned by the model is stored as KETXUATTHATBAI.
					if (!string.IsNullOrEmpty(fileName))
					{
						List<DataError> errors = new List<DataError>();
						if (loaiKetXuat.Equals(xml, StringComparison.OrdinalIgnoreCase))
						{
							// Only XML output is checked against a schema. Excel and Word files
							// skip this check.
							errors = model.ValidateXML(fileName);
                        }
                        if (DiaBanHN())
                        {
							// When DiaBanHN() is true, the file size is added to the dossier's
							// running total. For example, if the limit were 10 MB, forms of 6 MB
							// and 5 MB would leave the first form clean and flag the second.
							totalFileSize = totalFileSize + new FileInfo(fileName).Length;

							if (totalFileSize > TBXKUtil.DungLuongFileMax())
							{
								string msg = "Hồ sơ chưa được xuất do dung lượng tệp vượt quá mức lưu trữ của hệ thống!";
								// errors is new for each call, so this check only stops the size
								// message from appearing twice when ValidateXML already returned
								// it.
								if (errors.Where(x => x.Message == msg).Count() == 0)
								{
									errors.Add(new DataError { Message = msg });
								}
							}
						}
						if (errors.Count > 0)
						{
							List<string> msgs = new List<string>();

							foreach (var error in errors)
							{
								msgs.Add(error.Message);
							}

							CapNhatTrangThai(toKhaiKetXuat, EKetXuat.XMLError);
							// fileExport is cleared on error even in the view pass. fileXem is
							// never cleared here.
							toKhaiKetXuat.fileExport = "";
							toKhaiKetXuat.loi_validate_xml = msgs;
							taoToKhaiThatBai = true;
						}
						else
						{
							CapNhatTrangThai(toKhaiKetXuat, EKetXuat.KETXUATTHANHCONG);
							if (loai == 1)
							{
								toKhaiKetXuat.fileXem = fileName;
							}
							else
							{
								toKhaiKetXuat.fileExport = fileName;
							}
						}
					}					
					else
					{
						CapNhatTrangThai(toKhaiKetXuat, EKetXuat.KETXUATTHATBAI);
						toKhaiKetXuat.fileExport = "";
						taoToKhaiThatBai = true;
					}
				}
				else
				{
					CapNhatTrangThai(toKhaiKetXuat, EKetXuat.KhongDungDinhDang);
					toKhaiKetXuat.fileExport = "";
					taoToKhaiThatBai = true;
				}
			}
			catch (Exception exx)
			{
				CapNhatTrangThai(toKhaiKetXuat, EKetXuat.KETXUATTHATBAI);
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

		/// <summary>
		/// For each chosen dossier whose forms are all signed, writes the dossier object as XML
		/// into its export folder and stores the path in fileExport. Dossiers without DA_KY, or
		/// with missing registration or organization data, are skipped.
		/// </summary>
		public virtual void XuatBoHoSo(List<HoSoModel> dsHoSoKetXuat, string taikhoan)
		{
			foreach (var hoSo in dsHoSoKetXuat.Where(x => x.chon))
			{
				if (dangkydichvu != null && _organization != null && hoSo.loi_da_ky_all_tokhai == EKy.DA_KY)
				{
					Hoso dulieu = ConvertToObjectHoso(hoSo);
					// The schema references and the unit signature are cleared before the XML is
					// written.
					dulieu.Xsd = null;
					dulieu.Xsi = null;
					dulieu.CKy_Dvi = "";
					// For user "u1", year 2024 and month 3, the name is
					// "u1_2024_03_<maThuTuc>_<random>.xml", with the month padded to two digits.
					hoSo.fileExport = hoSo.folder_ket_xuat + "/" + taikhoan
						+ "_" + hoSo.nam.ToString("0000")
						+ "_" + hoSo.thang.ToString("00") + "_" + hoSo.maThuTuc + "_" + Path.GetRandomFileName() + ".xml";
                    GenerateXML.CreateObject<Hoso>(dulieu, hoSo.fileExport);
				}
			}
		}

        
    }
}
