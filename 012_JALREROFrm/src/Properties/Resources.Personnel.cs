using System.Drawing;

namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the personnel and lookup dialogs. The first commit ships no .resx: images are blank placeholders.
    /// </summary>
    internal partial class Resources
    {
        internal static Bitmap x0nkTWAWV4() => new Bitmap(16, 16);
    }
}
