/*
 * Extension methods that set up and drive Infragistics UltraGrid lists. FixGrid sets general
 * behaviour, and FixGridInTeamplate sets per-column captions, widths, order and pinning from a
 * CauHinhCotGrid dictionary. The rest cover Excel export, lookups that return null for missing
 * bands or columns, and moving the active row with scrolling. FixGridInTeamplate returns in
 * headerCaptionFirst the key of the first editable visible column; DeleteRowGrid later uses it to
 * put the focus back through ChiToiDong after removing rows. Deleted ids are gathered per band
 * index in a Dictionary<int, List<T>> through AddDictoryDelete. The only static state touched is
 * the library's shared resource customizer, set again on every FixGrid call.
 */
using JALRERO.Frm.Utils.Resources;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
using Message = JALRERO.Frm.Utils.Resources.Message;
using customizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;

namespace JALRERO.Frm.Utils
{
    public static class UIGrid
    {
        /// <summary>
        /// Hien thi checkbox trên Header
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="keyColum"></param>
        public static void ConfigCheckColumHeader(this UltraGrid ultraGrid, string keyColum = "Check")
        {
            // Only band 0 is examined. With RowsCollection synchronization, the header box checks
            // or clears the column in every row of the collection and follows their values.
            if (ultraGrid.DisplayLayout.Bands[0].Columns.Exists(keyColum))
            {
                var chkHeader = ultraGrid.DisplayLayout.Bands[0].Columns[keyColum].Header;
                chkHeader.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                chkHeader.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                chkHeader.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
            }
        }

        #region ExportExcel
        /// <summary>
        /// Xuất ra file excel
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="name"></param>
        /// <param name="workbookFormat"></param>
        /// <returns>
        /// File path
        /// </returns>
        public static string ExportDataToExcel(this UltraGrid ultraGrid, string name = "", WorkbookFormat workbookFormat = WorkbookFormat.Excel97To2003)
        {
            // Returns the chosen path after a successful export, or an empty string when the user
            // cancels or an error was shown in a message box. The suggested name is name, an
            // underscore and today's date as day_month_year, so an empty name gives a file name
            // starting with the underscore. The workbook format comes from the parameter, whatever
            // filter the user picks.
            try
            {
                string fileName = null;
                SaveFileDialog save = new SaveFileDialog();
                save.RestoreDirectory = true;
                save.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                save.Title = Message.Export.EXPORT_TITLE;
                save.FileName = string.Format(Message.Export.TENTAPTIN, name, DateTime.Now.ToString("dd_MM_yyyy"));
                save.Filter = Message.Export.FILTER;
                if (save.ShowDialog() == DialogResult.Cancel)
                {
                    return string.Empty;
                }

                // A new exporter is made on each call, so the cell handler is attached once per
                // export and does not pile up.
                UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
                excelExporter.CellExported += new CellExportedEventHandler(UltraGridExcelExporter_CellExported);

                fileName = save.FileName;

                excelExporter.Export(ultraGrid, save.FileName, workbookFormat);
                ZMessageNotify.OkInformation(Message.Export.CAPQUYENTHAOTAC, Message.Common.THONGBAO);

                return fileName;
            }
            catch (Exception e)
            {
                ShowLogWinForm.ShowException_MessageBox(e);
            }
            return string.Empty;
        }
        /// <summary>
        /// Sự kiện export ra excell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UltraGridExcelExporter_CellExported(object sender, CellExportedEventArgs e)
        {
            try
            {
                // Rewrites every exported cell whose text is TRUE or FALSE in any case: true
                // becomes "1" and false an empty cell, so checkbox columns show 1 or nothing in
                // the sheet. Other values stay as exported, and an error is shown in a message box
                // for that cell only.
                var cell = e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex];
                if (cell.Value != null)
                {
                    if (cell.Value.ToString().ToUpper() == "TRUE")
                        cell.Value = "1";
                    else
                    if (cell.Value.ToString().ToUpper() == "FALSE")
                        cell.Value = string.Empty;
                }
            }
            catch (Exception e1)
            {
                ShowLogWinForm.ShowException_MessageBox(e1);
            }
        }
        #endregion

