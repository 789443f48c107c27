using System.Drawing;

namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Marks of the grid checks (ValidateHighlight, UltraToolTipContextHelperForGrid). The first commit ships no .resx:
    /// the system's own icons stand in, one kind each, so that the tooltip can still tell the marks apart.
    /// </summary>
    internal partial class Resources
    {
        internal static Bitmap exlamation => SystemIcons.Exclamation.ToBitmap();
        internal static Bitmap stop_2 => SystemIcons.Hand.ToBitmap();
        internal static Icon error1 => SystemIcons.Error;
        internal static Icon Warning1 => SystemIcons.Warning;
    }
}
