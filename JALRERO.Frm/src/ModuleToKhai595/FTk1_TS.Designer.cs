#pragma warning disable
namespace JALRERO.Frm.ModuleToKhai595
{
    using JALRERO.Frm.Utils;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System.Windows.Forms;

    partial class FTk1_TS
    {
        private static bool IsNavigationOrDeleteKeyMapping(GridKeyActionMapping mapping)
        {
            return mapping.KeyCode == Keys.Prior
                || mapping.KeyCode == Keys.Next
                || mapping.KeyCode == Keys.Left
                || mapping.KeyCode == Keys.Right
                || mapping.KeyCode == Keys.Delete;
        }
    }
}
#pragma warning restore
