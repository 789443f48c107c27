using System.IO;

namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Files of the D03-TS Excel export (D03TS_Model_595_Service.ExportExcel).
    /// </summary>
    public static class Constant
    {
        /// <summary>Folder of the template under the program folder, and of the workbook under the dossier folder.</summary>
        public static readonly string PathTemplateBaoCaoGiam595 = Path.DirectorySeparatorChar + "Template";
        /// <summary>Sheet of the list in the template.</summary>
        public const string NameTable = "D03-TS";
    }
}
