namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the declaration screens (UcBase595 and the batch host). No .resx ships: hidden texts show as "[name]".
    /// </summary>
    internal partial class Resources
    {
        internal static string BaseModel => "[BaseModel]";
        internal static string ERROR_LAODONG_EMPTY => "[ERROR_LAODONG_EMPTY]";

        // Template and column-layout files of the forms, under the program's folder.
        internal static string _FrmXml_ => "\\FrmXml\\{0}.xml";
        internal static string MuaSam_XML => "[MuaSam_XML]";
        internal static string FILE_MAU_D02_TK1 => "[FILE_MAU_D02_TK1]";
        internal static string Template_D02_TS_DS_ThanhVien => "[Template_D02_TS_DS_ThanhVien]";
        internal static string Template_D02_TS_DS_ThanhVien_only_text => "[Template_D02_TS_DS_ThanhVien_only_text]";
        internal static string Template_D02_TS_DS_LaoDongCu => "[Template_D02_TS_DS_LaoDongCu]";
        internal static string Template_D02_TS_DS_AddDotKhai_Option => "[Template_D02_TS_DS_AddDotKhai_Option]";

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
