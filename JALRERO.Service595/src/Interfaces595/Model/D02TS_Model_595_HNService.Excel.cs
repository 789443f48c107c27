using System;
using System.IO;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Lines of the D02-TS (Hà Nội) Excel list (D02TS_Model_595_HNService.ExportExcel): a line's kind (its Loai) tells
    /// how it is written; 0, 12 and 34 are title lines and 6 the group headings (AddDinhDangChoDongTeamplate).
    /// </summary>
    public enum InFoLaoDong_591
    {
        TieuDe = 0,
        TieuDe_DonVi = 1,
        TieuDe_NhomCVNN = 2,
        TieuDe_NhomCVNN_27_7 = 3,
        TieuDe_NhomCVNN_27_8 = 4,
        LaoDong_CongNhom1 = 5,
        LaoDong_TieuDe_NhomCVNN = 6,
        LaoDong_CongTong = 12,
        LaoDong = 34
    }

    /// <summary>
    /// Groups of the D02-TS (Hà Nội) Excel list: a row's kind (Loai) tells its group, numbered in the order the export
    /// first uses them.
    /// </summary>
    public enum TeamplateLaoDong
    {
        Nhom1_KheUoc = 1,
        Nhom2_KheUoc = 2,
        Nhom3_KheUoc = 3,
        Nhom4_KheUoc = 4,
        Nhom5_KheUoc = 5,
        Nhom6_KheUoc = 6,
        Nhom7_KheUoc = 7,
        Nhom8_KheUoc = 8
    }

    internal static class D02TS_HN_HiddenStrings
    {
        /// <summary>Column caption: a hidden string of the first commit, shown as "[id]".</summary>
        internal static string SetObjectDescription(this string value, int id)
        {
            return "[" + id + "]";
        }
    }

    public partial class D02TS_Model_595_HNService : BaseModel
    {
        /// <summary>Sheets of the template: the list, every row (SMS) and the TK1-TS appendix.</summary>
        private const string Name_Head = "D02-TS";
        private const string Name_LaoDong_Tim_Viec_Nhieu_Hon_2_Don_Vi = "SMS";
        private const string Name_LaoDong_Tim_Viec_Nhieu_Hon_4_Don_Vi = "PhuLucTK1";

        /// <summary>Templates, copied to Template/ beside the program.</summary>
        private static class AssemplyResource
        {
            public const string Report_D02TS = "D02TS_595_Export_HN.xlsx";
        }

        /// <summary>Copies the template to the dossier folder (as the D03-TS export does) and returns the copy's path.</summary>
        private string ExportToExcelTemplate_(string path, string fileName, string assemblyName)
        {
            string folder = Constant.PathTemplateBaoCaoGiam595 + Path.DirectorySeparatorChar;
            return excelWrite.CreateTeamplate(path + folder + fileName, fileName, folder);
        }
    }
}
