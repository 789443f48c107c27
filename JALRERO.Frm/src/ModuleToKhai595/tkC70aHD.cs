/*
 * Sets up the C70a-HD claim tab. The batch constructor builds its service, shares it with the base
 * class as _model, wires the grid events and loads the grid handlers. LoadData binds the service's
 * rows to bindingSource, and the save and validation code read them back from the grid. Clicking a
 * cell whose column header names a namespace builds the detail dialog classes found there for that
 * row, shows them when the row has content for the column, then refreshes the row.
 */
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : UcBase595
    {
        /// <summary>
        /// Same service object as the base class's _model, kept here with its concrete type.
        /// </summary>
        protected C70aHD_Model_595_Service model;
        /// <summary>
        /// Turns property lambdas into property names, which serve as grid column keys throughout
        /// the tab.
        /// </summary>
        public PropertyDefault<C70aHD_595_Model> _property_C70aHD_595_Model;
        /// <summary>
        /// Other-information record saved with the rows; it stays null until the first SaveData
        /// creates it.
        /// </summary>
        C70aHD_ThongTinKhac_595 C70aHDttk = null;

        IcfgThongTinChungService _IcfgThongTinChungService;

        /// <summary>
        /// Only creates the property-name helper; controls, service and grid events stay unset.
        /// </summary>
        public tkC70aHD()
        {
            _property_C70aHD_595_Model = new PropertyDefault<C70aHD_595_Model>();
        }

        /// <summary>Tab of a C70a-HD claim in the batch host (created with the batch and its form).</summary>
        public tkC70aHD(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            _property_C70aHD_595_Model = new PropertyDefault<C70aHD_595_Model>();
            InitializeComponent();
            model = new C70aHD_Model_595_Service(dotKeKhai);
            // SaveData reads IdDelete from the base class's _model, so this must be set before any
            // save.
            _model = model;
            UgDanhSach = ugDanhSach;
            // Handlers are attached after InitializeComponent, because ugDanhSach exists only once
            // it has run.
            ugDanhSach.ClickCell += ugDanhSach_ClickCell;
            ugDanhSach.AfterExitEditMode += AfterExitEditMode;
            LoadEvenGrid();
        }

        private IContainer components;
        private Panel pnlThongTin;
        private UltraLabel lblThongTin1;
        /// <summary>
        /// txtThongTin1 to txtThongTin3 are checked as SOSTOKGIAMDINH input in ValidateData;
        /// txtThongTin4 is not.
        /// </summary>
        private UltraTextEditor txtThongTin1;
        private UltraLabel lblThongTin2;
        private UltraTextEditor txtThongTin2;
        private UltraLabel lblThongTin3;
        private UltraTextEditor txtThongTin3;
        private UltraLabel lblThongTin4;
        private UltraTextEditor txtThongTin4;
        private UltraFlowLayoutManager flowLayoutManager1;
        private UltraFlowLayoutManager flowLayoutManager2;
        private UltraPanel pnlTieuDe;
        private UltraLabel lblTieuDe1;
        private UltraLabel lblTieuDe2;
        private UltraLabel lblTieuDe3;
        private UltraPanel pnlDanhSach;
        protected UltraGrid ugDanhSach;
        private UltraPanel pnlLuaChon;
        /// <summary>
        /// Its Value is read as a bool in SaveData to set ThangBaoHongSRT to 1 or 0.
        /// </summary>
        private UltraOptionSet optLuaChon;

        #region [---METHODS---]
        protected override Dictionary<string, int> DefaulNameSheetExcel()
        {
            // Maps each sheet name to its 1-based position: names A and B give A→1 and B→2.
            // ToDictionary throws on a repeated name.
            return model.GetNameSheet().Select((s, i) => new { s.nameShetExcel, i }).ToDictionary(s => s.nameShetExcel, s => s.i + 1);
        }

        private System.Type[] GetTypesInNamespace(Assembly assembly, string nameSpace)
        {
            // Scans every type in the assembly and keeps only exact namespace matches, so types in
            // sub-namespaces are left out.
            return assembly.GetTypes().Where(t => t.Namespace == nameSpace).ToArray();
        }
        #endregion

        #region EVT_UserControl
        private void ckSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to the row list rather than a control, so this handler must be
            // given a List<C70aHD_595_Model>.
            var cusList = (List<C70aHD_595_Model>)sender;
            if (cusList != null)
            {
                for (int i = 0; i < cusList.Count; i++)
                {
                    if (cusList[i] != null)
                    {
                        // Each row is read as C70aHD_595. Rows with no proposed day count (null or
                        // 0) are unticked by setting CHON to "0"; other rows are left as they are.
                        var check = ((C70aHD_595)cusList[i]).SoNgayDonViDeNghi;
                        if (check == null || check == 0)
                        {
                            cusList[i].CHON = "0";
                        }
                    }
                }
            }
        }
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            var grid = (UltraGrid)sender;
        }
        private void ugDanhSach_ClickCell(object sender, CellEventArgs e)
        {
            if (e.Cell == null)
            {
                return;
            }
            // The header Tag names the namespace that holds the column's dialog classes.
            string nameSpace = (string)e.Cell.Column.Header.Tag;
            System.Type[] type = GetTypesInNamespace(Assembly.GetExecutingAssembly(), nameSpace);
            for (int i = 0; i < type.Length; i++)
            {
                // Only types whose direct base is FormDialogBase count; a class deriving from a
                // subclass of it is skipped.
                if (type[i].BaseType == typeof(FormDialogBase))
                {
                    var edit = ((UltraGridCell)e.Cell);
                    var tkhai = (C70aHD_595_Model)e.Cell.Row.ListObject;
                    if (tkhai == null)
                    {
                        continue;
                    }
                    // The dialog is shown only when the clicked column is one of the listed dialog
                    // columns and the row already holds content for it. The GCS, GKSTL and GRV
                    // lists must also be non-empty.
                    bool coNoiDung = false;
                    if (tkhai.GCN2_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.GCN2) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.GCS_NoiDung_595 != null && tkhai.GCS_NoiDung_595.Count > 0 && _property_C70aHD_595_Model.NameProperty(x => x.GCS) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.GDYK_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.GDYK) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.GKSTL_NoiDung_595 != null && tkhai.GKSTL_NoiDung_595.Count > 0 && _property_C70aHD_595_Model.NameProperty(x => x.GKSTL) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.TDGDT_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.TDGDT) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.NNC_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.NNC) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.TTBA_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.TTBA) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.TTMTH_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.TTMTH) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.XNDT_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.XNDT) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.GRV_NoiDung_595 != null && tkhai.GRV_NoiDung_595.Count > 0 && _property_C70aHD_595_Model.NameProperty(x => x.GRV) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }
                    if (tkhai.GKTTL_NoiDung_595 != null && _property_C70aHD_595_Model.NameProperty(x => x.GKTTL) == edit.Column.Key)
                    {
                        coNoiDung = true;
                    }

                    // The dialog is constructed even when it is not shown, and it is disposed
                    // either way.
                    var a = Activator.CreateInstance(type[i], tkhai) as FormDialogBase;
                    if (coNoiDung)
                    {
                        a.ShowDialog();
                    }
                    a.Dispose();
                    // FireInitializeRow makes the grid run its row initialisation again, so the
                    // row reflects any change the dialog made.
                    e.Cell.Row.Refresh(RefreshRow.FireInitializeRow);
                }
            }
        }
        #endregion

        #region [---DATA---]
        protected override bool LoadData()
        {
            try
            {
                // The cast requires the service to return a List<C70aHD_595_Model>, which SaveData
                // and the selection handler cast back to.
                bindingSource.DataSource = (List<C70aHD_595_Model>)model.LoadData("", false);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false instead of being thrown.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }
        #endregion
    }
}
