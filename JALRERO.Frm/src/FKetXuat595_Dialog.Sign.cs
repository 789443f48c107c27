using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DataObject;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using JALRERO.Utils;
using JALRERO.Frm.Utils;
using System.Security;
using JALRERO.Utils.Sign;
using FX.Core;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
        private void KySo_Click(object sender, EventArgs e)
        {
#if KY_SO_THEO_THONG_TIN // ThongTin.SoSerialCTS, XacThucChuKySoDuocChon, CertUtil.SetCertBySerial, LoadHoSoKySo exist nowhere
            CertUtil certUtil = null;
            if (!XacThucChuKySoDuocChon(CurrentContext.ThongTinChung.SoSerialCTS))
            {
                MessageBox.Show("Bạn chưa chọn chứng thư số. Hãy chọn chứng thư số rồi thử lại", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            certUtil = CertUtil.SetCertBySerial(CurrentContext.ThongTinChung.SoSerialCTS);
            List<HoSoModel> lstHoSoModels = LoadHoSoKySo();
            FLoading1 waitingForm = new FLoading1();
            System.Threading.Thread th = new System.Threading.Thread(() => KySoVaGuiHoSo(lstHoSoModels, certUtil, waitingForm));
            waitingForm.Show(this);
            th.Start();
#endif
        }

        /// <summary>KySo_Click's thread: packs the signed forms into the dossier, signs, checks and sends it; closes the waiting form.</summary>
        private void KySoVaGuiHoSo(List<HoSoModel> lstHoSoModels, CertUtil certUtil, FLoading1 waitingForm)
        {
                try
                {
                    JALRERO.Utils.Sign.SignServiceParam argk, arg;
                    LogFile.LogToFile(LogFileType.Info, StringUtil.ChuanHoaNgayThangNamGioPhutGiay(DateTime.Now) + " Bắt ký XML ", "");
                    ((KetXuatBaoCao_Model)KetXuatWinform).XuatBoHoSo(lstHoSoModels, CurrentContext.ThongTinChung.TaiKhoan);
                    if (CurrentContext.ThongTinChung.DiaBanHN)
                    {
                        var svcSign = IoC.Resolve<ItkDotKeKhaiService>();
                        Dictionary<string, SignServiceParam> dictSigns = new Dictionary<string, SignServiceParam>();
                        foreach (HoSoModel hoSo in lstHoSoModels)
                        {
                            hoSo.da_ky = true;
                            foreach (FileToKhaiModel m in hoSo.ListToKhaiModels)
                            {
                                argk = new SignServiceParam();
                                argk.src = "";
                                argk.des = m.fileExportSigned;
                                argk.exportSuccess = m.fileExport.IsNotNull();
                                argk.fileType = Path.GetExtension(m.fileExport);
                                argk.id = m.ID.ToString();
                                if (certUtil.certificate != null)
                                    argk.serial = certUtil.SoSerialCTS;
                                if (!File.Exists(m.fileExport))
                                    continue;
                                dictSigns.Add(m.ID.ToString(), argk);
                            }
                        }
                        string des = "";
                        SignUtil.VerifyAll(dictSigns, out des, index => waitingForm.Update(index));
                        foreach (HoSoModel hoSo in lstHoSoModels)
                        {
                            foreach (FileToKhaiModel m in hoSo.ListToKhaiModels)
                            {
                                if (!dictSigns.ContainsKey(m.ID.ToString()))
                                    continue;

                                arg = dictSigns[m.ID.ToString()];
                                m.fileExportSigned = arg.des;
                                if (m.fileExportSigned.IsNotNull() && File.Exists(m.fileExportSigned) && arg.success)
                                    m.loi_da_ky = EKy.da_ky;
                                else
                                    m.loi_da_ky = EKy.loi_ky;
                            }
                        }
                        foreach (HoSoModel itkdkhai in lstHoSoModels)
                        {
                            if (itkdkhai.ListToKhaiModels.All(eee => eee.loi_da_ky == EKy.da_ky))
                                itkdkhai.loi_da_ky = EKy.da_ky;
                            var dkhai_dotkekhai = svcSign.Getbykey(itkdkhai.dot_ke_khai_id.ToString());
                            var validTran = svcSign.BeginTran();
                            try
                            {
                                dkhai_dotkekhai.so_ho_so = itkdkhai.so_ho_so;
                                dkhai_dotkekhai.da_ky = itkdkhai.loi_da_ky == EKy.da_ky;
                                dkhai_dotkekhai.amnd_date = DateTime.Now;
                                dkhai_dotkekhai.amnd_officer = CurrentContext.ThongTinChung.TaiKhoan;
                                dkhai_dotkekhai.amnd_type = "A";
                                svcSign.Update(dkhai_dotkekhai);
                                svcSign.CommitTran(validTran);
                            }
                            catch (Exception ex)
                            {
                                svcSign.RolbackTran(validTran);
                                LogFile.LogExceptionToFile(ex, LogFileType.Error);
                                continue;
                            }
                        }
                    }
                    else
                    {
                        ((KetXuatBaoCao_Model)KetXuatWinform).KyHoSo(lstHoSoModels, certUtil, CurrentContext.ThongTinChung.TaiKhoan, (true));
                        ((KetXuatBaoCao_Model)KetXuatWinform).ValidateXML(lstHoSoModels);
                    }
                    if (!CurrentContext.ThongTinChung.DiaBanHN
                        && lstHoSoModels.Any(hs => hs.loi_da_ky != EKy.da_ky))
                        return;
                    if (CurrentContext.ThongTinChung.DiaBanDN
                        && lstHoSoModels.Any(hs => hs.loi_da_ky == EKy.has_not_sign))
                        return;
                    ((KetXuatBaoCao_Model)KetXuatWinform).GuiHoSo(lstHoSoModels.Where(ee => ee.loi_da_ky == EKy.da_ky),
                        CurrentContext.ThongTinChung.TaiKhoan,
                        CurrentContext.ThongTinChung.MatKhauMaHoa,
                        ((KetXuatBaoCao_Model)KetXuatWinform).dangkydichvu.Email,
                        ((KetXuatBaoCao_Model)KetXuatWinform).dangkydichvu.macoquanql,
                        CurrentContext.ThongTinChung.currentVersion.ToString(),
                        CurrentContext.ThongTinChung.MaSoThue, true);
                    ((KetXuatBaoCao_Model)KetXuatWinform).UpdateCTS(
                        CurrentContext.ThongTinChung.TaiKhoan,
                        CurrentContext.ThongTinChung.MatKhauMaHoa,
                        ((KetXuatBaoCao_Model)KetXuatWinform).dangkydichvu.SoSerialCTS,
                        ((KetXuatBaoCao_Model)KetXuatWinform).dangkydichvu.ID);
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }
                finally
                {
                    ThreadProcess.MyInvoke(this, () =>
                    {
                        waitingForm.Close();
                        Application.DoEvents();
                    });
                }
        }
#if XEM_TRUOC // HienThiFileXemTruoc exists nowhere
        private void KetXuat_Click(object sender, EventArgs e)
        {
            FLoading1 waitingForm = new FLoading1();
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                try
                {
                    string filexem = HienThiFileXemTruoc();
                    if (filexem.Length>0)
                    {
                        LogFile.LogToFile(LogFileType.Error, filexem, "");
                    }
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }
                finally
                {
                    ThreadProcess.MyInvoke(this, () => waitingForm.Close());
                }
            });
            waitingForm.Show(this);
            th.Start();
        }
#endif
    }
}
