/*
 * Adds export, copy, import and validation actions to the grid control UcBase595, along with
 * handlers for an Excel exporter of its grid UgDanhSach. The export methods forward to _model with
 * caller-supplied paths, and Excel export also passes unit details taken from
 * CurrentContext.ThongTinChung. Each exporter handler acts in its own phase: ExportStarted resets
 * header styles, RowExporting and HeaderRowExporting keep only band 0, CellExported rewrites
 * written data cells as text, and ExportEnding picks the first visible sheet tab. CopyDataClick
 * and LayLaoDong follow the same flow: a dialog built by TaoForm, a model call over
 * bindingSource.DataSource, then rebinding, a row refresh and SauKhiNapDuLieu. ValidateXML marks
 * grid cells and rows from the AutoFixData results.
 */
namespace JALRERO.Frm
{
    using JALRERO;
    using JALRERO.Core595.Model;
    using JALRERO.Frm.ModuleToKhai595;
    using JALRERO.Frm.Utils;
    using JALRERO.Service595;
    using JALRERO.Service595.Model;
    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class UcBase595 : UserControl
    {
        /// <summary>
        /// Returns whatever string _model.ExportXML produces for the given path; the path is not
        /// checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExportXML(string path)
        {
            return _model.ExportXML(path);
        }

        /// <summary>
        /// Unit name, code, address, signer and province name come from the shared context. When
        /// ThongTinChung is null, a fresh ThongTin supplies them, so its default field values reach
        /// the model instead of a NullReferenceException being thrown here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExportExcel(string path, string pathBarCode, string pathChuKy)
        {
            ThongTin donVi = CurrentContext.ThongTinChung ?? new ThongTin();
            return _model.ExportExcel(path, pathBarCode, pathChuKy, donVi.TenDonVi, donVi.MaDonVi, donVi.DiaChi, donVi.NguoiKy, donVi.TenTinhThanh);
        }

        /// <summary>
        /// tenCQBHXH is passed as given, whereas ExportExcel reads the unit data from the context
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            return _model.ExportWord(path, pathBarCode, pathChuKy, tenCQBHXH);
        }

