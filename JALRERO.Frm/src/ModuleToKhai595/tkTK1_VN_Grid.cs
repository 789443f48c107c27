/*
 * Hosts the editable grid for the TK1-TS declaration, with three nested bands: worker rows
 * (TK1TS_LaoDong_595_Model) hold appendix rows (TK1TS_PhuLuc_595_Model), and those hold member
 * rows (TK1TS_ThanhVien_595_Model). LoadData puts the service model's list into the shared
 * bindingSource, and the grid edits that list in place. ValidateData walks every band and may add
 * default child rows, then SaveData passes the same list back to the model. Grid events copy
 * edited code columns into their name columns, set the nationality on new worker rows, and replace
 * the grid's own paste with a copy of the last copied row object within the same band.
 */
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public class tkTK1_VN_Grid : UcBase595
    {
        /// <summary>
        /// Typed reference to the service; the constructor puts the same instance in _model, so
        /// base-class members and this class use one object.
        /// </summary>
        protected TK1TS_Model_595_Service model;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Public designer field; the constructor also assigns it to UgDanhSach so the base class
        /// works on this grid.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public tkTK1_VN_Grid(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai)
            : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            // Must run first: the grid field stays null until InitializeComponent creates it, and
            // the handler subscriptions below would then throw.
            InitializeComponent();
            // The service is built from the declaration period alone; tkDotKeKhaiToKhai goes only
            // to the base constructor.
            model = new TK1TS_Model_595_Service(dotKeKhai);
            _model = model;
            UgDanhSach = ugDanhSach;
            ugDanhSach.InitializeLayout += InitializeLayout;
            ugDanhSach.AfterExitEditMode += AfterExitEditMode;
            ugDanhSach.BeforePerformAction += UgDanhSach_BeforePerformAction;
            ugDanhSach.AfterRowInsert += _ugDanhSach_AfterRowInsert;
            ugDanhSach.AfterRowExpanded += _ugDanhSach_AfterRowExpanded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _ugDanhSach_AfterRowExpanded(object sender, RowEventArgs e)
        {
            UltraGridRow ugRow = ((UltraGrid)sender).ActiveRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            try
            {
                UltraGrid ultraGrid = (UltraGrid)sender;
                UltraGridRow ugRow = ultraGrid.ActiveRow;

                // Stops here for rows added in a child band (band index above 0); only top-level
                // inserts get a default.
                if (e.Row != null && e.Row.Band.Index > 0) return;
                // The check uses the active row, not e.Row, so the default is written only when
                // the active row belongs to the worker band.
                if (ugRow.Band.Key != typeof(TK1TS_LaoDong_595_Model).Name) return;

                // The column key comes from the QuocTich property name, so renaming that property
                // keeps the lookup in step.
                UltraGridCell cell = ugRow.Cells[_mapNameTK1.NameProperty(x => x.QuocTich)];
                if (cell == null) return;
                cell.Value = "Việt Nam";
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FileMau()
        {
            FilePathProcess.FileMau("BCNopHoSoGoc", "TK1-TS");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SaveData()
        {
            // Assumes LoadData has already bound a List<TK1TS_LaoDong_595_Model>; any other
            // DataSource type makes this cast throw.
            var listData = (List<TK1TS_LaoDong_595_Model>)this.bindingSource.DataSource;
            string msg = "";
            // Sends the ids queued in _model.IdDelete along with the edited list; the out message
            // is discarded and only the success flag is returned.
            bool result = ((BaseModel)model).Update(_model.IdDelete, listData, null, null, out msg, null);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // The return value means "errors found", so callers should treat true as a failed
            // validation.
            bool hasError = false;
            // With UpdateMode OnRowChangeOrLostFocus, an edit still open in the active row is not
            // yet in the bound object; UpdateData commits it before the checks read ListObject.
            ugDanhSach.UpdateData();
            try
            {
                foreach (UltraGridRow ugRow_TK1TS in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    if (ugRow_TK1TS.ListObject == null)
                        continue;
                    string bandKey = ugRow_TK1TS.Band.Key;
                    //validate cấp phụ lục tờ khai
                    if (bandKey == _mapNameTK1.NameProperty(x => x.ListTK1TS_PhuLuc_595))
                    {
                        // ValidateToRow returns true when the row has an error, as the member
                        // branch below shows by skipping rows where it returns false.
                        bool rowError = ValidateToRow<JALRERO.Core595.Domain.TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(ugRow_TK1TS);
                        // Reads the first child band as the member list of this appendix row.
                        bool hasThanhVien = ugRow_TK1TS.ChildBands[0].Rows.Count > 0;
                        // An appendix row passes only when it is valid and already has at least
                        // one member.
                        if (!rowError && hasThanhVien)
                            continue;
                        // An appendix with no members gets one member copied from the parent
                        // worker row and marked as participant (NguoiThamGia = 1). Example: a
                        // valid appendix with 0 members gets that member and is still flagged, so
                        // the user can review it before saving again.
                        if (!hasThanhVien)
                        {
                            var tk1ts_ps = (TK1TS_PhuLuc_595_Model)ugRow_TK1TS.ListObject;
                            var tk1ts = (TK1TS_LaoDong_595_Model)ugRow_TK1TS.ParentRow.ListObject;
                            tk1ts_ps.ListThanhVien_595
                                = new List<JALRERO.Core595.Model.TK1TS_ThanhVien_595_Model> {
                                    new JALRERO.Core595.Model.TK1TS_ThanhVien_595_Model()
                                    {
                                        HoTen = tk1ts.HoTen,
                                        Matinh_KS=tk1ts.Matinh_KS,
                                        Mahuyen_KS=tk1ts.Mahuyen_KS,
                                        Maxa_KS=tk1ts.Maxa_KS,
                                        NgaySinh=tk1ts.NgaySinh,
                                        CMND=tk1ts.CMND,
                                        NguoiThamGia=1,
                                        GioiTinh=tk1ts.GioiTinh
                                    }
                                };
                            // ResetBindings(false) makes the grid show the newly created child
                            // list.
                            bindingSource.ResetBindings(false);
                        }
                        hasError = true;
                        // Expands the worker row and all its children so the flagged rows are
                        // visible.
                        ugRow_TK1TS.ParentRow.ExpandAll();
                    }
                    //validate cấp thành viên
                    else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                    {
                        if (!ValidateToRow<JALRERO.Core595.Domain.TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(ugRow_TK1TS))
                            continue;
                        hasError = true;
                        // A member row is two levels down, so its grandparent worker row is
                        // expanded.
                        ugRow_TK1TS.ParentRow.ParentRow.ExpandAll();
                    }
                    //validate cấp lao động
                    else if (bandKey == typeof(TK1TS_LaoDong_595_Model).Name)
                    {
                        bool rowError = ValidateToRow<JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595, TK1TS_LaoDong_595_Model>(ugRow_TK1TS);
                        var tk1ts = (TK1TS_LaoDong_595_Model)ugRow_TK1TS.ListObject;
                        // A worker is missing an appendix only when MasoJALRERO is empty and the
                        // appendix list is empty; a worker that has a code needs no appendix.
                        bool noPhuLuc = StringUtil.IsNull(tk1ts.MasoJALRERO) && tk1ts.ListTK1TS_PhuLuc_595.Count < 1;
                        // Example: a valid row with a code continues; a valid row with no code and
                        // no appendix is flagged and gets one empty appendix added below.
                        if (!(rowError || noPhuLuc))
                            continue;
                        hasError = true;
                        // Rows flagged only by ValidateToRow are left unchanged; an empty appendix
                        // is added only when one is missing.
                        if (!noPhuLuc)
                            continue;
                        tk1ts.ListTK1TS_PhuLuc_595
                            = new List<JALRERO.Core595.Model.TK1TS_PhuLuc_595_Model> { new JALRERO.Core595.Model.TK1TS_PhuLuc_595_Model() };
                        bindingSource.ResetBindings(false);
                    }
                }
                return hasError;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                // Any exception during validation is logged and reported as a failure, so saving
                // does not go on.
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool LoadData()
        {
            try
            {
                // Loads with an empty string and false as its two arguments and expects the result
                // to be a List<TK1TS_LaoDong_595_Model>, the same type SaveData casts back.
                var listData = (List<TK1TS_LaoDong_595_Model>)((BaseModel)model).LoadData(
                    string.Empty,
                    false);
                this.bindingSource.DataSource = listData;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                // A load failure is logged and reported as false instead of being thrown to the
                // caller.
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // Maps keys 0, 1 and 2 to one XML path each, built by formatting the resource pattern
            // with a form name and adding it to the application startup folder.
            Dictionary<int, List<string>> result = new Dictionary<int, List<string>>
            {
                { 0, new List<string>() { Application.StartupPath + string.Format(JALRERO.Frm.Properties.Resources._FrmXml_, "TK1_VN") } },
                { 1, new List<string>() { Application.StartupPath + string.Format(JALRERO.Frm.Properties.Resources._FrmXml_, "TK1_NN") } },
                { 2, new List<string>() { Application.StartupPath + string.Format(JALRERO.Frm.Properties.Resources._FrmXml_, "TK1_VKS") } }
            };
            return result;
        }

        #region Suppor validate data

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            // Tab moves from cell to cell instead of from control to control.
            grid.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            // Enables multi-cell copy and paste; these actions also reach
            // UgDanhSach_BeforePerformAction, which replaces the paste behaviour.
            grid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Copy | AllowMultiCellOperation.Paste;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AfterExitEditMode(object sender, EventArgs e)
        {
            // Returns early when no cell is active, for example when editing ended because a row
            // was removed.
            UltraGridCell cell = ((UltraGrid)sender).ActiveCell;
            if (cell == null)
                return;
            UltraGridRow row = ugDanhSach.ActiveCell.Row;
            string value = "";
            try
            {
                // The switch matches literal column keys, while targets are found through
                // NameProperty, so a literal must equal its property name for its case to fire.
                value = cell.Column.Key;
                switch (value)
                {
                    case "Matinh_KS":
                        // Each code case copies the code cell's displayed Text, not its Value,
                        // into the matching name column. For a code column with a value list, the
                        // shown label is therefore stored as the name.
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenTinh_KS)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.Matinh_KS)].Text;
                        break;
                    case "Mahuyen_KS":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenHuyen_KS)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.Mahuyen_KS)].Text;
                        break;
                    case "Maxa_KS":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenXa_KS)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.Maxa_KS)].Text;
                        break;
                    case "Matinh_NN":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenTinh_NN)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.Matinh_NN)].Text;
                        break;
                    case "Mahuyen_NN":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenHuyen_NN)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.Mahuyen_NN)].Text;
                        break;
                    case "Maxa_NN":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenXa_NN)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.Maxa_NN)].Text;
                        break;
                    case "QuocTich":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenQuocTich)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.QuocTich)].Text;
                        break;
                    case "DanToc":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenDanToc)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.DanToc)].Text;
                        break;
                    case "MaBenhVien":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenBenhVien)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.MaBenhVien)].Text;
                        break;
                    case "MaTinhBenhVien":
                        row.Cells[_mapNameTK1.NameProperty(x => x.TenTinhBenhVien)].Value = row.Cells[_mapNameTK1.NameProperty(x => x.MaTinhBenhVien)].Text;
                        break;
                    case "MaTinh":
                        // These appendix-band cases read their column names from the appendix
                        // model mapping, not the worker mapping.
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenTinh)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaTinh)].Text;
                        break;
                    case "MaHuyen":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenHuyen)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaHuyen)].Text;
                        break;
                    case "MaXa":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenXa)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaXa)].Text;
                        break;
                    case "MaThon":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenThon)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaThon)].Text;
                        break;
                    case "MoiQuanHe":
                        row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.TenMoiQuanHe)].Value = row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.MoiQuanHe)].Text;
                        break;
                    case "CMND":
                        // Applies only in the member band. If the member's CMND matches the CMND
                        // on the grandparent worker row and neither is empty, the member is marked
                        // as participant (NguoiThamGia = 1). Any other CMND edit leaves the flag
                        // unchanged.
                        if (row.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                        {
                            string cmndLaoDong = (string)row.ParentRow.ParentRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.CMND)].Value;
                            string cmndThanhVien = (string)row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.CMND)].Value;
                            if (StringUtil.IsNotNull(cmndThanhVien) && StringUtil.IsNotNull(cmndLaoDong) && cmndLaoDong == cmndThanhVien)
                                row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.NguoiThamGia)].Value = 1;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to a message box, unlike the file logging used by the other
                // handlers.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            if (e.UltraGridAction == UltraGridAction.Copy)
            {
                // On Copy only the active row's band key and list object are recorded; the event
                // is not cancelled, so the grid's own copy still runs.
                uq.Clear();
                uq.Add(grid.ActiveRow.Band.Key, grid.ActiveRow.ListObject);
                return;
            }
            if (e.UltraGridAction != UltraGridAction.Paste)
                return;
            // Every paste is cancelled before any check, so the grid's native paste never runs; if
            // the checks below fail, nothing is pasted.
            e.Cancel = true;
            if (uq == null)
                return;
            if (uq.Count <= 0)
                return;
            string bandKey = grid.ActiveRow.Band.Key;
            KeyValuePair<string, object> keyValue = uq.First();
            // Pasting works only into a row of the same band as the copied row.
            if (bandKey != keyValue.Key)
                return;
            object _milo = grid.ActiveRow.ListObject;
            object changed = keyValue.Value;
            if (bandKey == _mapNameTK1.NameProperty(x => x.ListTK1TS_PhuLuc_595))
            {
                // The copied appendix is cloned before being passed to ConvertOneParent with the
                // active row object and a list of id and ModifiedDate property names. The target's
                // member list is then emptied.
                System.ConvertProcess.ConvertOneParent((TK1TS_PhuLuc_595_Model)System.ObjectUtil.CloneObject<object>(changed), (TK1TS_PhuLuc_595_Model)_milo,
                    new string[] { "TK1TS_LaoDong_595_Id", "TK1TS_PhuLuc_595_Id", "TK1TS_LaoDong_Id", "TK1_TS_PhuLuc_Id",
                    "ModifiedDate" });
                ((TK1TS_PhuLuc_595_Model)_milo).ListThanhVien_595.Clear();
            }
            else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
            {
                // Member rows pass the copied object itself, not a clone, and the name list also
                // holds MasoJALRERO, CMND, HoTen and NgaySinh.
                System.ConvertProcess.ConvertOneParent((TK1TS_ThanhVien_595_Model)changed, (TK1TS_ThanhVien_595_Model)_milo,
                    new string[] { "TK1TS_LaoDong_595_Id", "MasoJALRERO", "TK1_TS_ThanhVien_Id", "CMND", "HoTen", "NgaySinh",
                    "ModifiedDate" });
            }
            else if (bandKey == typeof(TK1TS_LaoDong_595_Model).Name)
            {
                // Worker rows are cloned first, the name list also holds MaSo, CMND and GioiTinh,
                // and the target's appendix list is then emptied.
                System.ConvertProcess.ConvertOneParent(System.ObjectUtil.CloneObject((TK1TS_LaoDong_595_Model)changed), (TK1TS_LaoDong_595_Model)_milo,
                    new string[] { "TK1TS_LaoDong_595_Id", "MasoJALRERO", "MaSo", "CMND", "GioiTinh",
                    "ModifiedDate" });
                ((TK1TS_LaoDong_595_Model)_milo).ListTK1TS_PhuLuc_595.Clear();
            }
            // Refreshes the row's value lists, then Update commits the changed list object back to
            // the data source.
            LoadValueListToRow(grid.ActiveRow, null);
            grid.ActiveRow.Update();
        }


        #endregion Suppor validate data


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit Dispose; the base class then frees its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "label1";
            this.lblTitle.Size = new System.Drawing.Size(805, 81);
            this.lblTitle.TabIndex = 38;
            this.lblTitle.Text = "THÔNG TIN PHỤ LỤC THAM GIA JALRERO VỚI NGƯỜI LAO ĐỘNG";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ugDanhSach
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance1;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance2;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.Blue;
            appearance3.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 81);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(805, 292);
            this.ugDanhSach.TabIndex = 39;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            // 
            // tkTK1_595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tkTK1_595";
            this.Size = new System.Drawing.Size(805, 373);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
