using System.Drawing;

namespace AutoUpdateJALRERO.Properties
{
    /// <summary>
    /// Resources of the updater. No resource file came with the first commit: the background of
    /// CircleProgress is drawn plain, in the colour FLoading gives the control, at the control's size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap GetBitmapResource()
        {
            Bitmap bitmap = new Bitmap(501, 266);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.FromArgb(78, 139, 191));
            }
            return bitmap;
        }
    }
}
