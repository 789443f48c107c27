using System.Configuration;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm.ModuleToKhai
{
    /// <summary>Facts about a declaration batch that the batch host asks for.</summary>
    public static class UtilsDanhSachToKhai
    {
        /// <summary>The procedure of the batch.</summary>
        public static string Get_maThuTuc_byDanhSachKeKhai(tkDotKeKhai dotKeKhai)
        {
            return dotKeKhai == null ? null : dotKeKhai.ma_quy_trinh;
        }

        /// <summary>A supplementary batch ("BS") is shown read-only.</summary>
        public static bool IsDotKeKhaiBoSung(tkDotKeKhai dotKeKhai)
        {
            return dotKeKhai != null && dotKeKhai.loaiDotKeKhai == "BS";
        }
    }

    /// <summary>Tab names the host treats apart.</summary>
    public static class UsedTabNames
    {
        public const string MoTaToKhai = "Mô tả tờ khai";
        public const string HuongDan = "HuongDan";
    }

    public static class JALREROFrmExtensionMethods
    {
        /// <summary>A form's batch hangs under the batch of the procedure.</summary>
        public static void DataToPb107(this tkDotKeKhai_ToKhai toKhai, string idDotKeKhai)
        {
            if (toKhai != null && string.IsNullOrEmpty(toKhai.dot_ke_khai_id))
            {
                toKhai.dot_ke_khai_id = idDotKeKhai;
            }
        }
    }

    /// <summary>Functions granted to the user, read from the program's settings (appSettings, key = feature).</summary>
    public static class ApplicationAssistant
    {
        public static string CurrentUserName
        {
            get { return CurrentContext.ThongTinChung == null ? null : CurrentContext.ThongTinChung.TaiKhoan; }
        }

        public static object GetFeatureValue(string menu, string feature, object macDinh)
        {
            return ConfigurationManager.AppSettings[menu + "." + feature] ?? macDinh;
        }
    }

    public static class VariableName
    {
        public const string objMenu = "Menu";

        public static class vPHAN_QUYEN
        {
            public const string QuaLichKeKhai = "QuaLichKeKhai";
        }
    }

    /// <summary>Settings of the program (appSettings).</summary>
    public class AppSettingUtils
    {
        public static readonly AppSettingUtils Instance = new AppSettingUtils();

        public string GetValue(string key, string macDinh)
        {
            return ConfigurationManager.AppSettings[key] ?? macDinh ?? "";
        }
    }

    public static class ConstantManagement
    {
        public const string KhyaKichVN = "KhyaKichVN";
        public const string GiaTriKhyaKichVN = "1";
    }

    /// <summary>Where the host's check on save writes the dossier it validates, and whether the check is skipped.</summary>
    public class KetXuatSetting
    {
        public static readonly KetXuatSetting Current = new KetXuatSetting();

        public bool BoQuaKiemTra { get; set; }
        public string FileName { get; set; } = "";
        public string Folder { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "KetXuat");
    }

    public static class ReportConst
    {
        /// <summary>The transaction history screen of the main window.</summary>
        public const string REPORT_TT1_DSTK = "718";
    }
}
