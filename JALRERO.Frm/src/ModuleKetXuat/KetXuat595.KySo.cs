/*
 * Exports the selected filings, then digitally signs their exported files and records the result
 * on each declaration and each filing. When the context flag DiaBanHN is set, it builds signing
 * parameters keyed by declaration ID and passes them to SignUtil.Sign with the certificate. It
 * then reads the results back to set each declaration's signed path and status, rolls these up per
 * filing, checks the total signed size and marks the filing's period record as signed in a
 * transaction. Otherwise signing goes to the report model's KySoToKhai for filings that pass
 * HoSoCanKySo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils.Sign;
using FX.Core;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        private const string LogBatDauKySo = "";
        private const string ThongBaoDangKetXuat = "";
        private const string ThongBaoDangKySo = "";
        private const string NoiThuMucTenFile = "";
        private const string HauToTenFileKy = "";
        private const string TieuDeLoiKySo = "";
        private const string GioiHanDungLuongHoSo = "";
        private const string LoaiCapNhatKySo = "";
        private const string LogKetThucKySo = "";

        /// <summary>
        /// baoCao_Model must be a KetXuatBaoCao_Model, or the cast throws and the outer catch
        /// reports it as a signing error.
        /// </summary>
        private void KetXuatVaKySoHoSo(List<HoSoModel> lstHoSoModels, CertUtil certUtil, FLoading1 waitingForm)
        {
            try
            {
                LogFile.LogToFile(LogFileType.Info,
                    StringUtil.ChuanHoaNgayThangNamGioPhutGiay(DateTime.Now) + LogBatDauKySo, "");
                waitingForm.Update(ThongBaoDangKetXuat);

                ((KetXuatBaoCao_Model)baoCao_Model).KetXuatHoSo(lstHoSoModels, Guid.NewGuid().ToString(),
                    CurrentContext.ThongTinChung.TaiKhoan, msg => waitingForm.Update(msg));
                waitingForm.Update(ThongBaoDangKySo);

                if (CurrentContext.ThongTinChung.DiaBanHN)
                {
                    var dotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();
                    // Keyed by declaration ID as text, so two declarations with the same ID make
                    // Add throw and end the whole run in the outer catch.
                    var dicKySo = new Dictionary<string, SignServiceParam>();

                    foreach (var hoSo in lstHoSoModels)
                    {
                        foreach (var toKhai in hoSo.ListToKhaiModels)
                        {
                            // Declarations that are not ticked get no entry and keep their current
                            // loi_da_ky.
                            if (!toKhai.chon) continue;

                            var param = new SignServiceParam();
                            param.src = toKhai.fileExport;
                            // The destination keeps the source folder, name and extension, with
                            // NoiThuMucTenFile before the name and HauToTenFileKy after it: for a
                            // source a.xml, the name part becomes "a" + HauToTenFileKy + ".xml".
                            param.des = StringUtil.IsNotNull(toKhai.fileExport)
                                ? string.Concat(Path.GetDirectoryName(toKhai.fileExport), NoiThuMucTenFile,
                                    Path.GetFileNameWithoutExtension(toKhai.fileExport), HauToTenFileKy,
                                    Path.GetExtension(toKhai.fileExport))
                                : "";
                            param.exportSuccess = StringUtil.IsNotNull(toKhai.fileExport);
                            param.fileType = Path.GetExtension(toKhai.fileExport);
                            param.id = toKhai.ID.ToString();
                            // The serial is set only when a certificate is loaded.
                            if (certUtil.certificate != null)
                            {
                                param.serial = certUtil.SoSerialCTS;
                            }
                            // A declaration whose export file is missing is left out of the map,
                            // so the result pass below leaves its status unchanged.
                            if (!File.Exists(toKhai.fileExport)) continue;

                            dicKySo.Add(toKhai.ID.ToString(), param);
                        }
                    }

                    // Returning here skips the closing log entry, but the finally block still
                    // closes the waiting form.
                    if (dicKySo.Count <= 0) return;

                    waitingForm.Update(ThongBaoDangKySo);
                    string thongBaoLoi;
                    // The result pass below reads des and success back from the same dictionary
                    // entries after Sign returns.
                    if (!SignUtil.Sign(dicKySo, (X509Certificate2)certUtil.certificate, out thongBaoLoi,
                            msg => waitingForm.Update(msg)))
                    {
                        // When signing fails as a whole, no declaration or filing status is
                        // changed.
                        ZMessageNotify.OkError(thongBaoLoi, TieuDeLoiKySo);
                        return;
                    }

                    foreach (var hoSo in lstHoSoModels)
                    {
                        // A filing counts as signed only if every declaration, ticked or not, ends
                        // with ThanhCong.
                        var kyThanhCong = true;
                        long tongDungLuong = 0L;
                        foreach (var toKhai in hoSo.ListToKhaiModels)
                        {
                            var key = toKhai.ID.ToString();
                            if (dicKySo.ContainsKey(key))
                            {
                                var ketQua = dicKySo[key];
                                toKhai.fileExportSigned = ketQua.des;
                                if (StringUtil.IsNotNull(toKhai.fileExportSigned)
                                    && File.Exists(toKhai.fileExportSigned)
                                    && ketQua.success)
                                {
                                    // Only files that were signed successfully add to the size
                                    // total that is checked against the limit.
                                    tongDungLuong += new FileInfo(toKhai.fileExportSigned).Length;
                                    toKhai.loi_da_ky = EKy.ThanhCong;
                                }
                                else
                                {
                                    toKhai.loi_da_ky = EKy.KhongThanhCong;
                                }
                            }
                            if (toKhai.loi_da_ky != EKy.ThanhCong)
                            {
                                kyThanhCong = false;
                            }
                        }

                        if (kyThanhCong)
                        {
                            hoSo.loi_da_ky_all_tokhai = EKy.ThanhCong;
                            // Going over the size limit sets an export error, but the filing stays
                            // marked as signed and its period record is still updated.
                            if (tongDungLuong > TBXKUtil.DungLuongFileMax())
                            {
                                hoSo.loi_ket_xuat = EKetXuat.VuotGioiHan;
                            }
                            var dotKeKhai = dotKeKhaiService.Getbykey(hoSo.dot_ke_khai_id.ToString());
                            // If the update or the commit throws, the transaction is rolled back
                            // and the filing is marked as not signed.
                            var tran = dotKeKhaiService.BeginTran();
                            try
                            {
                                dotKeKhai.so_ho_so = hoSo.so_ho_so;
                                dotKeKhai.da_ky = true;
                                dotKeKhai.amnd_date = DateTime.Now;
                                dotKeKhai.amnd_officer = CurrentContext.ThongTinChung.TaiKhoan;
                                dotKeKhai.amnd_type = LoaiCapNhatKySo;
                                dotKeKhaiService.Update(dotKeKhai);
                                dotKeKhaiService.CommitTran(tran);
                            }
                            catch (Exception ex)
                            {
                                dotKeKhaiService.RolbackTran(tran);
                                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                                hoSo.loi_da_ky_all_tokhai = EKy.KhongThanhCong;
                            }
                            // This skips the line below, which marks filings with a failed
                            // declaration as not signed.
                            continue;
                        }
                        hoSo.loi_da_ky_all_tokhai = EKy.KhongThanhCong;
                    }
                }
                else
                {
                    ((KetXuatBaoCao_Model)baoCao_Model).KySoToKhai(
                        lstHoSoModels.Where(HoSoCanKySo).ToList(), certUtil,
                        CurrentContext.ThongTinChung.TaiKhoan, true);
                }

                LogFile.LogToFile(LogFileType.Info, LogKetThucKySo, "");
            }
            catch (Exception ex)
            {
                // Any exception, including one from the export step, is logged and shown, and the
                // remaining filings are not processed.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                ZMessageNotify.OkError(ex.Message, TieuDeLoiKySo);
            }
            finally
            {
                // The form is closed through ThreadProcess.MyInvoke with this control on every
                // path, including the early returns.
                ThreadProcess.MyInvoke(this, () => waitingForm.Close());
            }
        }
    }
}
