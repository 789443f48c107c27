/*
 * Limits Excel export of the list grid to its root band and keeps a small registry of column
 * validation rules. When an export starts, the on-screen grid is set to a single band. Header
 * cells and rows that belong to child bands are then dropped, so the sheet holds only top-level
 * data. Each exported cell is passed to an overridable hook. The file also adds per-column
 * validation types to InputValidate and deletes grid rows through the model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Core;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Data;
using JALRERO.Data.Validate;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using Ionic.Zip;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using NHibernate.Criterion;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Enum;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        #region CGUIntf Events
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellExporting(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventArgs e) {
            // Forwards every cell to the overridable UltraGridCellExporting, so derived forms can
            // adjust exported values while this handler stays private.
            UltraGridCellExporting(sender, e);
        }
        /// <summary>
        /// Empty in the base class. Derived forms override it to act on a cell after the exporter
        /// has written it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UltraGridCellExported(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventArgs e)
        {
            
        }
        /// <summary>
        /// Trước khi bắt đầu Export
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UltraGridCellExporting(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventArgs e)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExportStarted(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.ExportStartedEventArgs e) {
            // The grid's view style is still single band when the export finishes; together with
            // the header and row filters below, the sheet is flattened to the root band.
            UgDanhSach.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
        }
        /// <summary>
        /// Chỉ xuất tiêu đề của band gốc
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHeaderCellExporting(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.HeaderCellExportingEventArgs e) {
            try
            {
                // A header with no GridRow is always exported; only headers tied to rows of band
                // index 1 or deeper are cancelled.
                if (e.GridRow != null)
                {
                    if (e.GridRow.Band.Index != 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is shown in a message box instead of escaping the event handler in
                // the middle of the export.
                ShowLogWinForm.ShowException_MessageBox(exception);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInitializeColumn(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.InitializeColumnEventArgs e) {
        }
        /// <summary>
        /// Chỉ xuất các hàng thuộc band gốc, bỏ qua các hàng con
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInitializeRow(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.ExcelExportInitializeRowEventArgs e) {
            try
            {
                // Band 0 holds the root rows; any row from a child band is skipped along with its
                // cells.
                if (e.Row.Band.Index != 0)
                {
                    e.SkipRow = true;
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception);
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Add_Validate(string nameColumn, InputType typeValidate) {
            // The dictionary is created on the first registration, so InputValidate stays null
            // until a rule is added.
            if (InputValidate == null) {
                InputValidate = new Dictionary<string, InputType>();
            }
            // The first type registered for a column wins. Add_Validate("A", x) followed by
            // Add_Validate("A", y) keeps x and ignores y.
            if (InputValidate.ContainsKey(nameColumn)) {
            }
            else {
                InputValidate.Add(nameColumn, typeValidate);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteRowGrid(string nameColumnId = "ID") {
            // With no model, the control closes its hosting form instead; if the control is not on
            // a form, ParentForm is null and nothing happens.
            if (_model == null)
            {
                this.ParentForm?.Close();
            } else
            {
                // Deletion is handed to UIGrid with the model's IdDelete set, an empty string and
                // the key of the id column, which defaults to "ID".
                Utils.UIGrid.DeleteRowGrid<Guid>(UgDanhSach, _model.IdDelete, "", nameColumnId);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DeleteRowGrid_Op() {
            
        }
    }
}
