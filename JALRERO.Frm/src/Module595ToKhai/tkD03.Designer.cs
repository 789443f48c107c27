using System;
using JALRERO.Core595.Model;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD03
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void UltraGridCellExported(object sender, global::Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventArgs e)
        {
            Infragistics.Documents.Excel.WorksheetCell cell;
            if (e.GridColumn.Key == _mapName.NameProperty(p => p.Tungay))
            {
                cell = e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex];
                if (e.GridColumn.DataType == typeof(DateTime) || e.GridColumn.DataType == typeof(DateTime?))
                {
                    if (cell.Value != null)
                    {
                        cell.Value = ((DateTime)(e.Value)).ToString("dd/MM/yyyy");
                    }
                }
            }
            if (e.GridColumn.Key == _mapName.NameProperty(p => p.NgayBienLai))
            {
                cell = e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex];
                if (e.GridColumn.DataType == typeof(DateTime) || e.GridColumn.DataType == typeof(DateTime?))
                {
                    if (cell.Value != null)
                    {
                        cell.Value = ((DateTime)(e.Value)).ToString("dd/MM/yyyy");
                    }
                }
            }
        }
    }
}
