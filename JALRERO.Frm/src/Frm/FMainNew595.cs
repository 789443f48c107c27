/*
 * Routes a function code from the main form's menu to the screen that serves it. ChonChucNang has
 * two paths. Codes found in either of the two initial procedure lists go through the declaration
 * flow: pick or receive a declaration period, build a UcDanhSachToKhai595 behind a loading window,
 * and swap it into splitContainer2. All other codes are matched by exact string to a control
 * placed in splitContainer2 or to a modal dialog. ImportXML reads a procedure code from a file,
 * asks for a period, and re-enters ChonChucNang with the file path; the splitContainer2 panel and
 * the flashScreen field are shared by these paths.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALRERO;
using JALRERO.Core;
using JALRERO.Core595;
using JALRERO.Core595.Controller;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.ModuleGiaoDichDienTu595;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.ModuleKetXuat;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data.WinForm;
using Infragistics.Win.Misc;

namespace JALRERO.Frm.Frm
{
    /// <summary>
    /// Màn hình chức năng chính
    /// </summary>
    public partial class FMainNew : FormContainerBase
    {
        #region CHỨC NĂNG CHÍNH

        /// <summary>
        /// Chức năng chính của chương trình
        /// </summary>
        public void ChonChucNang(string strChucNang,
            bool phimTat = true,
            string groupKey = "",
            tkDotKeKhai tkDot = null,
            string pathImportXML = null,
            bool isShowQuestion = true)
        {
            // Every exception raised below, including those from ImportXML and the dialogs it
            // opens, ends in this catch and is shown as a message box, so callers never see it.
            try
            {
                // ImportXML validates its code against listThuTucAll, so an imported code takes
                // this path only if it is also in one of these two lists; otherwise it falls to
                // the string dispatch below.
                if (this.listThuTucBanDau.Any(x => x.maThuTuc == strChucNang) || this.listThuTucBanDau2.Any(x => x.maThuTuc == strChucNang))
                {
                    // The notice below is only informational: after it closes, the flow continues
                    // whether or not the user is logged in.
                    var chuaDangNhap = !LoginController595.CheckLoggedIn();
                    if (chuaDangNhap)
                    {
                        var laChucNangKy = strChucNang == "1118" || strChucNang == "1118" ||
                                           strChucNang == "1118" || strChucNang == "1118";
                        // The condition holds only when strChucNang is "1118".
                        if (laChucNangKy)
                        {
                            // The notice is shown only when the version-dependent code for signing
                            // electronic files equals "A7".
                            var maChucNang = TinhNangTheoPhienBan.GetMaChucNang(FunctionId.XU_LY_KY_HO_SO_DIEN_TU595);
                            if (maChucNang == "A7")
                            {
                                var fThongBaoQD166 = new FThongBaoQD166();
                                fThongBaoQD166.ShowInTaskbar = false;
                                fThongBaoQD166.ShowDialog();
                            }
                        }
                    }
                    tkDotKeKhai dotKeKhai = null;
                    var thongBaoLoi = "";
                    // The picker receives the function code and the incoming period tkDot; on the
                    // import path it is built but never shown.
                    var fChonDotKeKhai = new FChonDotKeKhai595(strChucNang, tkDot);
                    if (string.IsNullOrEmpty(pathImportXML))
                    {
                        // With isShowQuestion false the dialog is skipped and the result is None.
                        var ketQuaChon = isShowQuestion ? fChonDotKeKhai.ShowDialog(this) : DialogResult.None;
                        // If the picker holds no period, it falls back to ObjectUtil.CloneObject
                        // of tkDot, or null when tkDot is null.
                        fChonDotKeKhai.DotKeKhai = fChonDotKeKhai.DotKeKhai ?? (tkDot != null ? ObjectUtil.CloneObject(tkDot) : null);
                        // Since && binds tighter than ||, this reads (OK and asked) or (not
                        // asked); for example, isShowQuestion false with result None still passes.
                        if (ketQuaChon == DialogResult.OK && isShowQuestion || !isShowQuestion)
                        {
                            if (fChonDotKeKhai.DotKeKhai != null)
                            {
                                try
                                {
                                    // The period is taken through CloneObject before the picker is
                                    // disposed, and the panel is hidden until a new list is ready.
                                    // If cloning throws, dotKeKhai stays null and nothing is
                                    // loaded below.
                                    dotKeKhai = ObjectUtil.CloneObject(fChonDotKeKhai.DotKeKhai);
                                    fChonDotKeKhai.Dispose();
                                    splitContainer2.Visible = false;
                                }
                                catch (Exception ex)
                                {
                                    ShowLogWinForm.ShowException_MessageBox(ex);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Import path: the period passed in is used as it is and no picker is
                        // shown.
                        dotKeKhai = tkDot;
                    }
                    // A cancelled picker or an empty selection leaves dotKeKhai null, and the call
                    // ends with the panel contents unchanged.
                    if (dotKeKhai != null)
                    {
                        // The loading window is shown, then DoEvents lets pending messages run
                        // before the long load on the UI thread.
                        ZThreadLoadingFrm.ShowForm("Đợi xíu...");
                        Application.DoEvents();
                        JALRERO.Frm.ModuleToKhai.UcDanhSachToKhai595 ucDanhSachToKhai = null;
                        try
                        {
                            // The procedure entry is found by code in listThuTucAll;
                            // FirstOrDefault yields null if no entry matches. The control is sized
                            // to the panel before loading.
                            var ucMoi = new UcDanhSachToKhai595(dotKeKhai, listThuTucAll.FirstOrDefault(x => x.maThuTuc == strChucNang),
                                pathImportXML);
                            ucMoi.Size = splitContainer2.Size;
                            ucDanhSachToKhai = ucMoi;
                            bool taiThanhCong = true;
                            try
                            {
                                // LoadAllForm reports progress text through this callback, which
                                // forwards it to the loading window.
                                ucDanhSachToKhai.LoadAllForm((x) =>
                                {
                                    ZThreadLoadingFrm.UpdateLoading(x);
                                });
                            }
                            catch (Exception ex)
                            {
                                // On a load failure the error is shown and taiThanhCong turns
                                // false, so the old panel contents are kept and the new control is
                                // not added.
                                ShowLogWinForm.ShowException_MessageBox(ex, true);
                                taiThanhCong = false;
                            }
                            if (taiThanhCong)
                            {
                                // Controls already in the client area are disposed before the new
                                // list is added, so only one screen occupies the panel.
                                foreach (Control ctrl in splitContainer2.ClientArea.Controls)
                                {
                                    ctrl.Dispose();
                                }
                                UIControls.AddControlToPanel(splitContainer2, ucDanhSachToKhai);
                                // Visible is restored only here. If the load failed after the
                                // picker step hid the panel, it stays hidden.
                                splitContainer2.Visible = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other failure while building the control is shown at once, and
                            // its message is kept for a second notification below.
                            ShowLogWinForm.ShowException_MessageBox(ex, true);
                            thongBaoLoi = ex.Message;
                        }
                        finally
                        {
                            // The finally block closes the loading window on every path, including
                            // failures.
                            Application.DoEvents();
                            ZThreadLoadingFrm.CloseForm();
                        }
                        if (String.IsNullOrEmpty(thongBaoLoi) == false)
                        {
                            // The kept error message appears only after the loading window has
                            // closed.
                            ZMessageNotify.OkError(thongBaoLoi, "Thông báo");
                        }
                        if (ucDanhSachToKhai != null)
                        {
                            // Focus is given whenever the control was constructed, even if its
                            // load failed.
                            ucDanhSachToKhai.Focus();
                        }
                    }
                }
                else
                {
                    // Codes outside the initial lists are matched by exact string. Controls go
                    // into splitContainer2 through UIControls.AddControlToPanel; dialogs are shown
                    // modally.
                    if (strChucNang == "1118")
                    {
                        var ucDonVi = new ThongTinDonVi();
                        UIControls.AddControlToPanel(splitContainer2, ucDonVi);
                    }
                    else if (strChucNang == "ThongTinTaiKhoan")
                    {
                        var ucTaiKhoan = new ThongTinTaiKhoan();
                        UIControls.AddControlToPanel(splitContainer2, ucTaiKhoan);
                    }
                    else if (strChucNang == "FCauHinhHeThong")
                    {
                        var fCauHinh = new FCauHinhHeThong();
                        UIControls.AddControlToPanel(splitContainer2, fCauHinh);
                    }
                    else if (strChucNang == "11187")
                    {
                        // BackupDatabase returns a message; any non-empty text is shown as an
                        // error.
                        var thongBaoCapNhat = BackupDatabase(false, true);
                        if (thongBaoCapNhat.Length > 0)
                        {
                            ZMessageNotify.OkError(thongBaoCapNhat, "Thông báo");
                        }
                    }
                    else if (strChucNang == "FRestore")
                    {
                        var fRestore = new FRestore();
                        // Restore is opened with the per-time backup button enabled.
                        fRestore.HienThiNutSaoLuuTheoLan = true;
                        fRestore.ShowDialog(this);
                    }
                    else if (strChucNang == "FProxyConfig")
                    {
                        new FProxyConfig().ShowDialog(this);
                    }
                    else if (strChucNang == "718")
                    {
                        var fLichSuGiaoDich = new FLichSuGiaoDich();
                        UIControls.AddControlToPanel(splitContainer2, fLichSuGiaoDich);
                    }
                    else if (strChucNang == "728736567")
                    {
                        // The login state decides which of the two history-registration screens is
                        // shown.
                        if (LoginController595.CheckLoggedIn())
                        {
                            var fDangKyLichSu = new FDangKyLichSu();
                            UIControls.AddControlToPanel(splitContainer2, fDangKyLichSu);
                        }
                        else
                        {
                            var fDangKyLichSu595 = new FDangKyLichSu595();
                            UIControls.AddControlToPanel(splitContainer2, fDangKyLichSu595);
                        }
                    }
                    else if (strChucNang == "UcNhanSu595")
                    {
                        // Yes adds UcNhanSu595, No adds the grid view, both under the key
                        // "UcNhanSu595"; any other result adds nothing.
                        var ketQuaChonGiaoDien = new JALRERO.Frm.ModuleNhanSu595.FChonGiaoDienNhanSu().ShowDialog(this);
                        if (ketQuaChonGiaoDien == DialogResult.Yes)
                        {
                            var ucNhanSu = new JALRERO.Frm.ModuleNhanSu.UcNhanSu595();
                            UIControls.AddControlToPanel(splitContainer2, ucNhanSu, "UcNhanSu595", "UcNhanSu595");
                        }
                        else if (ketQuaChonGiaoDien == DialogResult.No)
                        {
                            UCNhanSu_Grid ucNhanSuGrid = new UCNhanSu_Grid();
                            UIControls.AddControlToPanel(splitContainer2, ucNhanSuGrid, "UcNhanSu595", "UcNhanSu595");
                        }
                    }
                    else if (strChucNang == "7287")
                    {
                        var ucNhanSuNghi = new UcNhanSuNghi();
                        UIControls.AddControlToPanel(splitContainer2, ucNhanSuNghi, "UcNhanSuNghi", "UcNhanSuNghi");
                    }
                    else if (strChucNang == "zk_yk_zl")
                    {
                        zk_yk_zl();
                    }
                    else if (strChucNang == "528736567")
                    {
                        // No filter is set, so any file can be chosen; a file that fails to parse
                        // as XML throws inside ImportXML and lands in the outer catch.
                        var openFileDialog = new OpenFileDialog();
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            ImportXML(openFileDialog.FileName);
                        }
                    }
                    else if (strChucNang == "818")
                    {
                        // This code, "10187" and "FDangKyNgung_HN" act only when logged in;
                        // otherwise nothing happens and no message is shown.
                        if (LoginController595.CheckLoggedIn())
                        {
                            var fDangKySD = new FDangKySD_HN();
                            UIControls.AddControlToPanel(splitContainer2, fDangKySD);
                        }
                    }
                    else if (strChucNang == "918")
                    {
                        var ucDangKySD = new JALRERO.Frm.ModuleGiaoDichDienTu595.UcDangKySD595();
                        UIControls.AddControlToPanel(splitContainer2, ucDangKySD);
                        // LoadRegistrationControl runs after the control has been added to the
                        // panel; "10186", "1138" and "UcNgungIvanKhac" follow the same order.
                        LoadRegistrationControl(ucDangKySD);
                    }
                    else if (strChucNang == "10187")
                    {
                        if (LoginController595.CheckLoggedIn())
                        {
                            var fDangKySDThayDoi = new FDangKySDThayDoi_HN();
                            UIControls.AddControlToPanel(splitContainer2, fDangKySDThayDoi);
                        }
                    }
                    else if (strChucNang == "10186")
                    {
                        var ucThayDoi = new JALRERO.Frm.ModuleGiaoDichDienTu595.UcThayDoi595();
                        UIControls.AddControlToPanel(splitContainer2, ucThayDoi);
                        LoadRegistrationControl(ucThayDoi);
                    }
                    else if (strChucNang == "FDangKyNgung_HN")
                    {
                        if (LoginController595.CheckLoggedIn())
                        {
                            var fDangKyNgung = new FDangKyNgung_HN();
                            UIControls.AddControlToPanel(splitContainer2, fDangKyNgung);
                        }
                    }
                    else if (strChucNang == "FDangKyLanDauHN_595")
                    {
                        new FDangKyLanDauHN_595().ShowDialog(this);
                    }
                    else if (strChucNang == "1138")
                    {
                        var ucNgungDichVu = new JALRERO.Frm.ModuleGiaoDichDienTu595.UcNgungDichVu595();
                        UIControls.AddControlToPanel(splitContainer2, ucNgungDichVu);
                        LoadRegistrationControl(ucNgungDichVu);
                    }
                    else if (strChucNang == "UcNgungIvanKhac")
                    {
                        var ucNgungIvanKhac = new JALRERO.Frm.ModuleGiaoDichDienTu595.UcNgungIvanKhac();
                        UIControls.AddControlToPanel(splitContainer2, ucNgungIvanKhac);
                        LoadRegistrationControl(ucNgungIvanKhac);
                    }
                    else if (strChucNang == "FTroGiup")
                    {
                        var fTroGiup = new FTroGiup();
                        fTroGiup.ShowDialog();
                    }
                    else if (strChucNang == "KetXuat595")
                    {
                        var ketXuat = new KetXuat595(null);
                        UIControls.AddControlToPanel(splitContainer2, ketXuat);
                    }
                    else if (strChucNang == "11186")
                    {
                        // FrmUpdate receives a callback that shows a connection notice on the main
                        // panel; an OK result starts UpdateFrm.CapNhatPhanMem(false).
                        var fCapNhat = new FrmUpdate(() =>
                        {
                            string Title_c = "KẾT NỐI VỚI SERVER ĐỂ TẢI BẢN CẬP NHẬT";
                            string MoTa_c = "Hệ thống đang thực hiện kết nối và hiển thị phiên bản mới nhất đang có trên máy chủ Server";
                            PublicControls.ShowThongBaoTrenFormChinh(this.splitContainer2, true, Title_c, MoTa_c, null);
                        });
                        if (DialogResult.OK == fCapNhat.ShowDialog(this))
                        {
                            UpdateFrm.CapNhatPhanMem(false);
                        }
                    }
                    else if (strChucNang == "11185")
                    {
                        var fChangeLog = new JALRERO.Frm.ModuleHeThong.FChangeLog();
                        fChangeLog.ShowDialog();
                    }
                    else if (strChucNang == "528719747")
                    {
                        var fThongBaoC12 = new FTraCuuC12HN_New();
                        fThongBaoC12.ShowDialog();
                    }
                    else if (strChucNang == "FChonGiaoDienNhanSu")
                    {
                        // flashScreen is created on first use and reused on later calls, and it
                        // must be set before HienThiAnhChonGiaoDienNhanSu runs.
                        flashScreen = flashScreen ?? new FLoading1();
                        flashScreen.ShowThongBao("Đợi xíu...");
                        HienThiAnhChonGiaoDienNhanSu();
                    }
                    else if (strChucNang == "FTraCuuMa")
                    {
                        var fTraCuuMa = new FTraCuuMa();
                        fTraCuuMa.ShowDialog(this);
                    }
                    else if (strChucNang == "9187")
                    {
                        var fDangKyGiaHan = new JALRERO.Frm.ModuleHeThong.FDangKyGiaHanIVAN();
                        fDangKyGiaHan.ShowInTaskbar = false;
                        fDangKyGiaHan.ShowDialog(this);
                    }
                    else if (strChucNang == "FFeedBack_New")
                    {
                        var fFeedBack = new FFeedBack_New();
                        fFeedBack.ShowInTaskbar = false;
                        fFeedBack.ShowDialog(this);
                    }
                    else if (strChucNang == "yWSPLhfvBk")
                    {
                        yWSPLhfvBk();
                    }
                    else if (strChucNang == "7286")
                    {
                        VuGPUNeEAK();
                    }
                    else if (strChucNang == "11182")
                    {
                        new FTraCuuGiayChungNhanNghiViecHuongJALRERO().ShowDialog(this);
                    }
                    else if (strChucNang == "121")
                    {
                        new FTraCuuHoGiaDinh(null).ShowDialog(this);
                    }
                    else
                    {
                        // Any code not matched above only shows a not-supported message.
                        ZMessageNotify.OkInformation("Chức năng chưa được hỗ trợ!", "Thông báo");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        #endregion

        /// <summary>
        /// Nhập hồ sơ từ file XML: thủ tục lấy từ ThongTinHoSo/MaThuTuc của file, chọn kỳ kê khai,
        /// rồi mở danh sách tờ khai của thủ tục với file đó
        /// </summary>
        public void ImportXML(string pathImportXML)
        {
            // Takes the first element anywhere in the document whose local name is MaThuTuc,
            // ignoring namespaces, and trims its value. Load errors propagate to the caller.
            var maThuTuc = System.Xml.Linq.XDocument.Load(pathImportXML).Descendants()
                .Where(x => x.Name.LocalName == "MaThuTuc").Select(x => x.Value.Trim()).FirstOrDefault();
            // A missing code or one not in listThuTucAll stops the import with an error message.
            if (string.IsNullOrEmpty(maThuTuc) || !listThuTucAll.Any(x => x.maThuTuc == maThuTuc))
            {
                ZMessageNotify.OkError("Không xác định được thủ tục của file XML!", "Thông báo");
                return;
            }
            // The using block disposes the picker after the period has been handed on.
            using (var fChonDotKeKhai = new FChonDotKeKhai595(maThuTuc, null))
            {
                if (fChonDotKeKhai.ShowDialog(this) == DialogResult.OK && fChonDotKeKhai.DotKeKhai != null)
                {
                    // Because pathImportXML is non-empty, ChonChucNang skips its own picker and
                    // takes this period directly; isShowQuestion is irrelevant on that path.
                    ChonChucNang(maThuTuc, false, "", fChonDotKeKhai.DotKeKhai, pathImportXML);
                }
            }
        }

        // zk_yk_zl, yWSPLhfvBk và VuGPUNeEAK (mã "7286") là tên đã bị xáo trộn; thân của chúng không còn trong mã nguồn
        // nên chúng báo như một chức năng không được hỗ trợ.
        private void zk_yk_zl()
        {
            ZMessageNotify.OkInformation("Chức năng chưa được hỗ trợ!", "Thông báo");
        }

        private void yWSPLhfvBk()
        {
            ZMessageNotify.OkInformation("Chức năng chưa được hỗ trợ!", "Thông báo");
        }

        private void VuGPUNeEAK()
        {
            ZMessageNotify.OkInformation("Chức năng chưa được hỗ trợ!", "Thông báo");
        }

        /// <summary>
        /// Gỡ bỏ các sự kiện đóng form
        /// </summary>
        private void GoBoSuKienDongForm()
        {
            try
            {
                // Reads Form's non-public static EVENT_CLOSED key by reflection; the null check
                // skips removal when that field is not found.
                FieldInfo fi = typeof(Form).GetField("EVENT_CLOSED",
                    BindingFlags.NonPublic | BindingFlags.Static);
                if (fi != null)
                {
                    Object obj = fi.GetValue(this);
                    // The protected Events list of the component is fetched by reflection, because
                    // it cannot be reached from outside the class hierarchy.
                    EventHandlerList list = (this.GetType().GetProperty("Events",
                        BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this, null)
                        as EventHandlerList);
                    // list[obj] is the combined delegate for that key, so removing it detaches
                    // every Closed handler at once. Errors are shown instead of thrown.
                    list.RemoveHandler(obj, list[obj]);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        private void HienThiAnhChonGiaoDienNhanSu()
        {
            // fLoading_IsCompleted runs on a new thread while ShowDialog blocks the UI thread
            // until flashScreen closes.
            new Thread(fLoading_IsCompleted).Start();
            this.flashScreen.ShowDialog(this);
        }

        /// <summary>
        /// Mở giao diện trên panel chính
        /// </summary>
        /// <param name="action"></param>
        public void OpenView(Action<FMainNew, UltraPanel> action)
        {
            // A null action is ignored; otherwise the action receives this form and the main panel
            // to place its view in.
            if (action != null)
            {
                action(this, this.splitContainer2);
            }
        }
    }
}
