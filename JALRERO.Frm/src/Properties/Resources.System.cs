using System.Drawing;

namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the system screens (update screen). The first commit ships no .resx: images are blank
    /// placeholders of the size their buttons show them at.
    /// </summary>
    internal partial class Resources
    {
        internal static Bitmap exit => new Bitmap(20, 20);

        internal static Bitmap update => new Bitmap(20, 20);
    }
}
