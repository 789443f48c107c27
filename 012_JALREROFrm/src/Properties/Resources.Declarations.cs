namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the declaration screens (UcBase595 and the batch host). No .resx ships: hidden texts show as "[name]".
    /// </summary>
    internal partial class Resources
    {
        internal static string BaseModel => "[BaseModel]";

        /// <summary>An image list whose stream the missing .resx does not give gets blank images, so its keys can be named.</summary>
        internal static void AnhTrang(System.Windows.Forms.ImageList imageList, int count)
        {
            while (imageList.Images.Count < count)
            {
                imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
        }
    }
}