        /// <summary>
        /// Fix các thông số của grid để chỉ đọc mà k thể sửa được
        /// sinh ra một số hàm default dùng cho grid
        /// </summary>
        /// <param name="ultGrid"></param>
        /// <param name="themDongMoi"></param>
        public static void FixGrid(this UltraGrid ultGrid, bool themDongMoi = true, bool hienStt = false)
        {
            // Re-registers the key action strings on the library's shared customizer on each call,
            // which affects every grid in the process. Edits are committed when the row changes or
            // the grid loses focus.
            CustomizeResourceStrings();

            ultGrid.UpdateMode = UpdateMode.OnRowChangeOrLostFocus;
            ultGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            ultGrid.DisplayLayout.Override.RowSelectorAppearance.ForeColor = System.Drawing.Color.Black;
            ultGrid.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            // Error info is shown on rows and cells, with red cell text and a red row selector.
            ultGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ultGrid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = System.Drawing.Color.Red;
            ultGrid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = System.Drawing.Color.Transparent;
            ultGrid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = System.Drawing.Color.Red;

            ultGrid.DisplayLayout.UseFixedHeaders = true;
            ultGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultGrid.DisplayLayout.MaxRowScrollRegions = 1;
            ultGrid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            // With themDongMoi, the add row is fixed at the top with a prompt, rows can be edited
            // and deleted, and row selectors show the visible index. Otherwise new rows are merely
            // allowed, and delete and update keep their current settings.
            if (themDongMoi)
            {
                ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                ultGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                ultGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                ultGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
                ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                ultGrid.DisplayLayout.Override.TemplateAddRowPrompt = Message.Common.CLICK_THEM_MOI;
                ultGrid.DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.TemplateAddRow;
            }
            else
                ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;

            // hienStt only turns on row filtering.
            if (hienStt)
            {
                ultGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Fix bởi biến mới
        /// </summary>
        /// <param name="UgDanhSach"></param>
        /// <param name="lstCauHinhCotGrids"></param>
        public static void FixGridInTeamplate(
            this UltraGrid UgDanhSach,
            Dictionary<string, CauHinhCotGrid> lstCauHinhCotGrids/*Cau hinh tat ca cac cot trong file excell*/,
            out string headerCaptionFirst, bool indexColumn = true,
            int bandIndex = 0)
        {
            // Applies the column configuration to band bandIndex. Steps run in order: filter and
            // sort the configuration, give positions to unplaced columns, add missing unbound
            // columns, style each column, optionally renumber captions, then pin columns. Columns
            // with no configuration entry are hidden. headerCaptionFirst stays empty when the
            // method returns early.
            headerCaptionFirst = "";
            // Returns when bands exist but bandIndex is past the last one.
            if (UgDanhSach.DisplayLayout.Bands.Count > 0 && UgDanhSach.DisplayLayout.Bands.Count <= bandIndex) return;
            var chitiet = UgDanhSach.DisplayLayout.Bands[bandIndex];
            Dictionary<int, int> TotvaPhu = new Dictionary<int, int>();
            Dictionary<int, int> OrderColumn = new Dictionary<int, int>();

            var listCacCotTrongGridThucTe = chitiet.Columns.Cast<UltraGridColumn>().ToList();
            // An empty configuration leaves the grid untouched.
            if (lstCauHinhCotGrids.Count() <= 0) return;
            // Keeps only entries whose KeyCot names a real column, ordered by ViTriCot. Later
            // lookups use the dictionary key, which must equal the column key for the entry to
            // apply.
            lstCauHinhCotGrids = lstCauHinhCotGrids.Where(x => listCacCotTrongGridThucTe.Any(c => c.Key == x.Value.KeyCot))
                                                   .OrderBy(e => e.Value.ViTriCot).ToDictionary(c => c.Key, c => c.Value);

            // vitriMax is the highest configured position, or 0 when none is positive. Example:
            // positions 3, 5, -1, -1 for visible columns give vitriMax 5, and the loop below turns
            // the two -1 entries into 6 and 7 in dictionary order. Hidden entries keep -1.
            int vitriMax = lstCauHinhCotGrids.Count(c => c.Value.ViTriCot > 0) > 0
                                  ? lstCauHinhCotGrids.Max(c => c.Value.ViTriCot)
                                  : 0;
            //  Định vị trí lại cho các cột ko có vị trí trong file mới nhất
            foreach (var c in lstCauHinhCotGrids.Where(x => x.Value.ViTriCot == -1 && !x.Value.AnCot && x.Value.ViTriCot <= vitriMax))
            {
                c.Value.ViTriCot = ++vitriMax;
            }

            //  Thêm các cột chưa tồn tại vào giao diện cũng tạo left bind sang ds
            foreach (var c in lstCauHinhCotGrids.Where(x => x.Value.AddColumnKey.IsNotNull()))
            {
                if (!chitiet.Columns.Exists(c.Value.AddColumnKey))
                    chitiet.Columns.Add(c.Value.AddColumnKey);
            }

            #region fix các cột liên quan tới properties trong grid
            int IndexColumn = 1;
            foreach (var column in chitiet.Columns)
            {
                try
                {
                    // Every column, configured or not, gets these header settings and sizes itself
                    // to fit all rows of the band.
                    column.Header.Appearance.BorderAlpha = Alpha.Default;
                    column.Header.Appearance.BackColor = Color.FromArgb(0, 122, 206);
                    column.Header.Appearance.BackColorAlpha = Alpha.Transparent;
                    column.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;

                    //Không tải được danh sách
                    if (lstCauHinhCotGrids.Count() <= 0)
                    {
                        column.Header.Fixed = true;
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        column.CellAppearance.BackColor = System.Drawing.Color.Transparent;
                        column.Hidden = true;
                        column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    }

                    // Columns without an entry are hidden and skip every later step, so they are
                    // never renumbered by caption or pinned.
                    if (!lstCauHinhCotGrids.ContainsKey(column.Key))
                    {
                        column.Hidden = true;
                        continue;
                    }
                    var cauhinhcot = lstCauHinhCotGrids[column.Key];

                    {
                        column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                        column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    }
                    var kiểudữliệu = column.DataType;
                    //  Fix cột STT
                    if (column.Key == ColumnResource.STT)
                    {
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        column.CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                        column.Header.Caption = ColumnResource.STT;
                        column.Header.ToolTipText = ColumnResource.STT;
                        column.Header.Fixed = true;
                        column.MinWidth = 1;
                        column.MaxWidth = 1;
                        column.Width = 1;
                        column.Header.VisiblePosition = 0;
                    }
                    //  Fix cột ID file sẽ ẩn đi k dùng nữa do đã fix file excell k cần đến cột này (cũng có thể dùng đến trong một vài trường hợp nào đó cần hiển thị để kiểm tra lỗi)
                    else if (column.Key == ColumnResource.ID)
                    {
                        column.Hidden = true;
                    }
                    else
                    {
                        // A column already hidden is left as it is, so AnCot false cannot show a
                        // column that was hidden before this call.
                        if (column.Hidden) continue;
                        {

                            column.Header.Caption = cauhinhcot.TenCot;
                            column.Header.ToolTipText = string.IsNullOrEmpty(cauhinhcot.TieuDeCot)
                                                            ? cauhinhcot.TenCot
                                                            : cauhinhcot.TieuDeCot;
                            column.CellActivation = cauhinhcot.ChiDoc
                                                        ? Infragistics.Win.UltraWinGrid.Activation.Disabled
                                                        : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                            // -1 in DoDaiNhoNhat, DoDai or DoDaiLonNhat means keep the grid's
                            // current value. ChiDoc above disables the cells rather than only
                            // blocking edits.
                            column.MinWidth = (cauhinhcot.DoDaiNhoNhat == -1) ? column.MinWidth : cauhinhcot.DoDaiNhoNhat;
                            column.Width = (cauhinhcot.DoDai == -1) ? column.Width : cauhinhcot.DoDai;
                            column.MaxWidth = cauhinhcot.DoDaiLonNhat == -1
                                                  ? column.MaxWidth
                                                  : cauhinhcot.DoDaiLonNhat;
                            column.Hidden = cauhinhcot.AnCot;
                            column.Tag = cauhinhcot.Tag;
                            column.Header.Tag = cauhinhcot.Tag;
                            column.MaxLength = cauhinhcot.Maxleng;
                            column.MaxValue = cauhinhcot.MaxValue;
                            UIGridColumn.SetColumnByCauHinhCotGrid(column, cauhinhcot);
                            if (kiểudữliệu == typeof(DateTime))
                            {
                                UIGridColumn.FixColumnDate(column);
                            }
                            if (cauhinhcot.ViTriCot != -1)
                            {
                                column.Header.VisiblePosition = cauhinhcot.ViTriCot;
                            }

                            // vitriii is the position used for the two maps below; for -1 it falls
                            // back to the header's current visible position.
                            int vitriii = cauhinhcot.ViTriCot == -1 ? column.Header.VisiblePosition : cauhinhcot.ViTriCot;

                            // TotvaPhu keeps the first editable, visible column for each position,
                            // and OrderColumn the first pinned column for each position. A second
                            // column with the same position is ignored in either map.
                            if (!TotvaPhu.Keys.ToList().Contains(vitriii) &&
                                !cauhinhcot.ChiDoc &&
                                !column.Hidden)
                                TotvaPhu.Add(vitriii, column.Index);
                            if (!OrderColumn.Keys.ToList().Contains(vitriii) &&
                                cauhinhcot.GhimCot)
                                OrderColumn.Add(vitriii, column.Index);
                        }
                    }
                }
                catch (Exception e)
                {
                    // An error in one column is logged, and the loop moves on to the next column.
                    Console.WriteLine(e);
                    LogFile.LogExceptionToFile(e, LogFileType.ALL);
                }
            }

            // Numbers the visible configured columns from 1 in position order and appends " - n"
            // to each caption. Text after the first " - " is dropped first, so a second call gives
            // "Name - 2" rather than "Name - 1 - 2". VisiblePosition is set to the same number,
            // leaving 0 for STT.
            if (indexColumn)
            {
                foreach (var c in
                    lstCauHinhCotGrids.Where(x => !x.Value.AnCot).OrderBy(x => x.Value.ViTriCot))
                {
                    if (UgDanhSach.DisplayLayout.Bands[bandIndex].Columns.Exists(c.Key))
                    {
                        var cot = UgDanhSach.DisplayLayout.Bands[bandIndex].Columns[c.Key];
                        var christ = cot.Header.Caption.Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries)[0];
                        var indx = IndexColumn++;
                        cot.Header.Caption = $"{christ} - {indx}";
                        cot.Header.VisiblePosition = indx;
                    }
                }
            }
            #endregion

            // Column index with the lowest position in TotvaPhu. When the map is empty,
            // FirstOrDefault gives 0, so headerCaptionFirst becomes the key of the band's first
            // column.
            var vitriphai = TotvaPhu.OrderBy(c => c.Key)
                                    .ToList()
                                    .Select(c => c.Value)
                                    .FirstOrDefault();

            if (UgDanhSach.DisplayLayout.Bands[bandIndex].Columns.Count > 0)
            {
                headerCaptionFirst =
                    UgDanhSach.DisplayLayout.Bands[bandIndex].Columns[vitriphai].Key;
            }

            // Pinned columns get fixed headers, from the highest position down.
            foreach (var i in OrderColumn.OrderByDescending(c => c.Key).ToList())
            {
                UgDanhSach.DisplayLayout.Bands[bandIndex].Columns[i.Value].Header.Fixed = true;
            }

        }
        /// <summary>
        /// Check trong grid
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="indexBan"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static UltraGridColumn CheckUltraGridColumn(this UltraGrid ultraGrid, int indexBan, string columnName)
        {
            UltraGridBand band;
            // Returns null for a negative or missing band index or a missing column, so callers
            // test the result instead of catching an exception.
            if (indexBan < 0)
                return null;
            if (ultraGrid.DisplayLayout.Bands.Count <= indexBan)
                return null;

            band = ultraGrid.DisplayLayout.Bands[indexBan];
            if (band.Columns.Exists(columnName))
                return band.Columns[columnName];
            return null;
        }
        /// <summary>
        /// Check trong row
        /// </summary>
        /// <param name="ultraGridRow"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static UltraGridCell CheckUltraGridColumn(this UltraGridRow ultraGridRow, string columnName)
        {
            // Looks in the row's own band, so a child row is checked against its child band's
            // columns.
            if (ultraGridRow.Band.Columns.Exists(columnName))
                return ultraGridRow.Cells[columnName];

            return null;
        }
        /// <summary>
        /// Bien danh sach sang value in grid
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ultraGridBand"></param>
        /// <param name="columnName"></param>
        /// <param name="lstObject"></param>
        public static void GetValuesList<T>(
            this UltraGridBand ultraGridBand,
            string columnName,
            List<T> lstObject,
            string nameValue = "",
            string nameText = "")
        {
            // Binds to the column a value list built from lstObject, with nameValue and nameText
            // as the member names. A missing column is skipped silently.
            if (ultraGridBand.Columns.Exists(columnName))
            {
                ultraGridBand.Columns[columnName].ValueList =
                    UIValueList.CreateValueList(lstObject, nameValue, nameText);
            }
        }
        /// <summary>
        /// Bien enum sang value in grid
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="ultraGridBand"></param>
        /// <param name="columnName"></param>
        public static void GetValuesListEnum<TEnum>(
            this UltraGridBand ultraGridBand,
            string columnName)
        {
            // Same as GetValuesList, but the list comes from the enum's members through
            // UIValueList.
            if (ultraGridBand.Columns.Exists(columnName))
            {
                ultraGridBand.Columns[columnName].ValueList =
                    UIValueList.GetValueListEnum<TEnum>(loai: 0);
            }
        }
        /// <summary>
        /// Check Row
        /// </summary>
        /// <param name="row"></param>
        /// <param name="listCheck"></param>
        /// <returns></returns>
        public static bool CheckRow(this UltraGridRow row, params string[] listCheck)
        {
            // True only when every name is non-empty by StringUtil.IsNull and names a column of
            // the row's band. Passing no names gives true.
            bool activation = true;

            string[] lstCheck = listCheck;
            string cot;
            for (int i = 0; i < lstCheck.Length; i++)
            {
                cot = lstCheck[i];
                if (StringUtil.IsNull(cot))
                    return false;
                if (row.CheckUltraGridColumn(cot) == null)
                    return false;
            }
            return activation;
        }
        /// <summary>
        /// Lấy text bằng value
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnNameValue"></param>
        /// <param name="columnNameText"></param>
        public static void GetTextToComboRow(this UltraGridRow row, string columnNameValue, string columnNameText)
        {
            // Copies the displayed text of the value column, such as the item a value list shows
            // for the stored value, into the text column. Nothing changes when either column is
            // missing, the value is null or empty, or its text is empty.
            if (!row.CheckRow(columnNameValue, columnNameText))
                return;
            var ucVatTu = row.Cells[columnNameValue];
            var ucEditText = row.Cells[columnNameText];
            if (ucVatTu == null || ucVatTu.Value == null)
                return;
            var valueVatTu = ucVatTu.Value;
            if (valueVatTu != null && valueVatTu.ToString().IsNotNull())
            {
                if (ucVatTu.Text.IsNotNull())
                    ucEditText.Value = ucVatTu.Text;
            }
        }
        /// <summary>
        /// Edit đơn thuốc
        /// </summary>
        /// <param name="row"></param>
        /// <param name="listCheck"></param>
        public static void EnableToRow(this UltraGridRow row, params string[] listCheck)
        {
            // Makes each listed cell editable only when every earlier listed cell of the row has a
            // value. The first existing cell is never changed, and names with no column are
            // skipped. Example: A has a value and B is empty, so B becomes editable and C gets
            // NoEdit because B is empty.
            Dictionary<int, UltraGridCell> lDicIdexCell = new Dictionary<int, UltraGridCell>();
            UltraGridCell uc;
            string colName;
            bool activation;
            for (int i = 0; i < listCheck.Length; i++)
            {
                colName = listCheck[i];
                uc = row.CheckUltraGridColumn(colName);
                if (!colName.IsNotNull() || uc == null)
                    continue;

                // Indexes are added in rising order, so the max-key test holds for every later
                // cell. In effect it only excludes the first one.
                if (lDicIdexCell.Keys.Count > 0 && lDicIdexCell.Keys.Max() < i)
                {
                    activation = true;
                    foreach (var item in lDicIdexCell)
                    {
                        if (item.Value.CheckValueCell())
                            continue;
                        activation = false;
                    }

                    uc.Activation =
                        activation ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit : Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    // Pumps window messages after each change, so the grid repaints while the list
                    // is walked.
                    Application.DoEvents();
                }

                if (lDicIdexCell.ContainsKey(i))
                    continue;
                lDicIdexCell.Add(i, uc);
            }
        }
        /// <summary>
        /// Reload Lại dữ liệu trên grid
        /// </summary>
        public static void RefreshData(this UltraGrid ultraGrid, bool dataBind = false)
        {
            // Commits pending cell edits to the data source, then repaints. DataBind, which
            // rebinds the grid to its data source, runs only when dataBind is true.
            ultraGrid.UpdateData();
            ultraGrid.Update();
            ultraGrid.Refresh();

            if (!dataBind)
                return;
            {
                ultraGrid.DataBind();
            }
        }

        private static void CustomizeResourceStrings()
        {
            // Each key action string is set to its own name in the library's shared customizer, so
            // every grid sees these texts from the first FixGrid call on.
            customizer.SetCustomizedString(ActionResource.FIRST_CELL, ActionResource.FIRST_CELL);
            customizer.SetCustomizedString(ActionResource.PERFORM_EDIT, ActionResource.PERFORM_EDIT);
            customizer.SetCustomizedString(ActionResource.LAST_CELL, ActionResource.LAST_CELL);
            customizer.SetCustomizedString(ActionResource.NEXT_CELL, ActionResource.NEXT_CELL);
            customizer.SetCustomizedString(ActionResource.NEXT_CELL_BY_TAB, ActionResource.NEXT_CELL_BY_TAB);
            customizer.SetCustomizedString(ActionResource.NEXT_CELL_WITHIN_ROW, ActionResource.NEXT_CELL_WITHIN_ROW);
            customizer.SetCustomizedString(ActionResource.NEXT_COL, ActionResource.NEXT_COL);
            customizer.SetCustomizedString(ActionResource.NEXT_COLPAGE, ActionResource.NEXT_COLPAGE);
            customizer.SetCustomizedString(ActionResource.NEXT_ROW, ActionResource.NEXT_ROW);
            customizer.SetCustomizedString(ActionResource.NEXTCELL, ActionResource.NEXTCELL);
            customizer.SetCustomizedString(ActionResource.NEXTCELL_BY_TAB, ActionResource.NEXTCELL_BY_TAB);
            customizer.SetCustomizedString(ActionResource.NEXTCELL_WITHIN_ROW, ActionResource.NEXTCELL_WITHIN_ROW);
            customizer.SetCustomizedString(ActionResource.NEXTROW, ActionResource.NEXTROW);
            customizer.SetCustomizedString(ActionResource.NEXTROWPAGE, ActionResource.NEXTROWPAGE);
            customizer.SetCustomizedString(ActionResource.PREVCOLPAGE, ActionResource.PREVCOLPAGE);
            customizer.SetCustomizedString(ActionResource.PREVROWPAGE, ActionResource.PREVROWPAGE);
            customizer.SetCustomizedString(ActionResource.PREVCELL, ActionResource.PREVCELL);
            customizer.SetCustomizedString(ActionResource.PREV_CELL, ActionResource.PREV_CELL);
            customizer.SetCustomizedString(ActionResource.PREVCELL_BY_TAB, ActionResource.PREVCELL_BY_TAB);
        }
        /// <summary>
        /// Hỏi xác nhận trước khi xóa dòng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UltraGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own prompt and asks with the number of rows instead. No cancels
            // the whole deletion.
            e.DisplayPromptMsg = false;
            DialogResult result = ZMessageNotify.YesNoQuestion("Bạn có chắc muốn xóa " + e.Rows.Length + " dòng đã chọn không?", "Xác nhận xóa");
            if (DialogResult.No == result)
                e.Cancel = true;
        }
        /// <summary>
        /// Xóa dòng và lưu lại ID đã xóa
        /// </summary>
        /// <param name="ugDanhSach"></param>
        /// <param name="idDelete"></param>
        /// <param name="headerCaptionFirst"></param>
        /// <param name="nameColumnId"></param>
        public static void DeleteRowGrid<T>(
            this UltraGrid ugDanhSach,
            Dictionary<int, List<T>> idDelete,
            string headerCaptionFirst,
            string nameColumnId = "ID")
        {
            // Deletes the selected rows, otherwise the active row, otherwise the active cell's
            // row, with no grid prompt. Each non-null id from nameColumnId is recorded under its
            // band index. The id value is unboxed to T, so its type must match T exactly or an
            // InvalidCastException is thrown. With nothing chosen, a warning is shown.
            int dongcansau = -1;
            string cotcansau = "";
            if (ugDanhSach.Selected.Rows.Count > 0)
            {
                foreach (var item in ugDanhSach.Selected.Rows)
                {
                    if (item.Cells[nameColumnId].Value != null)
                        idDelete.AddDictoryDelete((T)item.Cells[nameColumnId].Value, item.Band.Index);
                    // Keeps the smallest index among the selected rows as the row to return to
                    // once they are gone.
                    if (dongcansau > item.Index || dongcansau == -1)
                        dongcansau = item.Index;
                }
                ugDanhSach.DeleteSelectedRows(false);
            }
            else if (ugDanhSach.ActiveRow != null)
            {
                // Only band 0 rows record their id and return position, but the active row is
                // deleted whatever its band.
                if (ugDanhSach.ActiveRow.Band.Index == 0)
                {
                    dongcansau = ugDanhSach.ActiveRow.Index;
                    if (ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[nameColumnId].Value != null)
                        idDelete.AddDictoryDelete((T)ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[nameColumnId].Value, ugDanhSach.ActiveRow.Band.Index);
                    if (ugDanhSach.ActiveCell != null)
                        cotcansau = ugDanhSach.ActiveCell.Column.Key;
                }
                ugDanhSach.ActiveRow.Delete(false);
            }
            else if (ugDanhSach.ActiveCell != null)
            {
                if (ugDanhSach.ActiveCell.Band.Index == 0)
                {
                    dongcansau = ugDanhSach.ActiveCell.Row.Index;
                    if (ugDanhSach.ActiveCell.Row.Cells[nameColumnId].Value != null)
                        idDelete.AddDictoryDelete((T)ugDanhSach.ActiveCell.Row.Cells[nameColumnId].Value, ugDanhSach.ActiveCell.Row.Band.Index);
                    cotcansau = ugDanhSach.ActiveCell.Column.Key;
                }
                ugDanhSach.ActiveCell.Row.Delete(false);
            }
            else
            {
                ZMessageNotify.OkWarning(Message.Common.SELECTROW, Message.Common.THONGBAO);
            }
            // After deletion, focus moves to the recorded index in the column keyed by
            // headerCaptionFirst, replacing any column noted above. ChiToiDong ignores an index
            // equal to the new row count, as happens when the last row was removed.
            if (dongcansau >= 0 && ugDanhSach.Rows.Count >= dongcansau && headerCaptionFirst.IsNotNull())
            {
                cotcansau = headerCaptionFirst;

                ugDanhSach.ChiToiDong(dongcansau, ugDanhSach.DisplayLayout.Bands[0].Columns[cotcansau].Index);
            }
        }
        /// <summary>
        /// Thêm danh sách ID đã xóa theo band
        /// </summary>
        /// <param name="idDelete"></param>
        /// <param name="lstGuids"></param>
        /// <param name="banindex"></param>
        public static void AddDictoryDelete<T>(this Dictionary<int, List<T>> idDelete, List<T> lstGuids, int banindex = 0)
        {
            // Merges the ids into the band's list without duplicates. For a new band the given
            // list itself is stored, so later changes to it show in the dictionary, and duplicates
            // already inside it stay.
            if (idDelete.ContainsKey(banindex))
            {
                foreach (T id in lstGuids)
                {
                    if (!idDelete[banindex].Contains(id))
                        idDelete[banindex].Add(id);
                }
            }
            else
                idDelete.Add(banindex, lstGuids);
        }
        /// <summary>
        /// Thêm một ID đã xóa theo band
        /// </summary>
        /// <param name="dictionaryID_Delete"></param>
        /// <param name="IdDelete_"></param>
        /// <param name="banindex"></param>
        public static void AddDictoryDelete<T>(this Dictionary<int, List<T>> dictionaryID_Delete, T IdDelete_, int banindex = 0)
        {
            // Adds the id when the band exists and lacks it, or creates the band's list holding
            // it. A duplicate id is ignored.
            if (dictionaryID_Delete.ContainsKey(banindex) && !dictionaryID_Delete[banindex].Contains(IdDelete_))
            {
                dictionaryID_Delete[banindex].Add(IdDelete_);
                return;
            }
            if (!dictionaryID_Delete.ContainsKey(banindex))
                dictionaryID_Delete.Add(banindex, new List<T> { IdDelete_ });
        }
        /// <summary>
        /// Chỉ lại dong (Về sau có vị trí cột)
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="dongthu"></param>
        /// <param name="cotthu"></param>
        /// <returns></returns>
        public static void ChiToiDong(this UltraGrid ultraGrid, int dongthu = 0, int cotthu = 0)
        {
            // Selects top-level row dongthu and, for cotthu above 0, activates that cell, then
            // scrolls the row towards the middle. An empty grid or an out-of-range index returns
            // without change; the column bound is the first row's cell count. With cotthu 0 the
            // whole row is selected and made active instead.
            if (ultraGrid.Rows.Count <= 0) return;
            if (dongthu < 0)
                return;
            if (cotthu < 0)
                return;
            if (dongthu >= ultraGrid.Rows.Count) return;
            if (cotthu >= ultraGrid.Rows[0].Cells.Count) return;

            ultraGrid.Selected.Rows.Clear();
            if (cotthu == 0)
            {
                ultraGrid.Rows[dongthu].Selected = true;
                ultraGrid.ActiveRow = ultraGrid.Rows[dongthu];
            }
            else
            {
                ultraGrid.ActiveCell = ultraGrid.Rows[dongthu].Cells[cotthu];
                ultraGrid.ActiveCell.Selected = true;
                ultraGrid.Rows[dongthu].Cells[cotthu].Selected = true;
                // Row 0 skips the explicit Activate call; its cell is still the active cell set
                // above.
                if (dongthu != 0)
                    ultraGrid.Rows[dongthu].Cells[cotthu].Activate();
            }

            // First brings the row into view, then ScrollThisRowIntoView moves it towards the
            // middle.
            ultraGrid.ActiveColScrollRegion.ScrollRowIntoView(ultraGrid.Rows[dongthu], ultraGrid.ActiveRowScrollRegion);
            ScrollThisRowIntoView(ultraGrid.Rows[dongthu]);
        }
        /// <summary>
        /// Trượt ghim trên grid
        /// </summary>
        /// <param name="row"></param>
        private static void ScrollThisRowIntoView(UltraGridRow row)
        {
            // Puts the row about halfway down the visible area by making the row half a screen
            // above it the first row shown. Example: a 400 pixel area and 20 pixel rows give 20
            // rows, so it steps back 10 visible siblings, or fewer near the top. Returns without
            // change before the grid has its UI elements.
            UltraGrid ultraGrid = (UltraGrid)row.Band.Layout.Grid;
            UIElement uIElement = ultraGrid.DisplayLayout.UIElement;
            if (uIElement == null)
            {
                return;
            }
            UIElement rowColRegionIntersectionUIElement = uIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (rowColRegionIntersectionUIElement == null)
            {
                return;
            }

            Rectangle rect = rowColRegionIntersectionUIElement.Rect;
            int num = rect.Height / row.Height;

            UltraGridRow ultraGridRow = row;
            int num2 = num / 2;
            for (int i = 0; i < num2; i++)
            {
                if (!ultraGridRow.HasPrevSibling(false, true))
                {
                    break;
                }

                ultraGridRow = (UltraGridRow)ultraGridRow.GetSibling(SiblingRow.Previous, false, true);
            }

            ultraGrid.ActiveRowScrollRegion.FirstRow = ultraGridRow;
        }
        /// <summary>
        /// Chỉ lại dong (Về sau có vị trí cột)
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="dongthu"></param>
        /// <param name="cotthu"></param>
        /// <returns></returns>
        public static void ChiToiDong(this UltraGrid ultraGrid, UltraGridRow dongthu, int cotthu = 0)
        {
            // Uses the row's Index, which is its position within its own collection, while the
            // called overload indexes the grid's top-level rows.
            ultraGrid.ChiToiDong(dongthu.Index, cotthu);
        }
        /// <summary>
        /// Chỉ lại dong (No vị trí cột)
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public static void ChiToiDong2(this UltraGrid ultraGrid, int rowIndex)
        {
            // Selects and activates top-level row rowIndex. Unlike ChiToiDong, it checks only for
            // an empty grid, not the index range, and does no scrolling.
            ultraGrid.Selected.Rows.Clear();

            if (ultraGrid.Rows.Count <= 0) return;

            ultraGrid.Rows[rowIndex].Selected = true;
            ultraGrid.Rows[rowIndex].Activate();
            ultraGrid.Rows[rowIndex].Activated = true;
        }
        /// <summary>
        /// Kiểm tra cell có giá trị hay không
        /// </summary>
        /// <param name="uc"></param>
        /// <returns></returns>
        public static bool CheckValueCell(this UltraGridCell uc)
        {
            // True when the cell exists and its value's text passes IsNotNull. EnableToRow uses
            // this to decide whether a cell counts as filled.
            if (uc != null && uc.Value != null && uc.Value.ToString().IsNotNull())
                return true;
            return false;
        }
    }
}
