/*
 * Implements the data side of UcBase: binding data to UgDanhSach, saving, clearing, importing
 * Excel rows, copying through FCopyData, and deleting or inserting grid rows. Save commits pending
 * edits with UpdateGridData and stops when ValidateData returns true. Otherwise it calls SaveData
 * and, on success, empties _model.IdDelete and reloads. DeleteRowGrid fills _model.IdDelete with
 * the IDs of removed rows, so they stay queued until a successful Save clears them. Many members
 * are virtual hooks with empty or fixed bodies for subclasses to override.
 */
using JALRERO.Core595.BusinessFacade.Processor;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Mapping.HoSoThuTuc;
using JALRERO.Data.Core;
using JALRERO.Data.Validate;
using JALRERO.Frm.Actions;
using JALRERO.Frm.Common;
using JALRERO.Frm.Extensions;
using JALRERO.Frm.Models.View;
using JALRERO.Frm.Service;
using JALRERO.Frm.Utils;
using DataObject;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.IO;

namespace JALRERO.Frm
{
    public partial class UcBase : UserControl
    {
        #region "Common interface"
        /// <summary>
        /// ResetBindings(true) tells listeners that the schema may have changed before the grid is
        /// rebound to the same BindingSource. UIGrid.RefreshData then redraws the grid.
        /// </summary>
        public virtual void BindingData(Object data)
        {
            BindingSource.DataSource = data;
            BindingSource.ResetBindings(true);
            UgDanhSach.SetDataBinding(BindingSource, "");
            UIGrid.RefreshData(UgDanhSach, false);
        }
        public virtual void LoadInfo()
        {
        }
        public virtual void RefreshInfo()
        {
        }
        public virtual void SetInfo()
        {
        }
        protected virtual void LoadData()
        {
        }
        public virtual void FileMau()
        {
        }
        /// <summary>
        /// A true result means the data failed validation and Save stops. The base returns false,
        /// so Save goes ahead.
        /// </summary>
        public virtual bool ValidateData()
        {
            return false;
        }
        public virtual bool Save()
        {
            // Commits any cell still in edit mode into the bound data before validation reads it.
            UpdateGridData();
            if (ValidateData())
            {
                return false;
            }
            var retSaveData = SaveData();
            // IdDelete is cleared only after SaveData succeeds, so on failure the queued deletions
            // remain for the next attempt. LoadData then reloads the grid.
            if (retSaveData) _model.IdDelete.Clear();
            if (retSaveData) LoadData();
            return retSaveData;
        }
        public virtual bool SaveData()
        {
            return true;
        }
        /// <summary>
        /// Hàm xóa tất cả dữ liệu
        /// </summary>
        /// <returns></returns>
        public virtual bool DeleteAll()
        {
            // Returns false when there is no grid or the user declines. Returns true without
            // asking when BindingSource is already empty.
            if (UgDanhSach == null) return false;
            if (BindingSource.Count == 0) return true;
            if (ZMessageNotify.YesNoQuestion("Bạn có chắc chắn muốn xóa tất cả không?", MsgDialogTitle.WarningI) == DialogResult.Yes)
            {
                BindingSource.Clear();
                LoadData();
                return true;
            }
            return false;
        }
        #endregion
        #region "Common function"
        public virtual void NapDuLIeuClick(int startIndexRow)
        {
            try
            {
                // FReadExcel receives the first data row index. Its table and its AddNew choice
                // are used only when it closes with OK. Any exception is shown in a message box,
                // not rethrown.
                using (var script_insert = new FReadExcel(startIndexRow))
                if (script_insert.ShowDialog() == DialogResult.OK)
                {
                    NapDuLIeu(script_insert.dt, script_insert.AddNew);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        /// <summary>
        /// Copies a DataTable into the grid by matching each table column name with a cell key;
        /// unmatched columns are skipped and values are written as strings. There are three paths.
        /// With whole columns selected and no rows selected, table rows overwrite grid rows in TT
        /// order. Otherwise, unless add_new is set, existing rows are overwritten and surplus grid
        /// rows deleted. Table rows left over are appended with InsertRowGrid.
        /// </summary>
        protected virtual void NapDuLIeu(DataTable dataTable, bool add_new)
        {
            int i = 0;
            // Counts the values that were rounded, and numbers the tooltips.
            int SoBGNgan = 0;
            if (UIGrid.Current(UgDanhSach) != null && UgDanhSach.Selected.Rows.Count <= 0 && UgDanhSach.Selected.Columns.Count > 0)
            {
                IList<Infragistics.Win.UltraWinGrid.UltraGridRow> selectedRows = UIGrid.Current(UgDanhSach).Grid.Rows;
                // Rows are ordered by TT, which must hold an int for this cast. They are all rows
                // of the grid returned by UIGrid.Current, and grid rows past the table's length
                // are left untouched.
                var lstRows = selectedRows.OrderBy(x => (int)x.Cells["TT"].Value).ToList();
                lstRows.ForEach(row =>
                {
                    // Once the table runs out, the remaining rows are skipped. This return ends
                    // only the current lambda call.
                    if (i >= dataTable.Rows.Count)
                        return;

                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        if (row.Cells.Exists(dataTable.Columns[j].ColumnName))
                        {
                            UltraGridCell cell = row.Cells[dataTable.Columns[j].ColumnName];
                            string value = dataTable.Rows[i].ItemArray[j].ToString();
                            // For double columns, an empty value becomes 0 and other values are
                            // rounded to 3 decimals with Math.Round's default to-even rule. So
                            // 1.23456 becomes 1.235 and 1.2345 becomes 1.234. Each change shows a
                            // numbered tooltip naming the row's TT and the column.
                            if (cell.Column.DataType == typeof(double))
                            {
                                if (string.IsNullOrEmpty(value))
                                {
                                    value = "0";
                                }
                                decimal curValue = value.ToDecimal(0);
                                decimal valueRound = Math.Round(curValue, 3);
                                if (curValue != valueRound)
                                {
                                    SoBGNgan++;
                                    UltraWinToolTipProcessor.SetUltraToolTip(this, new UltraToolTipInfo
                                    {
                                        ToolTipTitle = $"Báo giảm số {SoBGNgan}",
                                        ToolTipText = $"Hệ thống đã làm tròn STT [{row.Cells["TT"].Value}] :\n {cell.Column.Key} : {curValue} thành {valueRound} \nBạn có thể nhập tối đa 3 số sau dấu \",\""
                                    }
                                    );
                                    value = valueRound.ToString();
                                }
                            }
                            row.Cells[dataTable.Columns[j].ColumnName].Value = value;
                        }

                    }
                    i++;
                });
            }
            else
            {
                // Skipped when add_new is true, so every table row is appended after the existing
                // grid rows.
                if (UIGrid.Current(UgDanhSach).Rows.Count > 0 && add_new == false)
                {
                    // i advances only when a row is overwritten, because deleting row i moves the
                    // next row into index i. Example: 5 grid rows and 3 table rows overwrite rows
                    // 0 to 2, then delete index 3 twice, leaving 3 rows.
                    for (; i < UIGrid.Current(UgDanhSach).Rows.Count; )
                    {
                        if (i >= dataTable.Rows.Count)
                        {
                            UIGrid.DeleteRowAt_RefreshSession(UgDanhSach, i);
                        }
                        else
                        {
                            for (int j = 0; j < dataTable.Columns.Count; j++)
                            {
                                if (UIGrid.Current(UgDanhSach).Rows[i].Cells.Exists(dataTable.Columns[j].ColumnName))
                                {
                                    UltraGridCell cell = UIGrid.Current(UgDanhSach).Rows[i].Cells[dataTable.Columns[j].ColumnName];
                                    string value = dataTable.Rows[i].ItemArray[j].ToString();
                                    if (cell.Column.DataType == typeof(double))
                                    {
                                        if (string.IsNullOrEmpty(value))
                                        {
                                            value = "0";
                                        }
                                        decimal curValue = value.ToDecimal(0);
                                        decimal valueRound = Math.Round(curValue, 3);
                                        if (curValue != valueRound)
                                        {
                                            SoBGNgan++;
                                            UltraWinToolTipProcessor.SetUltraToolTip(this, new UltraToolTipInfo
                                            {
                                                ToolTipTitle = $"Báo giảm số {SoBGNgan}",
                                                ToolTipText = $"Hệ thống đã làm tròn STT [{UIGrid.Current(UgDanhSach).Rows[i].Cells["TT"].Value}] :\n {cell.Column.Key} : {curValue} thành {valueRound} \nBạn có thể nhập tối đa 3 số sau dấu \",\""
                                            }
                                                    );
                                            value = valueRound.ToString();
                                        }
                                    }
                                    UIGrid.Current(UgDanhSach).Rows[i].Cells[dataTable.Columns[j].ColumnName].Value = value;
                                }

                            }
                            i++;
                        }
                    }
                }
                // Appends one grid row per table row not yet used. Example: 2 grid rows and 4
                // table rows overwrite 2 rows and insert 2; with add_new, all 4 are inserted.
                while (i < dataTable.Rows.Count)
                {
                    UltraGridRow row = InsertRowGrid();
                    // When InsertRowGrid returns null, i is still incremented, so that table row
                    // is dropped.
                    if (row != null)
                    {
                        for (int j = 0; j < dataTable.Columns.Count; j++)
                        {
                            if (row.Cells.Exists(dataTable.Columns[j].ColumnName))
                            {
                                UltraGridCell cell = row.Cells[dataTable.Columns[j].ColumnName];
                                string value = dataTable.Rows[i].ItemArray[j].ToString();
                                if (cell.Column.DataType == typeof(double))
                                {
                                    if (string.IsNullOrEmpty(value))
                                    {
                                        value = "0";
                                    }
                                    decimal curValue = value.ToDecimal(0);
                                    decimal valueRound = Math.Round(curValue, 3);
                                    if (curValue != valueRound)
                                    {
                                        SoBGNgan++;
                                        UltraWinToolTipProcessor.SetUltraToolTip(this, new UltraToolTipInfo
                                        {
                                            ToolTipTitle = $"Báo giảm số {SoBGNgan}",
                                            ToolTipText = $"Hệ thống đã làm tròn STT [{row.Cells["TT"].Value}] :\n {cell.Column.Key} : {curValue} thành {valueRound} \nBạn có thể nhập tối đa 3 số sau dấu \",\""
                                        }
                                                );
                                        value = valueRound.ToString();
                                    }
                                }
                                row.Cells[dataTable.Columns[j].ColumnName].Value = value;
                            }
                        }
                    }

                    i++;
                }
            }
        }
        public virtual void CopyDataClick()
        {
            FCopyData f;
            // Chooses a branch by the runtime type of _model. Each listed type opens FCopyData
            // with its tkDotKeKhai and, on OK, passes the chosen IdDotKeKhai and AddNew to
            // CopyData. Any other model type does nothing.
            switch (_model)
            {
                case XmlD03ThuTucHoSoModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case XmlD09ThuTucHoSoModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case XmlD13ThuTucHoSoModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case XmlC12_HDNDModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case XmlC40_HDNDModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case XmlC130_HDNDModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case array5_tsModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                case PbInfoModel model:
                    f = new FCopyData(model.tkDotKeKhai);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CopyData(f.IdDotKeKhai, f.AddNew);
                    }
                    break;
                default:
                    break;
            }
        }
        public string ExportExcel(string s)
        {
            return _model.ExportToExcel(s);
        }
        /// <summary>
        /// Hook for subclasses; the base does nothing with the request.
        /// </summary>
        protected virtual void CopyData(string id_dot_ke_khai, bool add_new)
        {

        }
        public virtual void ExportToGrid()
        {

        }
        #endregion
        #region "Utils"
        /// <summary>
        /// Thêm validate chung
        /// </summary>
        /// <param name="nameColumn"></param>
        /// <param name="typeValidate"></param>
        protected void Add_Validate(string nameColumn, InputType typeValidate)
        {
            // The dictionary is created on first use. The first type registered for a column is
            // kept, and later calls for the same column are ignored.
            if (InputValidate == null)
                InputValidate = new Dictionary<string, InputType>();
            if (InputValidate.ContainsKey(nameColumn))
                return;
            InputValidate.Add(nameColumn, typeValidate);
        }
        /// <summary>
        /// Hàm xóa hàng
        /// </summary>
        /// <param name="nameColumnId"></param>
        public void DeleteRowGrid(string nameColumnId = "ID")
        {
            // i tracks the lowest index among the deleted rows, so focus can return there
            // afterwards.
            int i = -1;
            string nameColumn = "";
            if (UgDanhSach.Selected.Rows.Count > 0)
            {
                // Each selected row's ID is added to _model.IdDelete when it is non-empty and not
                // already queued, before the rows are removed. The false argument deletes without
                // the grid's own prompt.
                foreach (UltraGridRow row in UgDanhSach.Selected.Rows)
                {
                    string _Id = row.Cells[nameColumnId].Value == null ? "" : row.Cells[nameColumnId].Value.ToString();
                    if (!string.IsNullOrEmpty(_Id) && !_model.IdDelete.Contains(_Id))
                        _model.IdDelete.Add(_Id);
                    if (i > row.Index || i == -1)
                        i = row.Index;
                }
                UgDanhSach.DeleteSelectedRows(false);
            }
            else if (UgDanhSach.ActiveRow != null)
            {
                UltraGridCell cellId = UgDanhSach.Rows[UgDanhSach.ActiveRow.Index].Cells[nameColumnId];
                string _Id = cellId.Value == null ? "" : cellId.Value.ToString();
                i = UgDanhSach.ActiveRow.Index;
                if (!string.IsNullOrEmpty(_Id) && !_model.IdDelete.Contains(_Id))
                    _model.IdDelete.Add(_Id);
                if (UgDanhSach.ActiveCell != null)
                    nameColumn = UgDanhSach.ActiveCell.Column.Key;
                UgDanhSach.Rows[UgDanhSach.ActiveRow.Index].Delete(false);
            }
            else if (UgDanhSach.ActiveCell != null)
            {
                UltraGridCell cellId = UgDanhSach.ActiveCell.Row.Cells[nameColumnId];
                string _selectedId = cellId.Value == null ? "" : cellId.Value.ToString();
                i = UgDanhSach.ActiveCell.Row.Index;
                if (!string.IsNullOrEmpty(_selectedId) && !_model.IdDelete.Contains(_selectedId))
                    _model.IdDelete.Add(_selectedId);
                nameColumn = UgDanhSach.ActiveCell.Column.Key;
                UgDanhSach.Rows[UgDanhSach.ActiveCell.Row.Index].Delete(false);
            }
            else
            {
                ZMessageNotify.OkWarning("Chưa có bản ghi nào để xóa ?", MsgDialogTitle.NotifyI);
            }
            // Focus moves to the headerCaptionFirst column of the row now at the lowest deleted
            // index. Example: deleting selected rows 4, 2 and 7 sets i to 2, so focus lands on the
            // row that was at index 3. Nothing moves when headerCaptionFirst is empty.
            if (i >= 0 && UgDanhSach.Rows.Count >= i && !string.IsNullOrEmpty(headerCaptionFirst))
            {
                nameColumn = headerCaptionFirst;
                UIGrid.ChiToiDong(UgDanhSach, i, UgDanhSach.DisplayLayout.Bands[0].Columns[nameColumn].Index);
            }
        }
        /// <summary>
        /// thêm hàng trong grid
        /// </summary>
        public UltraGridRow InsertRowGrid()
        {
            // The new row is focused at the headerCaptionFirst column, which
            // UcBase_InitializeLayout sets. A null row from AddNew is returned unchanged.
            UltraGridRow row = UgDanhSach.DisplayLayout.Bands[0].AddNew();
            if (row != null)
                UIGrid.ChiToiDong(UgDanhSach, row.Index, UgDanhSach.DisplayLayout.Bands[0].Columns[headerCaptionFirst].Index);
            return row;
        }
        /// <summary>
        /// Cập nhật dữ liệu đang nhập trên lưới trước khi lưu
        /// </summary>
        private void UpdateGridData()
        {
            if (UgDanhSach == null) return;
            // UpdateData pushes pending edits to the bound source. BeginUpdate and EndUpdate
            // suspend painting until the refresh is done.
            UgDanhSach.BeginUpdate();
            UgDanhSach.UpdateData();
            UgDanhSach.Refresh();
            UgDanhSach.EndUpdate();
        }
        #endregion
        #region "Events Object"
        void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            try
            {
                // A TT column left empty is filled with the row's 1-based position, so a row
                // inserted at index 4 gets TT 5; an existing TT value is kept. The AfterRowInsert
                // hook runs after the numbering, and errors are shown instead of rethrown.
                if (e.Row.Band.Columns.Exists("TT"))
                {
                    if (e.Row.Cells["TT"].Value == null || string.IsNullOrEmpty(e.Row.Cells["TT"].Value.ToString()))
                        e.Row.Cells["TT"].Value = e.Row.Index + 1;
                }
                AfterRowInsert(sender, e);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        public virtual void AfterRowInsert(object sender, RowEventArgs e)
        { }
        public virtual string GetTeamplate()
        {
            return "";
        }
        /// <summary>
        /// Builds column settings keyed by column key. When GetTeamplate names an existing file,
        /// entries read from it are kept only if their KeyCot matches a band 0 column; they are
        /// ordered by ViTriCot and the first entry per key wins. Otherwise each band 0 column gets
        /// a default entry whose KeyCot and TenCot are both its key.
        /// </summary>
        private Dictionary<string, CauHinhCotGrid> GetConfigCot()
        {
            var baseCfg = new
            {
                lstCauHinhCotGrids = new Dictionary<string, CauHinhCotGrid>(),
            };

            string filePathConfig = GetTeamplate();
            if (File.Exists(filePathConfig))
            {
                var a = GenerateXML.ReadFile<CauHinhCotGrid>(filePathConfig);
                var lstCurentColumns = UgDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().ToList();
                if (a.All(x => lstCurentColumns.Any(s => s.Key == x.KeyCot)))
                {
                    int i = baseCfg.lstCauHinhCotGrids.Count;
                    foreach (var lstCauHinhCotGrid in baseCfg.lstCauHinhCotGrids)
                    {
                        lstCauHinhCotGrid.Value.ViTriCot = i++;
                    }
                }
                var lstAdd = a.Where(s => lstCurentColumns.Any(t => s.KeyCot == t.Key)).Select(x => x).OrderBy(s => s.ViTriCot).ToList();
                foreach (var x in lstAdd)
                {
                    if (!baseCfg.lstCauHinhCotGrids.ContainsKey(x.KeyCot))
                        baseCfg.lstCauHinhCotGrids.Add(x.KeyCot, x);
                }
            }
            else
            {
                foreach (UltraGridColumn c in UgDanhSach.DisplayLayout.Bands[0].Columns)
                {
                    CauHinhCotGrid cot = new CauHinhCotGrid();
                    cot.KeyCot = c.Key;
                    cot.TenCot = c.Key;
                    baseCfg.lstCauHinhCotGrids.Add(cot.KeyCot, cot);
                }

            }
            return baseCfg.lstCauHinhCotGrids;
        }
        #endregion
    }
}
