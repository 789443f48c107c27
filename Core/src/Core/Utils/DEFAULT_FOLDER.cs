/*
 * This is a static folder name, so reassigning it leaves ConstString.DEFAULT_TRANS_FOLDER
 * unchanged.
 */
namespace Core.Utils
{
    public static class DEFAULT_FOLDER
    {
        public static string DEFAULT_TRANS_FOLDER = @"XmlTrans";
    }
}
