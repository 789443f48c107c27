/*
 * Holds four shared string settings as static, non-readonly fields, so any code can reassign them.
 */
namespace JALRERO.Frm.Models
{
    public class CommonIVAN
    {
        public static string XML_PHIEN_BAN = "XML_2021";
        public static string VDC_IVAN_ID = "vdc-ivan";
        public static string VDC_NAME = "VDC.VisualDental2014";
        public static string NORLENIA_IVAN_ID = "00020";
    }
}
