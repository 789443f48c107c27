/*
 * A WinForms user control for a three-level grid. Each top row is a TK1TS_LaoDong_595_Model, and
 * it holds appendix rows (ListTK1TS_PhuLuc_595), which in turn hold member rows
 * (ListThanhVien_595). The constructor builds the controls, creates the model service and hands it
 * and the grid to the base class. LoadData binds the model's list to the inherited bindingSource,
 * and SaveData later reads that same list back to pass to the model's Update. ValidateData walks
 * every data row, flags errors and can add missing child rows. Paste is replaced by a whole-row
 * copy between rows of the same band, and AfterExitEditMode copies a code cell's display text into
 * its matching name cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using JALRERO.Interfaces595.Model;
using JALRERO.Core595.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// Screen for the TK1 declaration form. Band keys are compared against both the model type name
    /// and the list property names, so every band-specific branch depends on those names staying in
    /// sync.
    /// </summary>
    public class tkTK1 : UcBase595
    {
        /// <summary>The row copied (Ctrl+C) by band key, pasted (Ctrl+V) onto the active row.</summary>
        private readonly System.Collections.Generic.Dictionary<string, object> dicCopyData = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// The order matters. InitializeComponent must create ugDanhSach before it is handed to the
        /// base as UgDanhSach. The same service instance goes into both model and _model, so base
        /// code and this class work on one object. LoadEvenGrid runs last, once the grid exists.
        /// </summary>
        public tkTK1(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            model = new TK1TS_Model_595_Service(dotKeKhai);
            _model = model;
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        /// <summary>
        /// Typed as the concrete service; _model in the base points to the same instance.
        /// </summary>
        protected TK1TS_Model_595_Service model;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel pnlTieuDe;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        protected Infragistics.Win.Misc.UltraLabel lbTieuDe;

        #region Grid events
        private void UgDanhSach_AfterRowExpanded(object sender, RowEventArgs e)
        {
            var activeRow = ((UltraGrid)sender).ActiveRow;
        }

        /// <summary>
        /// Resets the QuocTich cell of a newly inserted top-level labour row. Any exception is
        /// logged and swallowed, so a failed insert never reaches the user.
        /// </summary>
        private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            try
            {
                var row = (UltraGridRow)((UltraGrid)sender).ActiveRow;
                // Rows in child bands (band index above 0) are left untouched.
                if (e.Row != null && e.Row.Band.Index > 0) return;
                // The band check reads the grid's active row, not e.Row, so it depends on the new
                // row being active.
                if (row.Band.Key != typeof(TK1TS_LaoDong_595_Model).Name) return;
                var cellQuocTich = row.Cells[_mapNameTK1.NameProperty(t => t.QuocTich)];
                if (cellQuocTich == null) return;
                cellQuocTich.Value = "";
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }
        #endregion

        #region Form Load
        /// <summary>
        /// Returns template paths under three keys (0, 1 and 2). Each list holds a single path
        /// rooted at the application's startup folder.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> templateData = new Dictionary<int, List<string>>
            {
                {
                    0, new List<string>
                    {
                        Application.StartupPath + string.Format("", (object)"")
                    }
                },
                {
                    1, new List<string>
                    {
                        Application.StartupPath + string.Format("", (object)"")
                    }
                },
                {
                    2, new List<string>
                    {
                        Application.StartupPath + string.Format("", (object)"")
                    }
                }
            };
            return templateData;
        }

        /// <summary>
        /// Returns false instead of throwing. If the model returns something other than a
        /// List&lt;TK1TS_LaoDong_595_Model&gt;, the cast fails, the error is logged and nothing is
        /// bound.
        /// </summary>
        protected override bool LoadData()
        {
            try
            {
                var listData = (List<TK1TS_LaoDong_595_Model>)((BaseModel)model).LoadData("", false);
                //Bind data vào grid
                bindingSource.DataSource = listData;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }
        #endregion

        #region event button
        /// <summary>
        /// Delegates entirely to FilePathProcess.FileMau.
        /// </summary>
        public override void FileMau()
        {
            FilePathProcess.FileMau("JALRERO.Frm", "FileMau");
        }
        #endregion

        #region Nut Save

        /// <summary>
        /// Assumes bindingSource.DataSource still holds the list bound by LoadData; any other type
        /// makes the cast throw. Deleted ids come from _model.IdDelete.
        /// </summary>
        public override bool SaveData()
        {
            var list = (List<TK1TS_LaoDong_595_Model>)bindingSource.DataSource;
            var errorMsg = "";
            return ((BaseModel)model).Update(_model.IdDelete, list, null, null, out errorMsg, index =>
            {
                var total = list.Count;
                // Multiplying before dividing keeps integer precision: for index 3 of 8 rows, 300
                // / 8 gives 37, whereas 3 / 8 * 100 would give 0.
                var percent = index * 100 / total;
                ZThreadLoadingFrm.UpdateLoading("" + percent + "");
            });
        }

        #endregion

        #region Grid Initialize layout
        /// <summary>
        /// Applies per-grid layout settings to whichever grid raised the event.
        /// </summary>
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var layout = ((UltraGrid)sender).DisplayLayout;
            //di chuyển nhanh giữa các cell
            layout.TabNavigation = TabNavigation.NextCell;
            //cho phép copy/paste nhiều cell cùng lúc
            layout.Override.AllowMultiCellOperations = (AllowMultiCellOperation.Copy | AllowMultiCellOperation.Paste);
        }
        #endregion

        #region Validate

        /// <summary>
        /// Returns true when any error is found, which is the reverse of a success flag. UpdateData
        /// runs first so pending cell edits reach the bound objects. Under UpdateMode
        /// OnRowChangeOrLostFocus, an edit in the current row would otherwise not be checked.
        /// </summary>
        public override bool ValidateData()
        {
            ugDanhSach.UpdateData();
            bool isError = false;
            try
            {
                // Enumerates data rows across all bands, so appendix and member rows are visited
                // as well as top-level rows.
                foreach (var rTK1 in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    var row = (UltraGridRow)rTK1;
                    if (row.ListObject == null) continue;

                    // Appendix row. It passes only if it has no validation error and has at least
                    // one member row; otherwise it is flagged and its labour row is expanded to
                    // show it.
                    if (row.Band.Key == _mapNameTK1.NameProperty(t => t.ListTK1TS_PhuLuc_595))
                    {
                        var isErrorPhuLuc = this.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row);
                        var hasThanhVien = row.ChildBands[0].Rows.Count > 0;
                        if (!isErrorPhuLuc && hasThanhVien) continue;
                        // An appendix with no members gets one member seeded from the parent
                        // labour row's name, birth-place codes, birth date, CMND and gender, with
                        // NguoiThamGia set to 1. ResetBindings makes the grid show it. The row
                        // still counts as an error so the user reviews the seeded data.
                        if (!hasThanhVien)
                        {
                            var tk1_PhuLuc = (TK1TS_PhuLuc_595_Model)row.ListObject;
                            var tk1_LaoDong = (TK1TS_LaoDong_595_Model)row.ParentRow.ListObject;
                            var listThanhVien = new List<TK1TS_ThanhVien_595_Model>();
                            var thanhVien = new TK1TS_ThanhVien_595_Model();
                            thanhVien.HoTen = tk1_LaoDong.HoTen;
                            thanhVien.Matinh_KS = tk1_LaoDong.Matinh_KS;
                            thanhVien.Mahuyen_KS = tk1_LaoDong.Mahuyen_KS;
                            thanhVien.Maxa_KS = tk1_LaoDong.Maxa_KS;
                            thanhVien.NguoiThamGia = 1;
                            thanhVien.NgaySinh = tk1_LaoDong.NgaySinh;
                            thanhVien.CMND = tk1_LaoDong.CMND;
                            thanhVien.GioiTinh = tk1_LaoDong.GioiTinh;
                            listThanhVien.Add(thanhVien);
                            tk1_PhuLuc.ListThanhVien_595 = listThanhVien;
                            bindingSource.ResetBindings(false);
                        }
                        isError = true;
                        row.ParentRow.ExpandAll();
                        continue;
                    }

                    if (row.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.ListThanhVien_595))
                    {
                        // ValidateToRow returns true on error, so a clean member row moves on. A
                        // failing one expands its grandparent labour row.
                        if (!this.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row)) continue;
                        isError = true;
                        row.ParentRow.ParentRow.ExpandAll();
                        continue;
                    }

                    // Anything left that is not a labour row is ignored.
                    if (row.Band.Key != typeof(TK1TS_LaoDong_595_Model).Name) continue;

                    var isErrorLaoDong = this.ValidateToRow<TK1TS_LaoDong_595, TK1TS_LaoDong_595_Model>(row);
                    var tk1 = (TK1TS_LaoDong_595_Model)row.ListObject;
                    // An appendix is required when MasoJALRERO is empty and the labour row has no
                    // appendix rows yet.
                    var isInValidTK1_PhuLuc = StringUtil.IsNull(tk1.MasoJALRERO) && tk1.ListTK1TS_PhuLuc_595.Count < 1;
                    if (!(isErrorLaoDong | isInValidTK1_PhuLuc)) continue;
                    isError = true;
                    if (!isInValidTK1_PhuLuc) continue;
                    // Seeds one empty appendix row so the user has somewhere to enter the missing
                    // data.
                    tk1.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>() { new TK1TS_PhuLuc_595_Model() };
                    bindingSource.ResetBindings(false);
                }

                return isError;
            }
            catch (Exception ex)
            {
                // An unexpected exception is reported as a validation error.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return true;
            }
        }

        #endregion

        #region Copy/Paste dòng
        /// <summary>
        /// Copy stores one row, replacing any earlier copy. The stored object is a reference, so
        /// later edits to the source row show up in a later paste. Paste always cancels the grid's
        /// own paste, even when nothing is pasted.
        /// </summary>
        protected override void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            var grid = (UltraGrid)sender;
            if (e.UltraGridAction == UltraGridAction.Copy)
            {
                dicCopyData.Clear();
                dicCopyData.Add(grid.ActiveRow.Band.Key, grid.ActiveRow.ListObject);
                return;
            }
            if (e.UltraGridAction != UltraGridAction.Paste) return;
            e.Cancel = true;
            if (dicCopyData == null) return;
            if (dicCopyData.Count <= 0) return;

            var bandKey = grid.ActiveRow.Band.Key;
            // Pasting only works onto a row of the same band as the copied row; otherwise nothing
            // happens.
            if (bandKey != dicCopyData.First().Key) return;
            var target = grid.ActiveRow.ListObject;
            var source = dicCopyData.First().Value;

            if (bandKey == _mapNameTK1.NameProperty(t => t.ListTK1TS_PhuLuc_595))
            {
                // The appendix source is cloned before its values are copied into the target. The
                // target's member list is then emptied so the pasted appendix starts with no
                // members.
                ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595_Model>((TK1TS_PhuLuc_595_Model)ObjectUtil.CloneObject<object>(source), (TK1TS_PhuLuc_595_Model)target, new string[] { "", "", "", "", "" });
                ((TK1TS_PhuLuc_595_Model)target).ListThanhVien_595.Clear();
            }
            else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.ListThanhVien_595))
            {
                // Member rows are copied straight from the stored source object without cloning.
                ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595_Model>((TK1TS_ThanhVien_595_Model)source, (TK1TS_ThanhVien_595_Model)target, new string[] { "", "", "", "NguoiThamGia", "", "", "" });
            }
            else if (bandKey == typeof(TK1TS_LaoDong_595_Model).Name)
            {
                // The labour source is cloned before copying, and the target's appendix list is
                // cleared so child rows are not carried over.
                ConvertProcess.ConvertOneParent<TK1TS_LaoDong_595_Model, TK1TS_LaoDong_595_Model>(ObjectUtil.CloneObject<TK1TS_LaoDong_595_Model>((TK1TS_LaoDong_595_Model)source), (TK1TS_LaoDong_595_Model)target, new string[] { "", "", "", "NguoiThamGia", "", "" });
                ((TK1TS_LaoDong_595_Model)target).ListTK1TS_PhuLuc_595.Clear();
            }

            // Reloads the row's value lists after the values change, then commits the row to its
            // bound object.
            LoadValueListToRow(grid.ActiveRow, null);
            grid.ActiveRow.Update();
        }
        #endregion

        #region Dispose form
        /// <summary>
        /// Disposes designer-created components before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Dispose controls
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  Khởi tạo component
        /// <summary>
        /// Designer-style layout. The title panel is docked to the top and the grid fills the rest.
        /// The grid has a fixed add-row on top, allows delete and update, and commits edits on row
        /// change or lost focus. bindingSource is inherited but is initialised here between
        /// BeginInit and EndInit.
        /// </summary>
        protected void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnlTieuDe = new Infragistics.Win.Misc.UltraPanel();
            this.lbTieuDe = new Infragistics.Win.Misc.UltraLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.pnlTieuDe.ClientArea.SuspendLayout();
            this.pnlTieuDe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTieuDe
            // 
            this.pnlTieuDe.AutoScroll = true;
            this.pnlTieuDe.AutoScrollMinSize = new System.Drawing.Size(855, 36);
            // 
            // pnlTieuDe.ClientArea
            // 
            this.pnlTieuDe.ClientArea.Controls.Add(this.lbTieuDe);
            this.pnlTieuDe.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTieuDe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlTieuDe.Location = new System.Drawing.Point(0, 0);
            this.pnlTieuDe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTieuDe.Name = "pnlTieuDe";
            this.pnlTieuDe.Size = new System.Drawing.Size(855, 36);
            this.pnlTieuDe.TabIndex = 28;
            // 
            // lbTieuDe
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.None;
            appearance1.TextVAlignAsString = "Middle";
            this.lbTieuDe.Appearance = appearance1;
            this.lbTieuDe.AutoSize = true;
            this.lbTieuDe.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTieuDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTieuDe.Location = new System.Drawing.Point(0, 0);
            this.lbTieuDe.Name = "lbTieuDe";
            this.lbTieuDe.Size = new System.Drawing.Size(855, 27);
            this.lbTieuDe.TabIndex = 70;
            this.lbTieuDe.Text = "TÊN BIỂU MẪU";
            // 
            // ugDanhSach
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance2;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance3;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance4.BackColor = System.Drawing.Color.Blue;
            appearance4.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 36);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(855, 667);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            // 
            // tkTK1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.pnlTieuDe);
            this.Name = "tkTK1";
            this.Size = new System.Drawing.Size(855, 703);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.pnlTieuDe.ClientArea.ResumeLayout(false);
            this.pnlTieuDe.ClientArea.PerformLayout();
            this.pnlTieuDe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// After a cell edit, the cell's displayed Text, not its Value, is copied into the matching
        /// name field. For value-list columns this stores the shown label beside the code.
        /// </summary>
        protected override void AfterExitEditMode(object sender, EventArgs e)
        {
            var activeCell = ((UltraGrid)sender).ActiveCell;
            if (activeCell == null) return;
            // Reads the row from ugDanhSach's active cell rather than from sender, so it assumes
            // sender is ugDanhSach.
            var row = ugDanhSach.ActiveCell.Row;
            try
            {
                var nameActiveCell = activeCell.Column.Key;
                // Cases match the edited column's literal key, while the cells written are found
                // through the NameProperty maps for the labour, appendix and member models.
                switch (nameActiveCell)
                {
                    case "QuocTich":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenQuocTich)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.QuocTich)].Text;
                        break;
                    case "Matinh_KS":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenTinh_KS)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.Matinh_KS)].Text;
                        break;
                    case "Mahuyen_KS":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenHuyen_KS)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.Mahuyen_KS)].Text;
                        break;
                    case "Maxa_KS":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenXa_KS)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.Maxa_KS)].Text;
                        break;
                    case "Matinh_NN":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenTinh_NN)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.Matinh_NN)].Text;
                        break;
                    case "Mahuyen_NN":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenHuyen_NN)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.Mahuyen_NN)].Text;
                        break;
                    case "Maxa_NN":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenXa_NN)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.Maxa_NN)].Text;
                        break;
                    case "DanToc":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenDanToc)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.DanToc)].Text;
                        break;
                    case "MaTinhBenhVien":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenTinhBenhVien)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.MaTinhBenhVien)].Text;
                        break;
                    case "MaBenhVien":
                        row.Cells[_mapNameTK1.NameProperty(t => t.TenBenhVien)].Value = row.Cells[_mapNameTK1.NameProperty(t => t.MaBenhVien)].Text;
                        break;
                    case "MaTinhKetLuan":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.TenTinh)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.MaTinh)].Text;
                        break;
                    case "MaHuyenKetLuan":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.TenHuyen)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.MaHuyen)].Text;
                        break;
                    case "MaXaKetLuan":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.TenXa)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.MaXa)].Text;
                        break;
                    case "MaThon":
                        row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.TenThon)].Value = row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.MaThon)].Text;
                        break;
                    case "MoiQuanHe":
                        row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(t => t.TenMoiQuanHe)].Value = row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(t => t.MoiQuanHe)].Text;
                        break;
                    case "NguoiThamGia":
                        {
                            // Only applies to member rows. The member's CMND is compared with the
                            // CMND of the grandparent labour row.
                            if (row.Band.Key != _mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.ListThanhVien_595)) break;
                            var cmndLaoDong = (string)row.ParentRow.ParentRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(t => t.CMND)].Value;
                            var cmndThanhVien = (string)row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(t => t.CMND)].Value;
                            if (!StringUtil.IsNotNull(cmndThanhVien)) break;
                            if (!StringUtil.IsNotNull(cmndLaoDong)) break;
                            if (cmndLaoDong != cmndThanhVien) break;
                            // When both CMND values are non-empty and equal, NguoiThamGia is
                            // forced to 1. Otherwise the user's entry stands.
                            row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(t => t.NguoiThamGia)].Value = 1;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, which only log, errors here are shown to the user in
                // a message box.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
