/*
 * Folder names are kept in static fields, and DEFAULT_TRANS_FOLDER keeps its own copy of the same
 * text as DEFAULT_FOLDER.
 */
namespace Core.Utils
{
    public class ConstString
    {
        public static string DEFAULT_TRANS_FOLDER = @"XmlTrans";
        public static string DEFAULT_REG_FOLDER = @"Noi_Dung_Dang_Ky";
    }

}
