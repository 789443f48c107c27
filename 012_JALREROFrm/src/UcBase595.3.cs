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
                OiR5soh2o1.DisplayLayout.ViewStyle = ViewStyle.SingleBand;

                var exporter = new UltraGridExcelExporter();
                exporter.CellExported += u8E3aNdVMY;
                exporter.HeaderRowExporting += yUk3bRYXdi;
                exporter.RowExporting += Tpk3M5IDbM;
                exporter.InitializeRow += ay63vZvb0R;
                exporter.InitializeColumn += a9X3y0pKLD;
                exporter.HeaderCellExporting += AXm3JAq82B;
                exporter.ExportStarted += d9A3PtCvFo;
                exporter.Export(OiR5soh2o1, filepath, formartGre);

                exporter.HeaderRowExporting -= yUk3bRYXdi;
                exporter.CellExported -= u8E3aNdVMY;
                exporter.CellExported += kDv369aEoq;
                exporter.CellExporting += Ksl3Ny2RI3;
                exporter.HeaderRowExporting += OET3kgKFtZ;
                exporter.ExportEnding += eeb3DIVFpe;
                exporter.ExportStarted += gyS3ttjAVX;

                var workbook = Workbook.Load(filepath);
                workbook.WindowOptions.ScrollBars = Infragistics.Documents.Excel.ScrollBars.None;
                var worksheet = workbook.Worksheets[0];
                workbook.WindowOptions.SelectedWorksheet = worksheet;
                exporter.Export(OiR5soh2o1, workbook, 2, 0);

                OiR5soh2o1.DisplayLayout.ViewStyle = GetTeamplate().Keys.Count > 1 ? ViewStyle.MultiBand : ViewStyle.SingleBand;

                for (int rowNumber = 3; rowNumber < OiR5soh2o1.Rows.Count + 3; rowNumber++)
                {
                    for (int colNumber = 0;
                         colNumber < OiR5soh2o1.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Count(column => !column.Hidden);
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
                LogUtils.WriteLog(ex, LogFileType.Error, "");
            }
        }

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

        private UltraGridColumn CreateEmptyColumn(string key, string header)
        {
            var col = new UltraGridColumn(key);
            col.Header.Caption = header;
            return col;
        }
    }
}
