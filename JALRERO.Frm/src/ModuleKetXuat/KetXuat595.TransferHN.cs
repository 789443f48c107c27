/*
 * Handles the HN send button. When ThongTin.XemGiaoDienCuHN is set, it only shows a notice form.
 * Otherwise it takes the checked dossiers and runs checks that each stop with a message: empty
 * selection, date errors, missing registration, token capture and login, certificate serial, and
 * the export, validation and scan flags. It then exports each dossier with Export4210HN and
 * uploads them in one call on a worker thread, while a modal waiting form blocks the UI. After the
 * worker ends, it rechecks the flags, moves to step 2 if none blocks, and marks and unchecks the
 * dossier rows in ugHoSo.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using norvovan.tokenutil;
using JALRERO.Enum;
using Infragistics.Win.UltraWinTree;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.ConstUpdate;
using JALRERO.TraCuuC12HN;
using FX.Core;
using JALRERO.Core.Common;
using JALRERO.Service595.Controller;
using JALRERO.DataObject;
using JALRERO.Frm.CategoryManagement.StatusConfirm;
using JALRERO.Service595.Controller.Status;
using JALRERO.Service595.Model;
using JALRERO.UC595;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using JALRERO.ConnectGateway;
using JALRERO.Constant;
using JALRERO.DataObject.ConnHIS;
using JALRERO.Model.InHoSo;
using JALRERO.Service.HostNoiBo;
using Image = System.Drawing.Image;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        private void btnChuyenHoSoHN_Click(object sender, EventArgs e)
        {
            if (!ThongTin.XemGiaoDienCuHN)
            {
                try
                {
                    // Must run before the binding source is read. That source is cast to
                    // List<HoSoModel>, and any other source type throws into the outer catch.
                    CapNhatDanhSachHoSoChon();
                    // lấy những hồ sơ check
                    var bssourceScan = (List<HoSoModel>)m_dmDichVuDongBindingSource.DataSource;

                    if (bssourceScan.Count() <= 0)
                    {
                        ZMessageNotify.OkError(@"Có lỗi phát sinh", @"Bạn chưa chọn bản ghi nào");
                        return;
                    }
                    //Kiểm tra các hồ sơ có bị lỗi thời gian hay ko
                    if (bssourceScan.All(y => y.ThoiGianLoi))
                    {
                        // Reached only when every selected dossier has ThoiGianLoi: with 3
                        // selected and 2 flagged, the send continues.
                        ZMessageNotify.OkError(@"Kết xuất không thành công",
                            @"Tất cả các hồ sơ đều có lỗi ngày tháng. Xin trân trọng cảm ơn, chúc Quý đơn vị có 1 ngày làm việc vui vẻ!");
                        return;
                    }
                    // Kiểm tra đăng ký dịch vụ
                    if (baoCao_Model.dangkydichvu == null)
                    {
                        // dangkydichvu supplies the tax code used by the certificate checks below,
                        // so nothing is attempted without it.
                        ZMessageNotify.OkError(@"Thông báo", @"Lỗi đăng ký dịch vụ.");
                        return;
                    }
                    // Danh sách những sổ loại trừ ra khi chữ ký số thuộc các đơn vị cho phép xuất
                    var listSoBoQuaThanhPhan =
                        new List<string> { @"1021426189", @"0100100079" }.Select(y => y.FormatMaSoMLDonVi())
                            .ToList();

                    var certUtil = new CertUtil();

                    string SerialNo = "";

                    MessageResult msgResult = MessageResult.MSG_OK;
                    // Only when the configured connect type equals TYPE_CONNECT does Capture run
                    // before the certificate lookup and LooginToken after it. Other configurations
                    // go straight to GetCert.
                    if (ContantTokenUtil.TYPE_CONNECT.Equals(ConfigHelper.GetByKey(ContantTokenUtil.KEY_CONNECT_TYPE)))
                    {
                        msgResult = Capture();
                        if (msgResult != MessageResult.MSG_OK)
                        {
                            ZMessageNotify.OkError(msgResult.GetDescription(), ZMessageNotify.CAPTION_WARNING);
                            return;
                        }
                    }

                    // On failure, a non-empty SerialNo is shown as the message; an empty one falls
                    // back to the token-not-found text.
                    if (!certUtil.GetCert(ThongTin.MaTinh, out SerialNo,
                        baoCao_Model.dangkydichvu.MaSoThue))
                    {
                        ZMessageNotify.OkStop(string.IsNullOrEmpty(SerialNo) ? @"Không tìm thấy USB Token" : SerialNo,
                            ZMessageNotify.CAPTION_ERROR);
                        return;
                    }
                    if (ContantTokenUtil.TYPE_CONNECT.Equals(ConfigHelper.GetByKey(ContantTokenUtil.KEY_CONNECT_TYPE)))
                    {
                        // Login receives certUtil.SdkUtil from the same CertUtil that GetCert has
                        // already run on.
                        msgResult = LooginToken(certUtil.SdkUtil);
                        if (msgResult != MessageResult.MSG_OK)
                        {
                            ZMessageNotify.OkError(msgResult.GetDescription(), ZMessageNotify.CAPTION_WARNING);
                            return;
                        }
                    }
                    // Kiểm tra, nếu Serial lỗi thì chặn lại. Nếu không ký được thì hiển thị cảnh báo.
                    if (certUtil.SdkUtil.EGovCertSerial != null
                        && baoCao_Model.dangkydichvu.MaSoThue.FormatMaSoMLDonVi().Trim() !=
                        certUtil.SdkUtil.EGovCertSerial.FormatMaSoMLDonVi().Trim()
                        && !listSoBoQuaThanhPhan.Contains(certUtil.SdkUtil.EGovCertSerial)
                    )
                    {
                        // Rejects when the token's EGovCertSerial, formatted with
                        // FormatMaSoMLDonVi and trimmed, differs from the registered tax code and
                        // is not in listSoBoQuaThanhPhan. A null serial skips this check.
                        ZMessageNotify.OkError(@"Thông báo!",
                            @"Sai Token ký hoặc chưa khai báo ký bổ sung cho phần Giám Định");
                        return;
                    }

                    // HasOpenExport or HasOpenValid on any single dossier blocks the send, while
                    // HasOpenScan blocks only when it is set on all of them.
                    if (bssourceScan.Any(y => y.HasOpenExport))
                    {
                        ZMessageNotify.OkError("Có lỗi phát sinh", "Hồ sơ đang được kết xuất");
                        return;
                    }
                    if (bssourceScan.Any(y => y.HasOpenValid))
                    {
                        ZMessageNotify.OkError("Có lỗi phát sinh", "Vui lòng soát sổ trước khi kết xuất hồ sơ");
                        return;
                    }
                    if (bssourceScan.All(y => y.HasOpenScan))
                    {
                        ZMessageNotify.OkError("Có lỗi phát sinh", "Vui lòng giải mã hồ sơ trước khi kết xuất hồ sơ");
                        return;
                    }

                    // The waiting form is created here on the UI thread; the worker reaches it
                    // only through Invoke.
                    var _waitingForm = new FLoading1();
                    Thread thProcessData = new Thread(() =>
                    {
                        try
                        {
                            // Each dossier becomes one export string in selection order, and all
                            // of them go out in a single upload. An exception from any dossier
                            // skips the upload.
                            var listJsonByeTe = new List<string>();
                            foreach (var item in bssourceScan)
                            {
                                string strxml = item.Export4210HN();
                                listJsonByeTe.Add(strxml);
                            }

                            var base64Controller = new HTTPBase64_Controller();
                            var ret = base64Controller.UploadBase64JsonHN(baoCao_Model, listJsonByeTe);

                            // Results are shown through the waiting form's Invoke, so the message
                            // box and the C12 lookup form are created on the UI thread while the
                            // dialog is still open.
                            _waitingForm.Invoke((Action)(() =>
                            {
                                if (ret.IsNotError())
                                {
                                    // On success, a lookup form is opened with AutoSearchStart set
                                    // and with IsMode and StatusChild both set to KetXuat before
                                    // Show.
                                    FrmTraCuuC12HN frm12HN = new FrmTraCuuC12HN(TypeFunctionForm.FormTraCuu);
                                    frm12HN.AutoSearchStart = true;
                                    // Chế độ khởi động ở chế độ kết xuất
                                    frm12HN.IsMode = EnumFormTraCuu12HN.KetXuat;
                                    ZMessageNotify.OkSuccess(@"Kết xuất hồ sơ Hà Nội", @"Gửi hồ sơ thành công.");
                                    // Hiển thị form cũ là quản lý kết xuất C12
                                    frm12HN.StatusChild = EnumFormTraCuu12HN.KetXuat;
                                    frm12HN.KichHoatFormTraCuuC12 = true;
                                    frm12HN.Show();
                                }
                                else
                                {
                                    ZMessageNotify.OkWarning("Xảy ra lỗi khi gửi hồ sơ vào Hệ thống",
                                        "Kết xuất hồ sơ Hà Nội");
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            // Errors from export or upload are logged and their message is shown
                            // on the UI thread; the close below still runs afterwards.
                            LogHelper.Error(LogHelper.ParseStackTrace(ex));
                            _waitingForm.Invoke((Action)(() =>
                            {
                                _waitingForm.Invoke((Action)(() =>
                                {
                                    ZMessageNotify.OkWarning(ex.Message, "Thông báo");
                                }));
                            }));
                        }
                        // Closing the dialog lets ShowDialog return on the UI thread, after which
                        // Join waits for the worker to finish.
                        _waitingForm.Invoke((Action)(() =>
                        {
                            _waitingForm.Close();
                        }));
                    });
                    // Reading Handle creates the window handle before the worker starts, so the
                    // worker's Invoke calls have a target even before ShowDialog displays the
                    // form.
                    IntPtr waitingHandle = _waitingForm.Handle;
                    thProcessData.Start();
                    // Blocks this handler until the worker closes the waiting form.
                    _waitingForm.ShowDialog(this);
                    thProcessData.Join();

                    // The flags are read again after the upload, whether or not it succeeded; only
                    // when none blocks does the screen move to step 2.
                    if (bssourceScan.Any(y => y.HasOpenExport))
                    {
                        ZMessageNotify.OkError("Có lỗi phát sinh", "Hồ sơ đang được kết xuất");
                    }
                    else if (bssourceScan.Any(y => y.HasOpenValid))
                    {
                        ZMessageNotify.OkError("Có lỗi phát sinh", "Vui lòng soát sổ trước khi kết xuất hồ sơ");
                    }
                    else if (bssourceScan.All(y => y.HasOpenScan))
                    {
                        ZMessageNotify.OkError("Có lỗi phát sinh", "Vui lòng giải mã hồ sơ trước khi kết xuất hồ sơ");
                    }
                    else
                    {
                        frmShowQuickMessage fChuyen = new frmShowQuickMessage("Hệ thống đang chuẩn bị chuyển hồ sơ");
                        fChuyen.Show();
                        ChuyenBuocXuLy(2);
                    }

                    // Enumerates data rows of all bands. Only rows whose band key is "List`1" or
                    // the HoSoModel type name are marked and unchecked.
                    var rows = ugHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                    if (rows == null)
                    {
                        return;
                    }
                    foreach (UltraGridRow row in rows)
                    {
                        // "List`1" is the key the grid gives a band bound directly to a List<T>,
                        // so top-level dossier rows match by that key.
                        if (row.Band.Key == "List`1" || row.Band.Key == typeof(HoSoModel).Name)
                        {
                            DanhDauDaChuyen(row);
                            BoChonDong(row);
                        }
                    }
                    // Rows are collapsed, and the selection list is rebuilt from the now unchecked
                    // rows.
                    ugHoSo.Rows.CollapseAll(false);
                    CapNhatDanhSachHoSoChon();
                }
                catch (Exception exx)
                {
                    LogHelper.Error(exx.ParseStackTrace());
                    ShowLogWinForm.ShowException_MessageBox(exx, false, "");
                }
            }
            else
            {
                // With XemGiaoDienCuHN set, nothing is sent; only the notice form is shown.
                FThongBaoChuyenDoiHeThongHN f = new FThongBaoChuyenDoiHeThongHN();
                f.Show();
                return;
            }
        }
    }
}
