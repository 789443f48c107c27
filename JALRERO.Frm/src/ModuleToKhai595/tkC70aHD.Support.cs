using System.Configuration;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>Program settings the claim screens read (app.config appSettings).</summary>
    internal sealed class JALREROAppConfig
    {
        public static readonly JALREROAppConfig Default = new JALREROAppConfig();

        /// <summary>Folder beside the program that holds the forms' sample input files.</summary>
        public string MauToKhai595
        {
            get { return ConfigurationManager.AppSettings["MauToKhai595"] ?? "MauToKhai595"; }
        }
    }

    internal static class UltraGridRowExtensions
    {
        /// <summary>The row's object in the grid's binding list.</summary>
        internal static T GetCoreEntity<T>(this UltraGridRow row) where T : class
        {
            return row.ListObject as T;
        }
    }

    public partial class tkC70aHD
    {
        /// <summary>Marks an empty cell the row's kind requires; true when it is empty.</summary>
        private bool CheckCellError(UltraGridCell cell)
        {
            if (cell.Text.Trim().Length > 0)
            {
                return false;
            }
            Highlight.HighlightGrid_Cell(ugDanhSach, cell, cell.Column.Header.Caption);
            return true;
        }

        /// <summary>False (and the cell marked) when a required cell the user can edit is empty.</summary>
        private bool ValidateCell(UltraGridCell cell, string caption, bool required = false)
        {
            if (!required || cell.Activation != Activation.AllowEdit || cell.Text.Trim().Length > 0)
            {
                return true;
            }
            Highlight.HighlightGrid_Cell(ugDanhSach, cell, caption);
            return false;
        }
    }

    internal static class UtilsBusiness595
    {
        /// <summary>Version folder of the claim templates (circular 595).</summary>
        internal static string DetectningVersionToKhai()
        {
            return "595";
        }
    }

    internal static class ControlStyleUtils
    {
        /// <summary>Hides the columns the grid configuration gave no caption (they only carry data for the row).</summary>
        internal static void UltraGrid_HideAllColumns(UltraGridLayout layout)
        {
            foreach (UltraGridBand band in layout.Bands)
            {
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (string.IsNullOrEmpty(column.Header.Caption) || column.Header.Caption == column.Key)
                    {
                        column.Hidden = true;
                    }
                }
            }
        }
    }
}
