/*
 * Exports the UgDanhSach grid to an Excel 97-2003 file in two passes with UltraGridExcelExporter,
 * then formats the result. The first pass writes the file at filepath. Handlers are then swapped,
 * the saved file is loaded back, and the grid is exported again into that workbook from row 2. The
 * grid stays in single-band view for both passes and its band view is restored afterwards.
 */
using JALRERO.Utils;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using NPOI.SS.UserModel;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        public virtual void ExportToGrid(string filepath)
        {
            try
            {
                var formartGre = WorkbookFormat.Excel97To2003;
                // Single-band view keeps child bands out of both exports; after the second pass,
                // multi-band view comes back only when GetTeamplate has more than one key.
                UgDanhSach.DisplayLayout.ViewStyle = ViewStyle.SingleBand;

                var exporter = new UltraGridExcelExporter();
                exporter.CellExported += Exporter_CellExportedXoaBandCon;
                exporter.HeaderRowExporting += Exporter_HeaderRowExporting;
                exporter.RowExporting += Exporter_RowExporting;
                exporter.InitializeRow += OnInitializeRow;
                exporter.InitializeColumn += OnInitializeColumn;
                exporter.HeaderCellExporting += OnHeaderCellExporting;
                exporter.ExportStarted += OnExportStarted;
                exporter.Export(UgDanhSach, filepath, formartGre);

                // The CellExported and HeaderRowExporting handlers are replaced. InitializeRow,
                // InitializeColumn, HeaderCellExporting and the first ExportStarted handler stay
                // attached, so the second pass runs both ExportStarted handlers.
                exporter.HeaderRowExporting -= Exporter_HeaderRowExporting;
                exporter.CellExported -= Exporter_CellExportedXoaBandCon;
                exporter.CellExported += Exporter_CellExported;
                exporter.CellExporting += OnCellExporting;
                exporter.HeaderRowExporting += Exporter_HeaderRowExportingTheoGhiChu;
                exporter.ExportEnding += Exporter_ExportEnding;
                exporter.ExportStarted += Exporter_ExportStarted;

                var workbook = Workbook.Load(filepath);
                workbook.WindowOptions.ScrollBars = Infragistics.Documents.Excel.ScrollBars.None;
                var worksheet = workbook.Worksheets[0];
                workbook.WindowOptions.SelectedWorksheet = worksheet;
                // Writes into the loaded workbook from row 2, column 0; nothing reaches the disk
                // until Save.
                exporter.Export(UgDanhSach, workbook, 2, 0);

                UgDanhSach.DisplayLayout.ViewStyle = GetTeamplate().Keys.Count > 1 ? ViewStyle.MultiBand : ViewStyle.SingleBand;

                // Styles one worksheet row per entry of UgDanhSach.Rows, starting at row 3, across
                // as many columns as band 0 has visible columns. For example, 5 rows and 4 visible
                // columns cover rows 3–7 and columns 0–3.
                for (int rowNumber = 3; rowNumber < UgDanhSach.Rows.Count + 3; rowNumber++)
                {
                    for (int colNumber = 0;
                         colNumber < UgDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Count(column => !column.Hidden);
                         colNumber++)
                    {
                        var cellFormat = worksheet.Rows[rowNumber].Cells[colNumber].CellFormat;
                        cellFormat.RightBorderColorInfo = new WorkbookColorInfo(Color.Black);
                        cellFormat.TopBorderColorInfo = new WorkbookColorInfo(Color.Black);
                        cellFormat.LeftBorderColorInfo = new WorkbookColorInfo(Color.Black);
                        cellFormat.BottomBorderColorInfo = new WorkbookColorInfo(Color.Black);
                        cellFormat.Font.ColorInfo = new WorkbookColorInfo(Color.Black);
                    }
                }

                worksheet.Rows[2].Hidden = true;
                worksheet.Rows[1].Hidden = true;
                workbook.Save(filepath);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller never sees an exception.
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Creates the row and the cell when they are absent, then overwrites the cell's value with
        /// the given text.
        /// </summary>
        private ICell GetCell(ISheet sheet, int row, int column, string value)
        {
            if (sheet.GetRow(row) == null)
                sheet.CreateRow(row);
            if (sheet.GetRow(row).GetCell(column) == null)
                sheet.GetRow(row).CreateCell(column);
            var cell = sheet.GetRow(row).GetCell(column);
            cell.SetCellValue(value);
            return cell;
        }

        /// <summary>
        /// Builds a column with this key and caption; it is not yet part of any band.
        /// </summary>
        private UltraGridColumn CreateEmptyColumn(string key, string header)
        {
            var col = new UltraGridColumn(key);
            col.Header.Caption = header;
            return col;
        }
    }
}
