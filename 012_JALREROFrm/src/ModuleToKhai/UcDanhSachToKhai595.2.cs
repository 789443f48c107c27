using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.IO;
using JALRERO.Frm.ModuleDanhMuc;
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
        private bool LuuFile()
        {
            bool flag = true;
            try
            {
                ZThreadLoadingFrm.ShowForm("Xin chờ trong giây lát", null);
                Application.DoEvents();
                foreach (UCcontrolToKhai ucControlToKhai in this.mkF11lUOWM.danhSachToKhaiGiaoDien)
                {
                    ZThreadLoadingFrm.SetText("Đang lưu " + ucControlToKhai.name);
                    UltraTab tab = this.GetTab(ucControlToKhai.key);
                    if (tab == null)
                        continue;

                    UltraPanel ultraPanel =
                        JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
                    if (ultraPanel == null)
                        continue;

                    this.pEV1Y3HtyE =
                        JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);

                    if (this.pEV1Y3HtyE == null || !tab.Visible)
                        continue;
                    this.pEV1Y3HtyE.Print();
                    flag = flag && this.pEV1Y3HtyE.Save(this.vZ11jMVWkM);
                }

                this.KgW1XAmKSN = this.zkc1Z33vDu.Getbykey(this.KgW1XAmKSN.id);
                this.KgW1XAmKSN.isUpload = false;
                this.KgW1XAmKSN.isKhaiMoi = false;
                this.KgW1XAmKSN.hasSalary = false;
                this.KgW1XAmKSN.khaiMoiLastTkSend = "";
                this.KgW1XAmKSN.khaiMoiMaGd = "";
                this.KgW1XAmKSN.trangThai = "NHAP";
                var transaction = this.zkc1Z33vDu.BeginTran();
                try
                {
                    this.zkc1Z33vDu.Update(this.KgW1XAmKSN);
                    this.zkc1Z33vDu.CommitTran(transaction);
                }
                catch (Exception ex)
                {
                    flag = false;
                    this.zkc1Z33vDu.RollbackTran(transaction);
                    LogFile.Error(ex, LogFileType.File, "");
                }
            }
            catch (Exception ex)
            {
                flag = false;
                ZMessageNotify.OkError("Có lỗi khi lưu Tờ khai", "Thông báo");
                LogFile.Error(ex, LogFileType.File, "");
            }
            finally
            {
                ZThreadLoadingFrm.ThreadClose();
                Application.DoEvents();
            }

            return flag;
        }
        #endregion
        #region Lay kɏt qua tu Giao dien
        private UltraTabPageControl GetTabPage(string key)
        {
            UltraTabPageControl ultraTabPageControl = null;
            if (this.AsGYwlgt3s.Tabs.Exists(key))
                ultraTabPageControl = (UltraTabPageControl)this.AsGYwlgt3s.Tabs[key].TabPage;
            else
                ZMessageNotify.OkWarning("Tờ khai không tồn tại trong hệ thống.", "Thông báo");
            return ultraTabPageControl;
        }
        #endregion

        #region Menu
        private UltraTab GetTab(string key)
        {
            UltraTab ultraTab = null;
            if (this.AsGYwlgt3s.Tabs.Exists(key))
                ultraTab = (UltraTab)this.AsGYwlgt3s.Tabs[key];
            else
                ZMessageNotify.OkWarning("Tờ khai không tồn tại trong hệ thống.", "Thông báo");
            return ultraTab;
        }

        private void SpecialShowMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (AsGYwlgt3s.ActiveTab == null) return;
                UltraPanel ultraPanel =
                    JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.ActiveTab.TabPage);
                if (ultraPanel != null)
                {
                    pEV1Y3HtyE = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                    pEV1Y3HtyE.SpecialShow();
                }

                this.p1Z1yba15S(false, "Đã lưu");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void ShowXmlMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (AsGYwlgt3s.ActiveTab == null) return;
                UltraPanel ultraPanel =
                    JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.ActiveTab.TabPage);
                if (ultraPanel != null)
                {
                    pEV1Y3HtyE = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                    pEV1Y3HtyE.ShowXML();
                }

                this.p1Z1yba15S(false, "Đã lưu");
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
            AeU1zPFdTU.ResumeLayout(true);
        }

        /// <summary>
        /// Mở menu khi click vào tờ khai
        /// </summary>
        private void LinkToKhai_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.AsGYwlgt3s.ActiveTab == null) return;
                UltraTab activeTab = (UltraTab)this.AsGYwlgt3s.ActiveTab;
                var tkgd = mkF11lUOWM.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.key == activeTab.Key);
                if (tkgd != null)
                {
                    if (tkgd.allowPrint == true)
                    {
                        MZjYtuqPPw.Visible = true;
                    }
                    if (tkgd.enableShowXML == true)
                    {
                        xDpYDjaYtA.Visible = true;
                    }
                }
                Point p = new Point(eiE1SUvH7q.Location.X + eiE1SUvH7q.Width - 5, eiE1SUvH7q.Location.Y + eiE1SUvH7q.Height - 5);
                QlSYVTx7l5.Show(eiE1SUvH7q, p);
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
                UltraTab tab = (UltraTab)this.AsGYwlgt3s.ActiveTab;
                bool isClosed = false;
                if (tab != null && System.Windows.Forms.ZMessageNotify.YesNoQuestion("Bạn có chắc muốn đóng lại Tờ khai này không?", "Xác nhân") == DialogResult.Yes)
                {
                    ZThreadLoadingFrm.ShowForm("Xin chờ trong giây lát", null);
                    Application.DoEvents();
                    UltraPanel ultraPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
                    if (ultraPanel != null)
                    {
                        this.pEV1Y3HtyE = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                        try
                        {
                            isClosed = pEV1Y3HtyE.DanhSachToKhai_RemoveButton();
                        }
                        catch (Exception ex)
                        {
                            LogFile.Error(ex, LogFileType.File, "");
                        }
                    }
                    ZThreadLoadingFrm.ThreadClose();
                    Application.DoEvents();
                    if (isClosed)
                    {
                        System.Windows.Forms.ZMessageNotify.OkInformation("Đóng Tờ khai thành công.", "Thông báo");
                        this.p1Z1yba15S(false, "Đã lưu");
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
                bool flag = true;
                UltraTab tab = (UltraTab)this.AsGYwlgt3s.ActiveTab;
                if (KgW1XAmKSN.isUpload && KgW1XAmKSN.isKhaiMoi &&
                    dKg1EQc3dE.Text == "100")
                {
                    string str = "Tờ khai của bạn tạo rồi và được gửi lên cơ quan JALRERO";
                    string text1 = str + "\n Bạn có muốn xoá Tờ khai của bạn không ? ";
                    string text2 = text1 + "\n\nĐợn vị của bạn đang muốn tạo lại TỜ KHAI\nXin các bạn vui lòng chú ý thông báo dưới nhé !.";
                    string text3 = text2 + "\n\nKhi bấm vào nút Yes bạn đồng ý là bạn đã chấp nhận xoá hết dữ liệu bạn đã từng nhập Nhưng trong trường hợp Expire hạn của Token này 3 ngày (Bạn chưa gửi tờ khai kích hoạt ).Thì bạn sẽ mất tài khoản này vĩnh viễn !";
                    string text4 = text3 + "\n\nNên bạn chý ý kích hoạt trước nhé.\n Tuy nhiên bạn cần phải bấm vào nút Yes để tiếp tục";
                    if (tab != null && DialogResult.Yes == System.Windows.Forms.ZMessageNotify.YesNoQuestion(text4, "Xác nhân"))
                    {
                        dKg1EQc3dE.Text = "Xin vui lòng chờ...";
                        this.Lq41lRZuIg.ResumeLayout(true);
                        this.ssIY3PErvX.ResumeLayout(true);
                        this.NLR1d1youX.ResumeLayout(true);
                        this.xKC1hgor6v.ResumeLayout(true);
                        this.dGO1TAs7Vl.ResumeLayout(true);
                        this.hlc1AXnybR.ResumeLayout(true);
                        this.MLu1rbaADE.ResumeLayout(true);
                        foreach (UCcontrolToKhai ucControlToKhai in this.mkF11lUOWM.danhSachToKhaiGiaoDien)
                        {
                            try
                            {
                                UltraTab tabItem = (UltraTab)this.AsGYwlgt3s.Tabs[ucControlToKhai.key];
                                UltraPanel ultraPanel =
                                    JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tabItem.TabPage);
                                if (ultraPanel != null)
                                    ultraPanel.ResumeLayout(true);
                            }
                            catch (Exception ex)
                            {
                                LogFile.Error(ex, LogFileType.File, "");
                            }
                        }
                    }

                    return;
                }
                if ((object)tab != null && System.Windows.Forms.ZMessageNotify.YesNoQuestion("Bạn có chắc muốn tải lại Tờ khai này không?", "Xác nhân") == DialogResult.Yes)
                {
                    ZThreadLoadingFrm.ShowForm("Xin chờ trong giây lát", null);
                    Application.DoEvents();
                    UltraPanel ultraPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
                    if (ultraPanel != null)
                    {
                        this.pEV1Y3HtyE = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ultraPanel);
                        try
                        {
                            this.pEV1Y3HtyE.LoadForm(vZ11jMVWkM);
                        }
                        catch (Exception ex)
                        {
                            LogFile.Error(ex, LogFileType.File, "");
                            flag = false;
                            ShowLogWinForm.ShowException(ex);
                        }
                    }
                    ZThreadLoadingFrm.ThreadClose();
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