        /// <summary>
        /// Runs once after the grid has been written into the workbook, so tab index 0 makes the
        /// workbook open with its first sheet tab in view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_ExportEnding(object sender, ExportEndingEventArgs e)
        {
            try
            {
                e.Workbook.WindowOptions.FirstVisibleTabIndex = 0;
            }
            catch (Exception exception)
            {
                // Errors are shown in a message box and swallowed, so a failure in this handler
                // does not propagate into the exporter.
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// The copy dialog receives the current dot_ke_khai; on any result other than OK, the grid
        /// and data source stay untouched. The form is dynamic, so ShowDialog, ListResult and
        /// add_new bind at run time, and a missing member throws RuntimeBinderException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyDataClick()
        {
            dynamic data = TaoForm("JALRERO.Frm.FCopyData", this._model.dot_ke_khai);
            if (data.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The old list is read before EndEdit, and the model returns the list that replaces
            // it.
            object dataGrid = this.bindingSource.DataSource;
            object list = this._model.CopyData(data.ListResult, dataGrid, data.add_new);
            // EndEdit closes any pending row edit against the old source before DataSource is
            // swapped.
            this.bindingSource.EndEdit();
            this.bindingSource.DataSource = list;
            UIGrid.RefreshData(this.UgDanhSach, true);
            // FireInitializeRow reruns row initialization for every row, so per-row setup matches
            // the new list.
            this.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);
            // Called only once the new list is bound and refreshed, so it sees the copied rows.
            this.SauKhiNapDuLieu();
        }

        /// <summary>
        /// Before any row is written, header and row-selector header styles are reset to Default on
        /// the layout each band belongs to, so the export uses default header styles whatever the
        /// grid shows on screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_ExportStarted(object sender, ExportStartedEventArgs e)
        {
            try
            {
                BandEnumerator enumerator = e.Layout.Bands.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        UltraGridBand current = enumerator.Current;
                        current.Layout.Override.HeaderStyle = HeaderStyle.Default;
                        current.Layout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.Default;
                    }
                }
                finally
                {
                    // Does the same disposal a foreach loop would: the enumerator is disposed only
                    // if it implements IDisposable, and this still happens when the loop throws.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// Opens the employee picker with the current rows and dot_ke_khai; after OK, the picked
        /// entries keyed by Guid go with the current list to ImportNsLaoDongToGrid, whose returned
        /// list becomes the data source. ListResult must be a Dictionary&lt;Guid,
        /// NsLaoDongModel&gt; at run time, or the cast throws InvalidCastException. Unlike
        /// CopyDataClick, SauKhiNapDuLieu runs before the row refresh, and the refreshed grid is
        /// the argument, not UgDanhSach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void LayLaoDong(UltraGrid ultraGrid)
        {
            object dataGrid = this.bindingSource.DataSource;
            dynamic frmChonNhanSu = TaoForm("JALRERO.Frm.ModuleToKhai595.frmChonNhanSu595", dataGrid, this._model.dot_ke_khai);
            if (frmChonNhanSu.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            object list = this._model.ImportNsLaoDongToGrid(dataGrid, (Dictionary<Guid, NsLaoDongModel>)frmChonNhanSu.ListResult);
            this.bindingSource.EndEdit();
            this.bindingSource.DataSource = list;
            this.SauKhiNapDuLieu();
            ultraGrid.Rows.Refresh(RefreshRow.FireInitializeRow);
        }

        /// <summary>
        /// Null-conditional reads turn a missing dot_ke_khai or ThongTinChung into null arguments
        /// rather than an exception; the second argument is always an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Hasdata()
        {
            return this._model.Hasdata(this._model.dot_ke_khai?.ma_quy_trinh, "", CurrentContext.ThongTinChung?.IdDonVi);
        }

        /// <summary>
        /// The base does nothing; it is virtual so a derived control can load rows from a
        /// DataTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void NapDuLIeu(DataTable dataTable, bool add_new)
        {
        }

        /// <summary>
        /// The base does nothing; CopyDataClick does not use it and calls _model.CopyData directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CopyData(string id_dot_ke_khai, object dataGrid, bool add_new)
        {
        }

        /// <summary>
        /// For top-level rows (band index 0), clears each worksheet cell right after it is written;
        /// cells of deeper bands keep their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_CellExportedXoaBandCon(object sender, CellExportedEventArgs e)
        {
            try
            {
                if (e.GridRow.Band.Index == 0)
                {
                    e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex].Value = null;
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// Band 0 headers are written with each column's Key as caption, which is the text
        /// Exporter_CellExported compares against worksheet row 2. Header rows of child bands are
        /// cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_HeaderRowExporting(object sender, HeaderRowExportingEventArgs e)
        {
            try
            {
                if (e.Band.Index == 0)
                {
                    ColumnEnumerator enumerator = e.Band.Columns.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            UltraGridColumn current = enumerator.Current;
                            current.Header.Caption = current.Key;
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// Band 0 uses each column's header tooltip as caption, and columns with a null or empty
        /// tooltip keep their caption. Child band header rows are cancelled, as in
        /// Exporter_HeaderRowExporting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_HeaderRowExportingTheoGhiChu(object sender, HeaderRowExportingEventArgs e)
        {
            try
            {
                if (e.Band.Index == 0)
                {
                    ColumnEnumerator enumerator = e.Band.Columns.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            UltraGridColumn current = enumerator.Current;
                            if (!string.IsNullOrEmpty(current.Header.ToolTipText))
                            {
                                current.Header.Caption = current.Header.ToolTipText;
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// Worksheet rows 0 to 2 are left as written: row 2 is read as the header row, and rows 3
        /// onward are treated as data. A cell is rewritten only when the grid value is non-null and
        /// row 2 of the same column holds the column key, as a header exported with keys as
        /// captions does. If row 2 has no value there, ToString throws, the catch shows the error,
        /// and Export_Cell_Hook_new is skipped for that cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_CellExported(object sender, CellExportedEventArgs e)
        {
            try
            {
                if (e.CurrentRowIndex >= 3)
                {
                    string tenCot = e.CurrentWorksheet.Rows[2].Cells[e.CurrentColumnIndex].Value.ToString();
                    UltraGridCell gridCell = e.GridRow.Cells[e.GridColumn.Key];
                    if ((gridCell.Value != null) && (e.GridColumn.Key == tenCot))
                    {
                        WorksheetCell cell = e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex];
                        // Without a value list, the raw value is written as a string. With one,
                        // the grid's display text is written with line feeds removed, so text "A",
                        // line feed, "B" becomes "AB".
                        if (gridCell.Column.ValueList == null)
                        {
                            cell.Value = gridCell.Value.ToString();
                        }
                        else
                        {
                            string text = gridCell.Text;
                            if (text.Contains("\n"))
                            {
                                text = text.Replace("\n", "");
                            }
                            cell.Value = text;
                        }
                        // For bool columns, only the text "1" or "0" is mapped, to "X" or an empty
                        // string. A raw bool without a value list is written as "True" or "False"
                        // and stays that way.
                        if (e.GridColumn.DataType == typeof(bool))
                        {
                            if ((cell.Value != null) && (cell.Value.ToString().Trim() == "1"))
                            {
                                cell.Value = "X";
                            }
                            if ((cell.Value != null) && (cell.Value.ToString().Trim() == "0"))
                            {
                                cell.Value = "";
                            }
                        }
                    }
                }
                // Runs for every exported cell, including header rows and the cells not rewritten
                // above.
                this.Export_Cell_Hook_new(sender, e);
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// Cancels every row outside band 0, so only top-level rows reach the sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Exporter_RowExporting(object sender, RowExportingEventArgs e)
        {
            try
            {
                if (e.GridRow.Band.Index != 0)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        /// <summary>
        /// Process.Start opens the file from the application folder with the shell's associated
        /// program. A missing file or a missing association surfaces as an exception to the caller,
        /// since nothing is caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void HuongDanSuDung()
        {
            System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "HUONGDANSUDUNG.pdf"));
        }

        /// <summary>
        /// The base does nothing; it is virtual so derived controls can supply a template file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void FileMau()
        {
        }

        /// <summary>
        /// The base reports false; derived controls can override it with their own checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ValidateData()
        {
            return false;
        }

        /// <summary>
        /// AutoFixData runs only when the grid exists and has rows, and it returns a map from row
        /// index to column key to DataError. Indexes at or past the row count are skipped, and each
        /// cell found is highlighted with its message. A row with at least one highlighted cell is
        /// highlighted as well. Example: with 3 rows and errors for rows 0 and 5, only row 0 is
        /// marked and the result is true. The result is false when nothing was marked, including
        /// when there is no grid, no rows or no errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidateXML()
        {
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, DataError>> oDictionary = null;
            if ((this.UgDanhSach != null) && (this.UgDanhSach.Rows.Count > 0))
            {
                oDictionary = this._model.AutoFixData(this.bindingSource.DataSource, this.LoadCauHinhGrid());
            }
            if ((oDictionary != null) && (oDictionary.Keys.Count != 0))
            {
                bool flag = false;
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<string, DataError>> pair in oDictionary)
                {
                    if (this.UgDanhSach.Rows.Count <= pair.Key)
                    {
                        continue;
                    }
                    bool flag2 = false;
                    foreach (System.Collections.Generic.KeyValuePair<string, DataError> pair2 in pair.Value)
                    {
                        UltraGridCell oValidateCell = this.UgDanhSach.Rows[pair.Key].Cells[pair2.Key];
                        if (oValidateCell == null)
                        {
                            continue;
                        }
                        flag2 = true;
                        this.Highlight.HighlightGrid_Cell(this.UgDanhSach, oValidateCell, pair2.Value.Message);
                    }
                    if (flag2)
                    {
                        this.Highlight.HighlightGrid_Row(this.UgDanhSach, this.UgDanhSach.Rows[pair.Key], Properties.Resources.BaseModel);
                        flag = true;
                    }
                }
                return flag;
            }
            return false;
        }

        /// <summary>
        /// Returns the model's error list for the given procedure and report model unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<DataError> GenerateAndValidateXML(ThuTuc _thutuc, KetXuatBaoCao_Model model)
        {
            new System.Collections.Generic.List<DataError>();
            return this._model.GenerateAndValidateXML(_thutuc, model);
        }

        /// <summary>
        /// DoEvents first lets pending window messages run. The grid column settings are then
        /// loaded afresh on each call, and Highlight checks the row with type arguments T and TG
        /// passed through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool ValidateToRow<T, TG>(UltraGridRow row)
        {
            Application.DoEvents();
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, CauHinhCotGrid>> oDic = this.LoadCauHinhGrid();
            return this.Highlight.ValidateToRow<T, TG>(this.UgDanhSach, row, oDic);
        }
    }
}
