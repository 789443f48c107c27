using System.Drawing;

namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the personnel and lookup dialogs. The first commit ships no .resx: images are blank placeholders.
    /// </summary>
    internal partial class Resources
    {
        internal static Bitmap x0nkTWAWV4() => new Bitmap(16, 16);

        // Employee grid (UCNhanSu_Grid): file of the grid's column settings under ConstUpdate\ (hidden in the first commit)
        internal static string TBL_THONG_KE_LAO_DONG_GROLD => "[TBL_THONG_KE_LAO_DONG_GROLD]";
    }
}
