/*
 * Runs on a worker thread and takes a batch of records through signing, recording of sign state
 * and submission, then closes the waiting form. The DiaBanHN flag picks the path. On that path,
 * every exported file is passed in one batch to SignUtil.VerifyAll, which reports progress through
 * a callback. Its des and success results then mark each file and record, and each record's
 * declaration-period row is saved in its own transaction. On the other path, the model signs and
 * validates the XML. Submission then sends only records marked DaKy, unless a gate stops it on any
 * unsigned record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils.Sign;
using FX.Core;
using System.Security;

namespace JALRERO.Frm.ModuleKetXuat
{
	public partial class KetXuat595 : UserControl
	{
		private void _threadCheckXML(List<HoSoModel> lstHoSoModels, CertUtil certUtil, FLoading1 waitingForm)
		{
			try
			{
				LogFile.LogToFile(LogFileType.Log_6890, StringUtil.ChuanHoaNgayThangNamGioPhutGiay(DateTime.Now) + ": ", "");
				ThongTin thongTin = CurrentContext.ThongTinChung;
				((KetXuatBaoCao_Model)this.baoCao_Model).XuatBoHoSo(lstHoSoModels, thongTin.TaiKhoan);
				bool diaBanHN = thongTin.DiaBanHN;
				if (diaBanHN)
				{
					ItkDotKeKhaiService itkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();
					Dictionary<string, SignServiceParam> dictionary = new Dictionary<string, SignServiceParam>();
					foreach (HoSoModel hoSo in lstHoSoModels)
					{
						// Every record is marked signed up front, before any of its files is
						// checked.
						hoSo.da_ky = true;
						foreach (FileToKhaiModel fileToKhai in hoSo.ListToKhaiModels)
						{
							SignServiceParam signServiceParam = new SignServiceParam();
							signServiceParam.src = "";
							signServiceParam.des = fileToKhai.fileExportSigned;
							signServiceParam.exportSuccess = StringUtil.IsNotNull(fileToKhai.fileExport);
							signServiceParam.fileType = Path.GetExtension(fileToKhai.fileExport);
							signServiceParam.id = fileToKhai.ID.ToString();
							if (certUtil.certificate != null)
							{
								signServiceParam.serial = certUtil.SoSerialCTS;
							}
							// Files with no export on disk are left out of the batch, so the pass
							// after verification leaves their sign state unchanged. A repeated
							// file ID makes Add throw, which ends the whole batch in the outer
							// catch.
							if (!File.Exists(fileToKhai.fileExport))
							{
								continue;
							}
							dictionary.Add(fileToKhai.ID.ToString(), signServiceParam);
						}
					}
					string empty2 = "";
					Action<string> responeCallback = delegate(string index)
					{
						waitingForm.Update(index);
					};
					SignUtil.VerifyAll(dictionary, out empty2, responeCallback);
					foreach (HoSoModel hoSoModel in lstHoSoModels)
					{
						foreach (FileToKhaiModel fileToKhaiModel in hoSoModel.ListToKhaiModels)
						{
							if (dictionary.ContainsKey(fileToKhaiModel.ID.ToString()))
							{
								SignServiceParam signServiceParam2 = dictionary[fileToKhaiModel.ID.ToString()];
								fileToKhaiModel.fileExportSigned = signServiceParam2.des;
								// A file counts as signed only if the returned path is set, that
								// file exists and the result reports success; anything else is
								// marked KyLoi.
								if (StringUtil.IsNotNull(fileToKhaiModel.fileExportSigned) && File.Exists(fileToKhaiModel.fileExportSigned) && signServiceParam2.success)
								{
									fileToKhaiModel.loi_da_ky = EKy.DaKy;
								}
								else
								{
									fileToKhaiModel.loi_da_ky = EKy.KyLoi;
								}
							}
						}
					}
					foreach (HoSoModel hoSoModel2 in lstHoSoModels)
					{
						// All is true for a record with no files, so such a record is marked DaKy.
						// When any file is not DaKy, the record's earlier sign state is kept.
						bool flag8 = hoSoModel2.ListToKhaiModels.All(delegate(FileToKhaiModel x)
						{
							return x.loi_da_ky == EKy.DaKy;
						});
						if (flag8)
						{
							hoSoModel2.loi_da_ky = EKy.DaKy;
						}
						// Each record is saved in its own transaction, so one failed update rolls
						// back only that record. An error while fetching the row happens before
						// the transaction and ends the batch instead.
						tkDotKeKhai byKey = itkDotKeKhaiService.Getbykey(hoSoModel2.dot_ke_khai_id.ToString());
						object obj = itkDotKeKhaiService.BeginTran();
						try
						{
							byKey.so_ho_so = hoSoModel2.so_ho_so;
							byKey.da_ky = hoSoModel2.loi_da_ky == EKy.DaKy;
							byKey.amnd_date = DateTime.Now;
							byKey.amnd_officer = CurrentContext.ThongTinChung.TaiKhoan;
							byKey.amnd_type = "A";
							itkDotKeKhaiService.Update(byKey);
							itkDotKeKhaiService.CommitTran(obj);
						}
						catch (Exception e2)
						{
							itkDotKeKhaiService.RolbackTran(obj);
							LogFile.LogExceptionToFile(e2, LogFileType.Exception, "");
						}
					}
				}
				else
				{
					((KetXuatBaoCao_Model)this.baoCao_Model).KyHoSo(lstHoSoModels, certUtil, thongTin.TaiKhoan, true);
					((KetXuatBaoCao_Model)this.baoCao_Model).ValidateXML(lstHoSoModels);
				}
				thongTin = CurrentContext.ThongTinChung;
				// Outside the HN region, any unsigned record stops submission for the whole batch.
				// In the HN region this gate applies only when DiaBanDN is also set; otherwise,
				// with 2 of 3 records signed, the 2 are sent and the third is held back.
				if (!thongTin.DiaBanHN)
				{
					if (lstHoSoModels.Any((HoSoModel x) => x.loi_da_ky != EKy.DaKy))
					{
						return;
					}
				}
				bool diaBanDN = thongTin.DiaBanDN;
				if (diaBanDN)
				{
					if (lstHoSoModels.Any((HoSoModel x) => x.loi_da_ky != EKy.DaKy))
					{
						return;
					}
				}
				((KetXuatBaoCao_Model)this.baoCao_Model).GuiHoSo(from x in lstHoSoModels
					where x.loi_da_ky == EKy.DaKy
					select x, thongTin.TaiKhoan, thongTin.MatKhauMaHoa, ((KetXuatBaoCao_Model)this.baoCao_Model).dangkydichvu.Email, ((KetXuatBaoCao_Model)this.baoCao_Model).dangkydichvu.macoquanql, thongTin.currentVersion.ToString("N1"), thongTin.MaSoThue, true);
				((KetXuatBaoCao_Model)this.baoCao_Model).UpdateCTS(thongTin.TaiKhoan, thongTin.MatKhauMaHoa, ((KetXuatBaoCao_Model)this.baoCao_Model).dangkydichvu.SoSerialCTS, ((KetXuatBaoCao_Model)this.baoCao_Model).dangkydichvu.ID);
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
			finally
			{
				// Closing runs on the UI thread in the finally block, so the waiting dialog ends
				// whether the batch finished, returned early or failed.
				ThreadProcess.MyInvoke(this, delegate
				{
					waitingForm.Close();
					Application.DoEvents();
				});
			}
		}

	}
}
