/*
 * Provides the tab-level menu commands of the declaration list. These cover saving all visible
 * tabs and resetting the period record, looking tabs up by key, and the context menu actions that
 * show, reload or close the active tab's declaration. Each handler finds the UcBase595 control
 * inside the tab's UltraPanel, stores it in the shared ucBase field and calls one method on it.
 * LuuFile writes the period record through the _tkDotKeKhai service inside a transaction. The
 * handlers catch their own exceptions and show or log them rather than letting them reach the
 * caller.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.IO;
using JALRERO.Frm.Utils;
using System.Linq;
using System.Drawing;
using LORSANIA.Data;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Utils.Sign;
using JALRERO.Frm;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using LORSANIA.Data.SessionManagement;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcDanhSachToKhai595 : UserControl, IFxContainer
    {
        #region lam moi file
        /// <summary>
        /// Returns true only if every visible tab saved and the record update committed. Save is
        /// called before the result is combined with flag, so a failed tab does not stop later tabs
        /// from saving.
        /// </summary>
        private bool LuuFile()
        {
            bool flag = true;
            try
            {
                ZThreadLoadingFrm.ShowForm("Xin chờ trong giây lát", null);
                Application.DoEvents();
                foreach (UCcontrolToKhai ucControlToKhai in this._thuTuc.danhSachToKhaiGiaoDien)
                {
                    ZThreadLoadingFrm.UpdateLoading("Đang lưu " + ucControlToKhai.TenToKhai);
                    // GetTab shows a warning for each key it cannot find, and that entry is then
                    // skipped.
                    UltraTab tab = this.GetTab(ucControlToKhai.NameUC);
                    if (tab == null)
                        continue;

                    UltraPanel ultraPanel =
                        JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
                    if (ultraPanel == null)
                        continue;

                    this.ucBase =
                        JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);

                    if (this.ucBase == null || !tab.Visible)
                        continue;
                    // Print runs on each tab before its Save.
                    this.ucBase.Print();
                    flag = this.ucBase.Save(this._pathImportXML) && flag;
                }

                // The record is reloaded by ID first, so the reset below overwrites the stored
                // copy rather than a stale one. The fields are changed outside the transaction,
                // which wraps only the Update call.
                this._tkDotKeKhaiXML = this._tkDotKeKhai.Getbykey(this._tkDotKeKhaiXML.ID);
                this._tkDotKeKhaiXML.da_gui = false;
                this._tkDotKeKhaiXML.da_ky = false;
                this._tkDotKeKhaiXML.isChot = false;
                this._tkDotKeKhaiXML.so_ho_so_ao = "";
                this._tkDotKeKhaiXML.so_ho_so = "";
                this._tkDotKeKhaiXML.trang_thai = "NHAP";
                var transaction = this._tkDotKeKhai.BeginTran();
                try
                {
                    this._tkDotKeKhai.Update(this._tkDotKeKhaiXML);
                    this._tkDotKeKhai.CommitTran(transaction);
                }
                catch (Exception ex)
                {
                    // A failed update is only logged, with no message box, but it still makes the
                    // method return false.
                    flag = false;
                    this._tkDotKeKhai.RolbackTran(transaction);
                    LogFile.LogExceptionToFile(ex);
                }
            }
            catch (Exception ex)
            {
                // Any other error, including one thrown by a tab's Print or Save, shows one error
                // message and makes the method return false.
                flag = false;
                ZMessageNotify.OkError("Có lỗi khi lưu Tờ khai", "Thông báo");
                LogFile.LogExceptionToFile(ex);
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
                Application.DoEvents();
            }

            return flag;
        }
        #endregion
        #region Lay kɏt qua tu Giao dien
        /// <summary>
        /// Returns the page for the key, or null after showing a warning when the key does not
        /// exist.
        /// </summary>
        private UltraTabPageControl GetTabPage(string key)
        {
            UltraTabPageControl ultraTabPageControl = null;
            if (this.tabsKhaiXML.Tabs.Exists(key))
                ultraTabPageControl = (UltraTabPageControl)this.tabsKhaiXML.Tabs[key].TabPage;
            else
                ZMessageNotify.OkWarning("Tờ khai không tồn tại trong hệ thống.", "Thông báo");
            return ultraTabPageControl;
        }
        #endregion

        #region Menu
        /// <summary>
        /// Does the same lookup as GetTabPage but returns the tab itself; callers must handle the
        /// null result.
        /// </summary>
        private UltraTab GetTab(string key)
        {
            UltraTab ultraTab = null;
            if (this.tabsKhaiXML.Tabs.Exists(key))
                ultraTab = (UltraTab)this.tabsKhaiXML.Tabs[key];
            else
                ZMessageNotify.OkWarning("Tờ khai không tồn tại trong hệ thống.", "Thông báo");
            return ultraTab;
        }

        private void SpecialShowMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // With no active tab nothing happens. Otherwise SpecialShow is called on the tab's
                // control, then HienThiDanhSachLoi is called with false.
                if (tabsKhaiXML.ActiveTab == null) return;
                UltraPanel ultraPanel =
                    JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                if (ultraPanel != null)
                {
                    ucBase = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                    ucBase.SpecialShow();
                }

                this.HienThiDanhSachLoi(false, "Đã lưu");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Follows the same flow as SpecialShowMenu_Click but calls ShowXML on the active tab's
        /// control.
        /// </summary>
        private void ShowXmlMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabsKhaiXML.ActiveTab == null) return;
                UltraPanel ultraPanel =
                    JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                if (ultraPanel != null)
                {
                    ucBase = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                    ucBase.ShowXML();
                }

                this.HienThiDanhSachLoi(false, "Đã lưu");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// Fix lỗi ghim tab không hiển thị
        /// </summary>
        private void Tabs_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // ResumeLayout(true) makes ultraPanel2 apply its pending layout on every tab change.
            ultraPanel2.ResumeLayout(true);
        }

        /// <summary>
        /// Mở menu khi click vào tờ khai
        /// </summary>
        private void LinkToKhai_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.tabsKhaiXML.ActiveTab == null) return;
                UltraTab activeTab = (UltraTab)this.tabsKhaiXML.ActiveTab;
                // The declaration entry is matched to the active tab by NameUC, the key under
                // which GetAll_DanhSachThu added the tab.
                var tkgd = _thuTuc.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.NameUC == activeTab.Key);
                if (tkgd != null)
                {
                    // The two menu items are only ever switched on here; once shown, they stay
                    // visible on later clicks.
                    if (tkgd.Active != null && tkgd.Active.lbInsert)
                    {
                        toolStripMenuItem1.Visible = true;
                    }
                    if (tkgd.Active != null && tkgd.Active.linkXuatExcel)
                    {
                        toolStripMenuItem2.Visible = true;
                    }
                }
                // The menu opens 5 pixels in from the bottom-right corner, computed from the
                // label's location and size.
                Point p = new Point(linkLabelDangKy.Location.X + linkLabelDangKy.Width - 5, linkLabelDangKy.Location.Y + linkLabelDangKy.Height - 5);
                contextMenuStrip1.Show(linkLabelDangKy, p);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #endregion

        #region Event Menu
        /// <summary>
        /// Đóng tờ khai
        /// </summary>
        private void CloseToKhaiMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first; when there is no active tab, no question is shown
                // and nothing happens.
                UltraTab tab = (UltraTab)this.tabsKhaiXML.ActiveTab;
                bool isClosed = false;
                if (tab != null && System.Windows.Forms.ZMessageNotify.YesNoQuestion("Bạn có chắc muốn đóng lại Tờ khai này không?", "Xác nhân") == DialogResult.Yes)
                {
                    ZThreadLoadingFrm.ShowForm("Xin chờ trong giây lát", null);
                    Application.DoEvents();
                    UltraPanel ultraPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
                    if (ultraPanel != null)
                    {
                        this.ucBase = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                        try
                        {
                            // A true result means the tab's control accepted the close. An
                            // exception is only logged and counts as not closed.
                            isClosed = ucBase.DanhSachToKhai_RemoveButton();
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogExceptionToFile(ex);
                        }
                    }
                    // The loading form is closed before the result message is shown.
                    ZThreadLoadingFrm.CloseForm();
                    Application.DoEvents();
                    if (isClosed)
                    {
                        System.Windows.Forms.ZMessageNotify.OkInformation("Đóng Tờ khai thành công.", "Thông báo");
                        this.HienThiDanhSachLoi(false, "Đã lưu");
                    }
                    else
                    {
                        System.Windows.Forms.ZMessageNotify.OkWarning("Tờ khai này không thể đóng.", "Thông báo");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// Tải lại tờ khai
        /// </summary>
        private void ReloadToKhaiMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // flag becomes false only when LoadForm throws.
                bool flag = true;
                UltraTab tab = (UltraTab)this.tabsKhaiXML.ActiveTab;
                // When the record has both da_gui and da_ky set and btnbosung shows the literal
                // "100", a separate long confirmation replaces the normal reload. The method then
                // returns in every case without reloading.
                if (_tkDotKeKhaiXML.da_gui && _tkDotKeKhaiXML.da_ky &&
                    btnbosung.Text == "100")
                {
                    string str = "Tờ khai của bạn tạo rồi và được gửi lên cơ quan JALRERO";
                    string text1 = str + "\n Bạn có muốn xoá Tờ khai của bạn không ? ";
                    string text2 = text1 + "\n\nĐợn vị của bạn đang muốn tạo lại TỜ KHAI\nXin các bạn vui lòng chú ý thông báo dưới nhé !.";
                    string text3 = text2 + "\n\nKhi bấm vào nút Yes bạn đồng ý là bạn đã chấp nhận xoá hết dữ liệu bạn đã từng nhập Nhưng trong trường hợp Expire hạn của Token này 3 ngày (Bạn chưa gửi tờ khai kích hoạt ).Thì bạn sẽ mất tài khoản này vĩnh viễn !";
                    string text4 = text3 + "\n\nNên bạn chý ý kích hoạt trước nhé.\n Tuy nhiên bạn cần phải bấm vào nút Yes để tiếp tục";
                    if (tab != null && DialogResult.Yes == System.Windows.Forms.ZMessageNotify.YesNoQuestion(text4, "Xác nhân"))
                    {
                        // On Yes, the button text changes and each button and each tab's panel
                        // lays out again; nothing is reloaded or deleted here.
                        btnbosung.Text = "Xin vui lòng chờ...";
                        this.btnRollBack.ResumeLayout(true);
                        this.btntothanhphan.ResumeLayout(true);
                        this.btnXemMauHoSo.ResumeLayout(true);
                        this.btnThemToKhai.ResumeLayout(true);
                        this.btnGuiHoSo.ResumeLayout(true);
                        this.btnF2ReadFile.ResumeLayout(true);
                        this.lblDeleteRow.ResumeLayout(true);
                        foreach (UCcontrolToKhai ucControlToKhai in this._thuTuc.danhSachToKhaiGiaoDien)
                        {
                            try
                            {
                                // A missing tab key throws here; the exception is logged and the
                                // loop moves on to the next entry.
                                UltraTab tabItem = (UltraTab)this.tabsKhaiXML.Tabs[ucControlToKhai.NameUC];
                                UltraPanel ultraPanel =
                                    JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tabItem.TabPage);
                                if (ultraPanel != null)
                                    ultraPanel.ResumeLayout(true);
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogExceptionToFile(ex);
                            }
                        }
                    }

                    return;
                }
                // The normal path asks first, then reloads the active tab's control from
                // _pathImportXML.
                if ((object)tab != null && System.Windows.Forms.ZMessageNotify.YesNoQuestion("Bạn có chắc muốn tải lại Tờ khai này không?", "Xác nhân") == DialogResult.Yes)
                {
                    ZThreadLoadingFrm.ShowForm("Xin chờ trong giây lát", null);
                    Application.DoEvents();
                    UltraPanel ultraPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
                    if (ultraPanel != null)
                    {
                        this.ucBase = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                        try
                        {
                            this.ucBase.LoadForm(_pathImportXML);
                        }
                        catch (Exception ex)
                        {
                            // A load failure is logged and shown, then reported again with a stop
                            // message after the loading form closes.
                            LogFile.LogExceptionToFile(ex);
                            flag = false;
                            ShowLogWinForm.ShowException_MessageBox(ex);
                        }
                    }
                    ZThreadLoadingFrm.CloseForm();
                    Application.DoEvents();
                    if (!flag)
                    {
                        System.Windows.Forms.ZMessageNotify.OkStop("Tờ khai này không thể mở được.", "Thông báo");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #endregion
    }
}
