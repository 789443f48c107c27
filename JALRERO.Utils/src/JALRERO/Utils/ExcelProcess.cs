/*
 * Reads Excel workbooks through NPOI into string-valued DataTables and DataSets, and reads or
 * checks the header names on one row. Every public reader opens the file read-only, builds the
 * workbook with WorkbookFactory and disposes the stream right away, so all later reads work on the
 * loaded workbook. The single-sheet and multi-sheet readers both pick a sheet by name or index and
 * pass it, with an ExcelSheet settings object, to the private ExcelToDataTable. That method turns
 * the header row into string columns and copies data rows, raising Reading as it goes.
 * ReadColumnName feeds ReadExcelAndWriteMapping, and CheckExcelColumn uses the same header
 * normalisation to locate expected columns.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;
using System.Data;

namespace JALRERO.Utils
{
    public class ExcelProcess
    {
        /// <summary>
        /// Raised once for the header row and once before each data row is read. For data rows,
        /// RowIndex is the count of rows kept so far plus one, not the sheet row number. MaxRow is
        /// the sheet's LastRowNum.
        /// </summary>
        public event Action<object, ReadExcelEventArgs> Reading;
        private string _FileName;

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public bool IsTCVN3;
        public ExcelProcess()
        {
        }

        public ExcelProcess(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// A non-empty sheetName takes precedence over sheetIndex, and a name that matches no sheet
        /// returns null. StartRowData is set to -1, so data starts on the row right after the
        /// header; for example, startRowIndexHeader 2 reads data from row 3.
        /// </summary>
        public DataTable ExcelToDataTable(string filePath, int startRowIndexHeader = 0, bool tcvnToUnicode = false, int sheetIndex = 0, string sheetName = "")
        {
            IWorkbook IwbChuc = null;
            ISheet sheet = null;
            using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                IwbChuc = NPOI.SS.UserModel.WorkbookFactory.Create(file);
            }

            if (StringUtil.IsNotNull(sheetName))
            {
                sheet = IwbChuc.GetSheet(sheetName);
            }
            else
            {
                sheet = IwbChuc.GetSheetAt(sheetIndex);
            }

            if (sheet == null)
            {
                return null;
            }

            ExcelSheet excelSheet = new ExcelSheet
            {
                SheetIndex = sheetIndex,
                SheetName = sheetName,
                StartRowData = -1,
                StartRowIndexHeader = startRowIndexHeader,
                TcvnToUnicode = tcvnToUnicode
            };

            return ExcelToDataTable(sheet, excelSheet);
        }

        /// <summary>
        /// Reads one table per ExcelSheet entry, in list order. A named sheet that is not found is
        /// skipped. Any other failure is logged and rethrown, which abandons the whole DataSet. Two
        /// tables with the same name make Tables.Add throw, and that goes through the same catch.
        /// </summary>
        public DataSet ExcelToDataTableMutilSheet(string filePath, List<ExcelSheet> excelSheets)
        {
            DataSet ds = new DataSet();
            IWorkbook IwbChuc = null;
            using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                IwbChuc = NPOI.SS.UserModel.WorkbookFactory.Create(file);
            }
            ISheet sheet = null;
            foreach (ExcelSheet sheetInfo in excelSheets)
            {
                try
                {
                    DataTable dttable = new DataTable();
                    dttable.TableName = sheetInfo.NameDataTable;
                    if (StringUtil.IsNotNull(sheetInfo.SheetName))
                    {
                        sheet = IwbChuc.GetSheet(sheetInfo.SheetName);
                    }
                    else
                    {
                        sheet = IwbChuc.GetSheetAt(sheetInfo.SheetIndex);
                    }

                    if (sheet == null)
                    {
                        continue;
                    }

                    dttable = ExcelToDataTable(sheet, sheetInfo);

                    // The table returned by the private reader replaces the one created above, so
                    // the name has to be applied again here; without a NameDataTable the table
                    // keeps an empty name.
                    if (StringUtil.IsNotNull(sheetInfo.NameDataTable))
                    {
                        dttable.TableName = sheetInfo.NameDataTable;
                    }

                    ds.Tables.Add(dttable);
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                    throw ex;
                }
            }

            return ds;
        }

        /// <summary>
        /// Every column is typed string, and every value is stored as text. Cells before a row's
        /// FirstCellNum, or missing cells, stay DBNull rather than an empty string. Cells past the
        /// header's last cell are ignored.
        /// </summary>
        private DataTable ExcelToDataTable(ISheet sheet, ExcelSheet excelSheet)
        {
            DataTable dtTable = new DataTable();

            //Chi so dong cuoi cung
            int maxRowIndex = sheet.LastRowNum;

            // LastRowNum is the zero-based index of the last row, so a header index beyond it
            // means the header row cannot exist.
            if (maxRowIndex < excelSheet.StartRowIndexHeader)
            {
                throw new Exception("Sheet không có dòng header");
            }

            //Dong Header
            IRow headerRow = sheet.GetRow(excelSheet.StartRowIndexHeader);
            // LastCellNum is one past the last cell index, so j < cellCount covers every header
            // cell.
            int cellCount = headerRow.LastCellNum;

            if (Reading != null)
            {
                ReadExcelEventArgs eventArgs = new ReadExcelEventArgs
                {
                    Message = "Sheet: " + sheet.SheetName
                     + " - Đọc bản ghi thứ: " + excelSheet.StartRowIndexHeader + " (header)",
                    MaxRow = maxRowIndex,
                    RowIndex = excelSheet.StartRowIndexHeader
                };

                Reading(this, eventArgs);
            }

            //Đọc header
            for (int j = 0; j < cellCount; j++)
            {
                try
                {
                    ICell cell = headerRow.GetCell(j);
                    string headerName;
                    if (cell != null)
                    {
                        headerName = cell.ToString();
                    }
                    else
                    {
                        // A missing header cell gets a random GUID name, so its column still
                        // exists and data columns keep their positions. Two header cells with the
                        // same text make Columns.Add throw, and that is wrapped below with the row
                        // and column.
                        var ran = Guid.NewGuid();
                        headerName = ran.ToString();
                    }

                    dtTable.Columns.Add(headerName, typeof(string));
                }
                catch (Exception ex)
                {
                    // The column index is cast to CellExcel only to format the error message.
                    throw new Exception(string.Format("Đọc dòng lỗi, dòng: {0}; cột: {1}", excelSheet.StartRowIndexHeader, (CellExcel)j), ex);
                }
            }

            //Chi so dong bat dau
            int startRow;
            // An explicit StartRowData wins; both other branches give the row right after the
            // header.
            if (excelSheet.StartRowData != -1)
            {
                startRow = excelSheet.StartRowData;
            }
            else if (sheet.FirstRowNum != excelSheet.StartRowIndexHeader)
            {
                startRow = excelSheet.StartRowIndexHeader + 1;
            }
            else
            {
                startRow = excelSheet.StartRowIndexHeader + 1;
            }

            // Counts empty rows in total, never reset, so reading stops after the third empty row
            // anywhere, not only after three in a row. Example: with rows 5, 9 and 12 empty, the
            // loop breaks at row 13.
            int totalRowEmpty = 0;
            // Starts at 1 and only advances when a row is kept, so progress messages number the
            // kept rows.
            int rowIndex = 1;

            for (int i = startRow; i <= maxRowIndex; i++)
            {
                if (totalRowEmpty == 3)
                {
                    break;
                }

                if (Reading != null)
                {
                    ReadExcelEventArgs eventArgs = new ReadExcelEventArgs
                    {
                        Message = "Sheet: " + sheet.SheetName
                         + " - Đọc bản ghi thứ: " + rowIndex,
                        MaxRow = maxRowIndex,
                        RowIndex = rowIndex
                    };

                    Reading(this, eventArgs);
                }

                bool isRowHasValue = false;
                IRow row = sheet.GetRow(i);
                DataRow dtRow = dtTable.NewRow();

                // A row absent from the sheet counts as empty.
                if (row == null)
                {
                    totalRowEmpty++;
                    continue;
                }

                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    try
                    {
                        // Only cells that exist are read; the blank-creating policy below never
                        // has to create one after this check.
                        if (row.GetCell(j) != null)
                        {
                            ICell cell = row.GetCell(j, MissingCellPolicy.CREATE_NULL_AS_BLANK);

                            if (cell != null)
                            {
                                string cellValue = "";
                                try
                                {
                                    var cellType = cell.CellType;

                                    switch (cellType)
                                    {
                                        // Tries the cached string result first, and falls back to
                                        // the numeric result when that is empty. Reading
                                        // StringCellValue on a numeric result throws, and the
                                        // catch then reads NumericCellValue instead. Anything that
                                        // still fails is logged and leaves the value empty.
                                        case CellType.Formula:
                                            try
                                            {
                                                if (cell.StringCellValue != null)
                                                {
                                                    cellValue = cell.StringCellValue.Trim();
                                                    if (StringUtil.IsNull(cellValue) && cell.NumericCellValue != double.NaN)
                                                    {
                                                        double value = cell.NumericCellValue;
                                                        cellValue = value.ToString();
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                //Date
                                                try
                                                {
                                                    if (cell.NumericCellValue != double.NaN)
                                                    {
                                                        double value = cell.NumericCellValue;

                                                        cellValue = value.ToString();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    LogFile.LogExceptionAddMessage(ex, "Lỗi convert value" + i + "; headerIndex:" + j, "");
                                                }
                                            }
                                            break;
                                        // Date cells are numeric in Excel, so they come out as
                                        // their serial number. double.ToString uses the current
                                        // culture, so the decimal separator depends on it.
                                        case CellType.Numeric:
                                            // Đọc cell number
                                            if (cell.NumericCellValue != double.NaN)
                                            {
                                                double value = cell.NumericCellValue;
                                                cellValue = value.ToString();
                                            }
                                            break;
                                        case CellType.String:
                                            // Đọc cell string
                                            try
                                            {
                                                if (cell.StringCellValue != null)
                                                {
                                                    cellValue = cell.StringCellValue.Trim();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                LogFile.LogExceptionAddMessage(ex, "Lỗi convert value" + i + "; headerIndex:" + j, "");
                                            }
                                            break;
                                        // Boolean, blank, error and other types use the cell's own
                                        // text.
                                        default:
                                            // Đọc cell dạng ký tự khác
                                            cellValue = cell.ToString().Trim();
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If reading by type fails, falls back to the cell's text and
                                    // logs the error, so one bad cell does not stop the row.
                                    cellValue = cell.ToString().Trim();
                                    LogFile.LogExceptionToFile(ex);
                                }

                                // The conversion is applied to every value read, numbers included,
                                // after trimming.
                                if (excelSheet.TcvnToUnicode)
                                {
                                    cellValue = UnicodeConverter.TCVN3ToUnicode(cellValue);
                                }

                                // A row is kept if at least one cell is non-empty after
                                // conversion.
                                if (StringUtil.IsNotNull(cellValue))
                                {
                                    isRowHasValue = true;
                                }

                                dtRow[j] = cellValue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Wraps any failure with the sheet row index and the column so the caller
                        // can locate the cell.
                        throw new Exception(string.Format("Đọc dòng lỗi, dòng: {0}; cột: {1}", i, (CellExcel)j), ex);
                    }
                }

                // Rows with no values are dropped and count toward the three-empty-row stop.
                if (isRowHasValue)
                {
                    dtTable.Rows.Add(dtRow);
                    rowIndex++;
                }
                else
                {
                    totalRowEmpty++;
                }
            }

            return dtTable;
        }

        /// <summary>
        /// Reads the header names on row 0 of the first sheet and writes each one as a mapping to
        /// itself, so the JSON file starts as an identity mapping that can be edited.
        /// </summary>
        public void ReadExcelAndWriteMapping(string fileExcel, string fileJsonMap)
        {
            List<string> lstColumn = ReadColumnName(fileExcel, 0, 0);

            List<MappingItem> mappingItems = new List<MappingItem>();
            foreach (string column in lstColumn)
            {
                mappingItems.Add(new MappingItem
                {
                    source = column,
                    destination = column
                });
            }

            JsonUtils.WriteListObject(mappingItems, fileJsonMap);
        }

        /// <summary>
        /// Normalises each header with StringUtil.TrimAll and strips newlines, tabs and carriage
        /// returns. The upper-casing is undone by ToLower, so names end up lowercase. A
        /// cellStopScan of 0 scans up to LastCellNum; otherwise it is an exclusive bound. Missing
        /// cells are skipped, so list positions need not match cell indexes: cells "Name\n", none,
        /// "Date" give ["name", "date"].
        /// </summary>
        public static List<string> ReadColumnName(string filePath, int sheetIndex = 0, int rowIndex = 0, int cellStartScan = 0, int cellStopScan = 0)
        {
            List<string> lstColumNames = new List<string>();

            NPOI.SS.UserModel.IWorkbook IwbChuc = null;
            using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                IwbChuc = NPOI.SS.UserModel.WorkbookFactory.Create(file);
            }

            IRow rows = IwbChuc.GetSheetAt(sheetIndex).GetRow(rowIndex);
            short cellCounts = rows.LastCellNum;

            for (int i = cellStartScan; i < (cellStopScan == 0 ? cellCounts : cellStopScan); i++)
            {
                var cell = rows.GetCell(i);
                if (cell != null)
                {
                    string columnName = StringUtil.TrimAll(cell.ToString()).Replace("\n", "").ToUpper();
                    columnName = Regex.Replace(columnName, @"\t|\n|\r", "");
                    columnName = columnName.ToLower();
                    lstColumNames.Add(columnName);
                }
            }


            return lstColumNames;
        }

        /// <summary>
        /// For each expected column, scans the header row with the same normalisation as
        /// ReadColumnName. It writes the index of the first match into the item's _CellIndex, or -1
        /// when there is none, so the passed list is modified. DisplayMember is compared exactly,
        /// so it must already be lowercase and free of tabs and newlines. The return value is the
        /// header row's LastCellNum, not a count of matches.
        /// </summary>
        public static int CheckExcelColumn(string filePath, List<System.DictonaryWriteExcel> columnToCheckExist, int sheetIndex = 0, int rowIndex = 0, int cellStartScan = 0, int cellStopScan = 0)
        {
            NPOI.SS.UserModel.IWorkbook IwbChuc = null;
            using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                IwbChuc = NPOI.SS.UserModel.WorkbookFactory.Create(file);
            }

            IRow rows = IwbChuc.GetSheetAt(sheetIndex).GetRow(rowIndex);
            short cellCounts = rows.LastCellNum;

            foreach (DictonaryWriteExcel columnCheck in columnToCheckExist)
            {
                bool isFindColumn = false;
                for (int i = cellStartScan; i < (cellStopScan == 0 ? cellCounts : cellStopScan); i++)
                {
                    var cell = rows.GetCell(i);
                    if (cell != null)
                    {
                        string columnName = StringUtil.TrimAll(cell.ToString()).Replace("\n", "").ToLower();
                        columnName = Regex.Replace(columnName, @"\t|\n|\r", "");
                        columnName = columnName.ToLower();
                        // The scan breaks on the first match, so when headers repeat, the leftmost
                        // one wins.
                        if (columnCheck.DisplayMember == columnName)
                        {
                            columnCheck._CellIndex = i;
                            isFindColumn = true;
                            break;
                        }
                    }
                }

                if (!isFindColumn)
                {
                    columnCheck._CellIndex = -1;
                }
            }

            return cellCounts;
        }
    }
}
