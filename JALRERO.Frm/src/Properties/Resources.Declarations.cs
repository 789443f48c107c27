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
        // Hà Nội D02-TS/TK1-TS and MS1 templates (file names under the Template folder).
        internal static string D02TS => "D02TS";
        internal static string D02GH => "D02GH";
        internal static string TKBientDong => "TKBientDong";
        internal static string TKBientDongFile => "TKBientDongFile";
        internal static string tkTK1_1_TS_FileMau => "\\Template\\MS1";
        internal static string TK_1_TS => "\\Template\\TK1-TS";
        internal static string XML_Template_D03_MD05_JALRERO => "[XML_Template_D03_MD05_JALRERO]";
        internal static string XML_Template_Upload_MD05_JALRERO => "[XML_Template_Upload_MD05_JALRERO]";
        internal static string XML_Template_Upload_MD07_JALRERO => "[XML_Template_Upload_MD07_JALRERO]";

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
