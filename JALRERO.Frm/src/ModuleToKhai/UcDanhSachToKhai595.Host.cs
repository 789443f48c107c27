using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using LORSANIA.Data.SessionManagement;

namespace JALRERO.Frm.ModuleToKhai
{
    /// <summary>
    /// Members of the batch host that its pieces call and no piece declares: the buttons' handlers, the error list,
    /// the tab look-up and adding a form tab.
    /// </summary>
    public partial class UcDanhSachToKhai595 : UserControl, IFxContainer
    {
        /// <summary>Buttons and links whose handlers the designer does not wire.</summary>
        private void GanSuKienNut()
        {
            btnRollBack.Click += new EventHandler(ReloadToKhaiMenu_Click);
            btnGuiHoSo.Click += new EventHandler(lbKetXuatToKhai_LinkClicked);
            lblDeleteRow.Click += (s, e) => ClickDelete();
            lblDeleteNhanSuAll.Click += (s, e) => XoaTatCa();
            linkLabelDangKy.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkToKhai_LinkClicked);
        }

        /// <summary>The form of the active tab, or null.</summary>
        public UcBase595 ToKhaiDangChon
        {
            get
            {
                if (tabsKhaiXML.ActiveTab == null)
                {
                    return null;
                }
                UltraPanel panel = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                return panel == null ? null : UIControls.GetUcControlFromPanel<UcBase595>(panel);
            }
        }

        /// <summary>The tabs of the forms of the batch, by the form's class name.</summary>
        public IEnumerable<UltraTab> TabToKhai
        {
            get { return tabsKhaiXML.Tabs.Cast<UltraTab>(); }
        }

        private UltraTab GetUltraTabByKey(string key)
        {
            return tabsKhaiXML.Tabs.Exists(key) ? tabsKhaiXML.Tabs[key] : null;
        }

        private void SetLogText(string text)
        {
            System.Diagnostics.Trace.WriteLine(text);
        }

        /// <summary>Shows or hides the list of errors under the forms.</summary>
        private void HienThiDanhSachLoi(bool hienThi, string tieuDe)
        {
            panelError.Visible = hienThi;
            lblError.Text = tieuDe;
        }

        /// <summary>Buttons follow the functions (UIChucNang) the catalogue gives the active form.</summary>
        private void UpdateVisibleButton_ChucNang()
        {
            UCcontrolToKhai item = tabsKhaiXML.ActiveTab == null ? null
                : _thuTuc.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.NameUC == tabsKhaiXML.ActiveTab.Key);
            if (item == null || item.Active == null)
            {
                return;
            }
            lblDeleteRow.Visible = item.Active.lbXoadong;
            btnXemMauHoSo.Visible = item.Active.lbfilemau;
            btnF2ReadFile.Visible = item.Active.btnNapDuLieu;
        }

        /// <summary>"Xét duyệt": the active form runs its own check and the result is shown.</summary>
        private void ShowXetDuyet(UcBase595 uc)
        {
            if (uc == null)
            {
                return;
            }
            if (uc.ValidateData())
            {
                ZMessageNotify.OkWarning("Tờ khai còn dữ liệu chưa hợp lệ, xin kiểm tra các ô được đánh dấu.", "Thông báo");
            }
            else
            {
                ZMessageNotify.OkInformation("Dữ liệu tờ khai hợp lệ.", "Thông báo");
            }
        }

        /// <summary>Adds the tab of a form of the procedure that is not shown yet, and loads it.</summary>
        public bool ThemToKhai(string nameUC)
        {
            UCcontrolToKhai item = _thuTuc.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.NameUC == nameUC);
            UltraTab tab = GetUltraTabByKey(nameUC);
            if (item == null || tab == null)
            {
                return false;
            }
            tab.Visible = true;
            UltraPanel panel = UIControls.GetUcControlFromPanel<UltraPanel>(tab.TabPage);
            ucBase = panel == null ? null : UIControls.GetUcControlFromPanel<UcBase595>(panel);
            if (ucBase != null)
            {
                ucBase.LoadForm(_pathImportXML);
            }
            tab.Selected = true;
            tabsKhaiXML.ActiveTab = tab;
            return true;
        }

        /// <summary>"Thêm tờ khai": a menu of the forms of the procedure that are not shown yet.</summary>
        private void btnThemToKhai_Click(object sender, EventArgs e)
        {
            var menu = new ContextMenuStrip();
            foreach (UltraTab tab in TabToKhai.Where(t => !t.Visible))
            {
                string key = tab.Key;
                menu.Items.Add(tab.Text, null, (s, a) => ThemToKhai(key));
            }
            if (menu.Items.Count == 0)
            {
                ZMessageNotify.OkInformation("Đã có đủ các tờ khai của thủ tục.", "Thông báo");
                return;
            }
            menu.Show(btnThemToKhai, new System.Drawing.Point(0, btnThemToKhai.Height));
        }

        private void btntothanhphan_Click(object sender, EventArgs e)
        {
            BtnXuLy_Click(sender, e);
        }

        private void btnF2ReadFile_Click(object sender, EventArgs e)
        {
            ClickF2();
        }

        /// <summary>Opens the sample file of the active form.</summary>
        private void btnXemMauHoSo_Click(object sender, EventArgs e)
        {
            try
            {
                UcBase595 uc = ToKhaiDangChon;
                if (uc != null)
                {
                    uc.FileMau();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        /// <summary>A new row in the active form.</summary>
        private void btnthemmoihoso_Click(object sender, EventArgs e)
        {
            UcBase595 uc = ToKhaiDangChon;
            if (uc != null && uc.UgDanhSach != null)
            {
                uc.UgDanhSach.DisplayLayout.Bands[0].AddNew();
            }
        }

        private void linkLabelHuyDieuChinh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReloadToKhaiMenu_Click(sender, e);
        }

        private void btnbosung_Click(object sender, EventArgs e)
        {
            LuuFile();
        }

        /// <summary>Deletes every row of the active form.</summary>
        private void XoaTatCa()
        {
            UcBase595 uc = ToKhaiDangChon;
            if (uc != null && DialogResult.Yes == ZMessageNotify.YesNoQuestion("Quý khách có muốn xóa toàn bộ dữ liệu tờ khai này hay không!", "Cảnh báo"))
            {
                uc.DeleteAll();
            }
        }

        /// <summary>
        /// Creates a screen of another part of the program by its full name (the export dialog, the code look-up).
        /// </summary>
        private static dynamic TaoForm(string typeName, params object[] args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new InvalidOperationException(typeName);
            }
            return Activator.CreateInstance(type, args);
        }
    }
}
