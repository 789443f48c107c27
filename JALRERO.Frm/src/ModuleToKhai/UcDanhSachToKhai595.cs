/*
 * Builds the declaration list control for one period record and one procedure. It creates one tab
 * per declaration entry, each hosting a UcBase595 control found by reflection. It turns buttons
 * and links on or off based on the period, the procedure code and feature settings. The
 * constructor calls GetAll_DanhSachThu to create the tabs while the tab control is disabled.
 * LoadAllForm later enables it, sets each tab's visibility and loads the visible ones; it reads
 * tabs by the keys GetAll_DanhSachThu created, so it depends on that call. ClickDelete and ClickF2
 * forward to the active tab's control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Core595.Domain;
using JALRERO.Utils;
using JALRERO.Interfaces595;
using Infragistics.Win;
using Infragistics.Win.Misc;
using LORSANIA.Data.SessionManagement;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcDanhSachToKhai595 : System.Windows.Forms.UserControl, IFxContainer
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor; used to reload and update the period
        /// record inside transactions.
        /// </summary>
        private readonly ItkDotKeKhaiService _tkDotKeKhai;
        /// <summary>
        /// Fetches the existing child records of the period and creates missing ones.
        /// </summary>
        private readonly ItkDotKeKhai_ToKhaiService _tkDotKeKhai_ToKhai;

        /// <summary>
        /// The period record. ProcessGhi and LuuFile replace it with a freshly loaded copy before
        /// updating.
        /// </summary>
        tkDotKeKhai _tkDotKeKhaiXML;
        /// <summary>
        /// Holds the binding sources of the created tabs in creation order. The same list object is
        /// passed to the "Doi.Tuong.K3.HN" control, which adds no source of its own.
        /// </summary>
        List<BindingSource> _bindingSource = new List<BindingSource>();
        /// <summary>
        /// Wraps tabsKhaiXML; all tabs are added through it.
        /// </summary>
        ZUltraTabcontrol _tabs;
        ThuTuc _thuTuc = new ThuTuc();
        /// <summary>
        /// Holds the control of whichever tab a handler used last; every use shown here assigns it
        /// first.
        /// </summary>
        UcBase595 ucBase;
        /// <summary>
        /// _tenTabHoSo gets the first entry's NameUC. _tenTabActiveStartUp gets the name of the
        /// control that is active when LoadAllForm starts.
        /// </summary>
        private string _pathImportXML, _tenTabHoSo, _tenTabActiveStartUp;
        private IContainer components;
        private UltraButton btnThemToKhai;
        private LinkLabel linkLabelHuyDieuChinh;
        private UltraButton btnthemmoihoso;
        private UltraButton btntothanhphan;
        private UltraButton btnXemMauHoSo;
        private UltraLabel lblDeleteRow;
        private UltraLabel lblDeleteNhanSuAll;
        private UltraButton btnF2ReadFile;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private LinkLabel linkLabelDieuChinh;
        private UltraTabControl tabsKhaiXML;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraPanel ultraPanel3;
        private UltraLabel lblTitleNameToKhai;
        private LinkLabel linkLabelDangKy;
        private UltraButton btnGuiHoSo;
        private ImageList imageList1;
        private UltraButton btnRollBack;
        private ImageList imageList2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private LinkLabel linkLabelTangGiam;
        private Panel panelError;
        private Label lblError;
        private UltraSplitter ultraSplitter1;
        private Button btnCloseError;
        public ListView listViewErrorList;
        private ColumnHeader columnHeader1;
        private UltraButton btnbosung;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UcDanhSachToKhai595(tkDotKeKhai tkDotKeKhai, ThuTuc thuTuc, string pathImportXML = default(string))
        {
            // Any exception is only logged, so the control can appear with part of this setup not
            // done.
            try
            {
                // Tab order is set right after the designer controls exist and before any
                // declaration tabs are added.
                InitializeComponent();
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                _tkDotKeKhaiXML = tkDotKeKhai;
                _tabs = new ZUltraTabcontrol(tabsKhaiXML);
                _thuTuc = thuTuc;
                // Stays disabled until LoadAllForm enables it.
                tabsKhaiXML.Enabled = false;

                // The services are resolved before GetAll_DanhSachThu, which needs
                // _tkDotKeKhai_ToKhai.
                _tkDotKeKhai = FX.Core.IoC.Resolve<ItkDotKeKhaiService>();
                _tkDotKeKhai_ToKhai = FX.Core.IoC.Resolve<ItkDotKeKhai_ToKhaiService>();

                btnThemToKhai.Click += new EventHandler(btnThemToKhai_Click);
                btntothanhphan.Click += new EventHandler(btntothanhphan_Click);
                btnF2ReadFile.Click += new EventHandler(btnF2ReadFile_Click);
                btnXemMauHoSo.Click += new EventHandler(btnXemMauHoSo_Click);
                btnthemmoihoso.Click += new EventHandler(btnthemmoihoso_Click);
                linkLabelHuyDieuChinh.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelHuyDieuChinh_LinkClicked);
                tabsKhaiXML.SelectedTabChanged += new SelectedTabChangedEventHandler(Tabs_SelectedTabChanged);
                GanSuKienNut();

                _pathImportXML = pathImportXML;

                // When IsDotKeKhaiBoSung is true, btntothanhphan is relabelled and the listed
                // buttons are disabled; GetAll_DanhSachThu also disables each tab's panel in this
                // case.
                if (UtilsDanhSachToKhai.IsDotKeKhaiBoSung(tkDotKeKhai))
                {
                    btntothanhphan.Text = "Xử lý hồ sơ";
                    btnThemToKhai.Enabled = false;
                    btnRollBack.Enabled = false;
                    btnthemmoihoso.Enabled = false;
                    btnXemMauHoSo.Enabled = false;
                    btnF2ReadFile.Enabled = false;
                    lblDeleteRow.Enabled = false;
                    lblDeleteNhanSuAll.Enabled = false;
                }

                // Procedure code "06.003" hides the links, the row-delete labels, and the view,
                // read-file and btntothanhphan buttons.
                if (UtilsDanhSachToKhai.Get_maThuTuc_byDanhSachKeKhai(tkDotKeKhai) == "06.003")
                {
                    linkLabelHuyDieuChinh.Visible = false;
                    linkLabelDieuChinh.Visible = false;
                    linkLabelDangKy.Visible = false;
                    lblDeleteRow.Visible = false;
                    lblDeleteNhanSuAll.Visible = false;
                    btnXemMauHoSo.Visible = false;
                    btnF2ReadFile.Visible = false;
                    btntothanhphan.Visible = false;
                }
                // The date is formatted as day/month/year.
                lblTitleNameToKhai.Text = "Mã thủ tục: " + thuTuc.maThuTuc + ", tên kế khai: " + thuTuc.tenThuTuc + ", mã đăng ký: " + tkDotKeKhai.ma + ", ngày: " + tkDotKeKhai.amnd_date.ToString("dd/MM/yyyy") + ", tháng: " + tkDotKeKhai.thang;
                GetAll_DanhSachThu();

                // Removes the Left and Right mappings that apply only with no modifier key held,
                // so plain arrow keys no longer switch tabs. ToList copies the matches first
                // because the collection is modified inside the loop.
                foreach (var itemtobeRemoved in tabsKhaiXML.KeyActionMappings.Cast<UltraTabControlKeyActionMapping>().Where(x => x.KeyCode == Keys.Left || x.KeyCode == Keys.Right).Where(x => x.SpecialKeysDisallowed == SpecialKeys.All).Cast<KeyActionMappingBase>().ToList())
                {
                    tabsKhaiXML.KeyActionMappings.Remove(itemtobeRemoved);
                }

                // The rollback button appears only when the feature value is "1", and even then it
                // stays disabled when IsDotKeKhaiBoSung is true.
                if (Convert.ToString(ApplicationAssistant.GetFeatureValue(VariableName.objMenu, VariableName.vPHAN_QUYEN.QuaLichKeKhai, null)) == "1")
                {
                    btnRollBack.Visible = true;
                    btnRollBack.Enabled = !UtilsDanhSachToKhai.IsDotKeKhaiBoSung(tkDotKeKhai);
                }
                else
                {
                    btnRollBack.Visible = false;
                    btnRollBack.Enabled = false;
                }

                // The TANG_GIAM link also needs a non-empty current user name.
                if ((string)ApplicationAssistant.GetFeatureValue(VariableName.objMenu, "TANG_GIAM", null) == "1" && !string.IsNullOrEmpty(ApplicationAssistant.CurrentUserName))
                {
                    linkLabelTangGiam.Visible = true;
                }
                else
                {
                    linkLabelTangGiam.Visible = false;
                }

                string maThuTuc = thuTuc.maThuTuc;
                // This runs last, so for these four codes it overrides any enabling done above.
                if (maThuTuc == "THU_TUC_1" || maThuTuc == "THU_TUC_2" || maThuTuc == "THU_TUC_3" || maThuTuc == "THU_TUC_4")
                {
                    btnXemMauHoSo.Enabled = false;
                    btnF2ReadFile.Enabled = false;
                    btnbosung.Enabled = false;
                    btnRollBack.Enabled = false;
                    btnThemToKhai.Enabled = false;
                    btnGuiHoSo.Enabled = false;
                    btntothanhphan.Enabled = false;
                    btnthemmoihoso.Enabled = false;
                }
            }
            catch (Exception ex) { System.LogFile.LogExceptionToFile(ex); }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetAll_DanhSachThu()
        {
            // The local ucBase hides the field, so building tabs does not change which control the
            // handlers last used.
            Type type = null;
            UcBase595 ucBase = null;
            try
            {
                // Loads all child records once; each entry below is matched by ma_to_khai, and a
                // record is created when none matches.
                var alltKhaiXML = _tkDotKeKhai_ToKhai.LayDotKeKhaiCon(_tkDotKeKhaiXML.ID, _tkDotKeKhaiXML.to_chuc_id, UtilsDanhSachToKhai.Get_maThuTuc_byDanhSachKeKhai(_tkDotKeKhaiXML), _tkDotKeKhaiXML.thang, _tkDotKeKhaiXML.nam);
                foreach (var item in _thuTuc.danhSachToKhaiGiaoDien)
                {
                    try
                    {
                        var tkDotKeKhaiToKhaiXML = alltKhaiXML.FirstOrDefault(x => x.ma_to_khai == item.MaToKhai);

                        if (tkDotKeKhaiToKhaiXML == null)
                        {
                            tkDotKeKhaiToKhaiXML = _tkDotKeKhai_ToKhai.TaoMoiDotKeKhai(item.MaToKhai, _tkDotKeKhaiXML);
                        }

                        JALREROFrmExtensionMethods.DataToPb107(tkDotKeKhaiToKhaiXML, _tkDotKeKhaiXML.ID);

                        // Scans all loaded assemblies for the first type whose simple name equals
                        // NameUC and that derives from UcBase595. With no match, no tab is added
                        // for this entry.
                        type = (from assembly in AppDomain.CurrentDomain.GetAssemblies()
                                from t in assembly.GetTypes()
                                where t.Name == item.NameUC && typeof(UcBase595).IsAssignableFrom(t)
                                select t).FirstOrDefault();

                        if (type != null)
                        {
                            if (item.MaToKhai == "Doi.Tuong.K3.HN")
                            {
                                // This entry's control gets the shared binding-source list instead
                                // of its own child record.
                                ucBase = (UcBase595)Activator.CreateInstance(type, _tkDotKeKhaiXML, _bindingSource);
                            }
                            else
                            {
                                // Other controls are built from the period record and the child
                                // record. If the constructor does not accept those arguments,
                                // CreateInstance throws and the per-entry catch logs it.
                                ucBase = (UcBase595)Activator.CreateInstance(type, _tkDotKeKhaiXML, tkDotKeKhaiToKhaiXML);

                                _bindingSource.Add(ucBase.GetBindingSource);
                            }

                            _tabs.AddTabControl(ucBase, item.TenToKhai, item.NameUC, item);

                            // A description entry that is not Visable also gets an empty extra tab
                            // under the HuongDan key.
                            if (item.TenToKhai == UsedTabNames.MoTaToKhai && !item.Visable)
                            {
                                _tabs.AddTabControl(new UserControl(), item.TenToKhai, UsedTabNames.HuongDan, null);
                            }
                        }

                        if (UtilsDanhSachToKhai.IsDotKeKhaiBoSung(_tkDotKeKhaiXML))
                        {
                            // Tabs[...] throws when no tab was added for the entry; the per-entry
                            // catch logs it and the loop continues.
                            var panelAddfiles = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.Tabs[item.NameUC].TabPage);

                            if (panelAddfiles == null) continue;

                            panelAddfiles.Enabled = false;
                        }
                    }
                    catch (Exception ex) { System.LogFile.LogExceptionToFile(ex); } }
                // The first entry's tab is shown and selected. If that tab does not exist, the
                // outer catch logs the error and UpdateVisibleButton_ChucNang is skipped.
                var _firstTab = _thuTuc.danhSachToKhaiGiaoDien.FirstOrDefault();

                if (tabsKhaiXML.Tabs.Count > 0 && _thuTuc.danhSachToKhaiGiaoDien.Count > 0 && _firstTab != null)
                {
                    _tenTabHoSo = _firstTab.NameUC;

                    tabsKhaiXML.Tabs[_tenTabHoSo].Visible = true;
                    tabsKhaiXML.Tabs[_tenTabHoSo].Selected = true;
                }

                UpdateVisibleButton_ChucNang();
            }
            catch (Exception ex) { System.LogFile.LogExceptionToFile(ex); }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadAllForm(Action<string> message)
        {
            try
            {


                // Enables the tab control that the constructor disabled.
                tabsKhaiXML.Enabled = true;
                var activePanel = tabsKhaiXML.ActiveTab == null ? null : UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                var activeUc = activePanel == null ? null : UIControls.GetUcControlFromPanel<UcBase595>(activePanel);
                // Recorded before any tab's visibility is changed below.
                _tenTabActiveStartUp = activeUc == null ? null : activeUc.Name;
                if (_thuTuc.danhSachToKhaiGiaoDien.Count > 0)
                {
                    foreach (var item in _thuTuc.danhSachToKhaiGiaoDien)
                    {
                        try
                        {
                            // message is optional and receives one progress text per entry.
                            if (message != null)
                            {
                                message("Hệ thống đang kiểm tra kê khai " + item.TenToKhai);
                            }

                            UltraTab ultraTab = tabsKhaiXML.Tabs[item.NameUC];

                            UltraPanel panel = UIControls.GetUcControlFromPanel<UltraPanel>(ultraTab.TabPage);
                            if (panel == null) continue;
                            ucBase = UIControls.GetUcControlFromPanel<UcBase595>(panel);
                            if (ucBase == null) continue;
                            // Visibility is set only for tabs that host a control, and only
                            // visible tabs load from _pathImportXML. A failure in one tab is
                            // logged and the rest still load.
                            ultraTab.Visible = item.Visable;
                            if (ultraTab.Visible)
                                ucBase.LoadForm(_pathImportXML);

                        }
                        catch (Exception ex) { System.LogFile.LogExceptionToFile(ex); }
                    }
                }


            }
            catch (Exception ex) { System.LogFile.LogExceptionToFile(ex); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickDelete()
        {
            Infragistics.Win.Misc.UltraPanel panel = null;
            try
            {

                // The question is asked before the null checks, so it appears even when there is
                // nothing to delete.
                if (System.Windows.Forms.DialogResult.Yes == ZMessageNotify.YesNoQuestion("Quý khách có muốn xóa dữ liệu dòng này hay không!", "Cảnh báo"))
                {

                    // Returning here skips HienThiDanhSachLoi, while a No answer still reaches it.
                    if (_thuTuc == null || tabsKhaiXML.ActiveTab == null)
                    {
                        return;
                    }

                    panel = UIControls.GetUcControlFromPanel<Infragistics.Win.Misc.UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                    if (panel != null)
                    {
                        ucBase = UIControls.GetUcControlFromPanel<UcBase595>(panel);
                        if (ucBase != null)
                        {
                            ucBase.DeleteRowGrid();
                        }
                    }
                }

                HienThiDanhSachLoi(false, "Thông báo");
            }
            catch (Exception ex) { ShowLogWinForm.ShowException_MessageBox(ex, false); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickF2()
        {
            Infragistics.Win.Misc.UltraPanel panel = null;
            try
            {
                // Unlike ClickDelete, this asks for no confirmation; the F2 key in ProcessCmdKey
                // calls this method.
                if (_thuTuc == null || tabsKhaiXML.ActiveTab == null)
                {
                    return;
                }

                panel = UIControls.GetUcControlFromPanel<Infragistics.Win.Misc.UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                if (panel != null)
                {
                    ucBase = UIControls.GetUcControlFromPanel<UcBase595>(panel);
                    if (ucBase != null)
                    {
                        ucBase.DocDuLIeuClick();
                    }
                }

                // Called with false whether or not a control was found on the active tab.
                HienThiDanhSachLoi(false, "Thông báo");
            }
            catch (Exception ex) { ShowLogWinForm.ShowException_MessageBox(ex, false); }
        }
    }
}
