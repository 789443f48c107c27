/*
 * A WinForms user control that edits a list of GCS_NoiDung_595_View rows belonging to a
 * C70aHD_595_Model document through an Infragistics grid bound via bindingSource. LoadData binds
 * the document's list, or a new empty list, to the binding source. ValidateData commits pending
 * edits and checks each row, including whether the birth-time text parses. SaveData stamps every
 * row with the document ID and writes the list back. _chungTuGoc must be set before LoadData,
 * SaveData or InitializeLayout run, since each dereferences it.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GCS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using JALRERO.Service595;
using FX.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class ucGCS : UcBase595
    {
        /// <summary>
        /// Source document: its GCS_NoiDung_595 list is read on load and replaced on save, and its
        /// HoTen feeds the father and mother dropdowns.
        /// </summary>
        C70aHD_595_Model _chungTuGoc;
        /// <summary>
        /// Maps a grid index to IDs of deleted rows; this control uses only key 0, for its single
        /// grid.
        /// </summary>
        Dictionary<int, List<Guid>> _dictionary_deleteGrids_op;

        #region control
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private IContainer components;
        #endregion

        #region init
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance11;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance12;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance13.BackColor = System.Drawing.Color.Blue;
            appearance13.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(670, 507);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            // 
            // ucGCS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Name = "ucGCS";
            this.Size = new System.Drawing.Size(670, 507);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region SaveData
        public override bool SaveData()
        {
            // The cast relies on DataSource being the List<GCS_NoiDung_595_View> set by LoadData
            // or DeleteAllRowGrid.
            var gioiThieus = (List<GCS_NoiDung_595_View>)bindingSource.DataSource;
            foreach (var item in gioiThieus)
            {
                // Rows added in the grid have no parent ID yet, so every row is stamped here
                // before the list goes back to the document.
                item.ID_C70a_595 = _chungTuGoc.ID;
            }
            _chungTuGoc.GCS_NoiDung_595 = gioiThieus;

            return true;
        }

        public override bool ValidateData()
        {
            // UpdateMode commits edits only on row change or lost focus, so the active cell's
            // pending value is pushed first or the checks below would read stale data.
            ugDanhSach.UpdateData();
            var hasError = false;
            try
            {
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Only rows of the band named after the view type are checked; rows of any
                    // other band are skipped.
                    if (row.Band.Key != typeof(GCS_NoiDung_595_View).Name)
                    {
                        continue;
                    }
                    var rowError = ValidateToRow<GCS_NoiDung_595, GCS_NoiDung_595_View>(row);
                    var item = (GCS_NoiDung_595_View)row.ListObject;
                    if (item != null)
                    {
                        // ThoiGianSinh is held as text; if it does not convert to a date, the cell
                        // is marked and the whole row counts as an error.
                        var dt = StringUtil.ConvertStringToDateVN(item.ThoiGianSinh);
                        if (dt.HasValue)
                        {
                            Highlight.HighlightGrid_CellClear(ugDanhSach, row.Cells["ThoiGianSinh"]);
                        }
                        else
                        {
                            Highlight.HighlightGrid_Cell(ugDanhSach, row.Cells["ThoiGianSinh"], "Dữ liệu không đúng");
                            rowError = true;
                        }
                    }
                    // Valid rows are cleared so that marks left by an earlier failed pass
                    // disappear. Note that the method returns true when errors were found.
                    if (rowError)
                    {
                        hasError = true;
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "Vui lòng chọn dữ liệu");
                    }
                    else
                    {
                        Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                    }
                }

                return hasError;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                // Any exception during the checks is logged and reported as a validation failure.
                return true;
            }

        }

        #endregion

        #region LoadData
        protected override bool LoadData()
        {
            try
            {
                // A document without content gets a fresh empty list, so the grid still has a list
                // to add rows to; it is attached to the document only by SaveData.
                if (_chungTuGoc.GCS_NoiDung_595 == null)
                {
                    bindingSource.DataSource = new List<GCS_NoiDung_595_View>();
                    return true;
                }

                // The document's own list is bound, so grid edits change it in place.
                bindingSource.DataSource = _chungTuGoc.GCS_NoiDung_595;

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        #endregion

        #region Grid

        public void DeleteAllRowGrid()
        {
            // The document keeps its old list until SaveData copies this empty one back.
            bindingSource.DataSource = new List<GCS_NoiDung_595_View>();
            UgDanhSach.SetDataBinding(bindingSource, string.Empty);
            JALRERO.Frm.Utils.UIGrid.RefreshData(UgDanhSach, false);
        }

        public override void DeleteRowGrid_Op()
        {
            // Key 0 must exist before the helper runs; rows are identified by the
            // ID_GCS_NoiDung_595 column.
            if (!_dictionary_deleteGrids_op.ContainsKey(0))
            {
                _dictionary_deleteGrids_op.Add(0, new List<Guid>());
            }
            JALRERO.Frm.Utils.UIGrid.DeleteRowGrid<Guid>(UgDanhSach, _dictionary_deleteGrids_op, string.Empty, "ID_GCS_NoiDung_595");
        }

        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            var result = new Dictionary<int, List<string>>();
            // One template path under key 0, built as the startup folder, the temp folder name,
            // then Mau_DT3.
            List<string> pa = new List<string>()
            {
                Application.StartupPath + string.Format("\\{0}\\Mau_DT3", ConfigurationManager.ThuMucTemp)
            };

            result.Add(0, pa);

            return result;
        }

        #region Combobox
        protected override void InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            UltraGridBand ultraGridBand = e.Layout.Bands[0];
            PropertyDefault<GCS_NoiDung_595_View> dungCu = new PropertyDefault<GCS_NoiDung_595_View>();
            try
            {
                ultraGridBand.Columns[dungCu.NameProperty(c => c.GioiTinhCon)].ValueList = UIValueList.GetValueListEnum<GioiTinh>();
                ultraGridBand.Columns[dungCu.NameProperty(c => c.HinhThucSinh)].ValueList = UIValueList.GetValueListEnum<frmDT07_GKSTL.HinhThucSinhEnum>();
                ultraGridBand.Columns[dungCu.NameProperty(c => c.MaTinhBenhVien)].ValueList = UIValueList.CreateValueList(((IBaseDmService<dmTinh, string>)IoC.Resolve<IdmTinhService>()).GetAll(), "MaTinh", "TenTinh", false);
                ultraGridBand.Columns[dungCu.NameProperty(c => c.MaDanToc)].ValueList = UIValueList.CreateValueList(((IBaseDmService<dmDanToc, string>)IoC.Resolve<IdmDanTocService>()).GetAll(), "MaDanToc", "TenDanToc", false);
                // The father and mother lists each hold one entry: the document's HoTen, used as
                // both value and display text.
                ultraGridBand.Columns[dungCu.NameProperty(c => c.HoTenCha)].ValueList = UIValueList.CreateValueList(new List<C70aHD_595_Model>() { _chungTuGoc }, "HoTen", "HoTen", false);
                ultraGridBand.Columns[dungCu.NameProperty(c => c.HoTenMe)].ValueList = UIValueList.CreateValueList(new List<C70aHD_595_Model>() { _chungTuGoc }, "HoTen", "HoTen", false);
            }
            catch (Exception ex)
            {
                // Lists are assigned in order, so one failing lookup leaves the later columns
                // without dropdowns.
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Intentionally empty, so activating a row or cell triggers no value-list updates.
        /// </summary>
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null) { }

        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
