/*
 * Reads and writes appSettings entries in the executable's own configuration file, and holds
 * setting keys, most suffixed with CurrentContext.ThongTinChung.TenDangNhap so each such name gets
 * separate entries. The keys are built once, so they keep the name that was current when the class
 * was first used.
 */
using System;
using System.Configuration;

namespace JALRERO.Frm.Utils
{
    public static class CMUltils
    {
        public static readonly string DaChuyenDoiNhanSu959Sang595;
        public static readonly string ContenconFix;
        public static readonly string PageTK1;
        public static readonly string TK01Excel;
        public static readonly string NhanSuDongBo595;
        public static readonly string ThemDuLieuChoDot;
        public static readonly string DongBoPhongBan;
        public static string GetValue(string key)
        {
            try
            {
                // A missing key yields null here, while a failure to open the configuration is
                // logged and yields an empty string instead.
                return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key]?.Value;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            return "";
        }
        public static void SetValue(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing first makes Add replace the entry rather than extend an existing one.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified, true);
            // Refreshing lets later ConfigurationManager.AppSettings reads see the saved value.
            ConfigurationManager.RefreshSection("appSettings");
        }

        static CMUltils()
        {
            DaChuyenDoiNhanSu959Sang595 = "IsDaChuyenDoiNhanSu_" + CurrentContext.ThongTinChung.TenDangNhap;
            PageTK1 = "TK1PB";
            TK01Excel = "TK0103H";
            ContenconFix = "FIXDATATD1_" + CurrentContext.ThongTinChung.TenDangNhap;
            NhanSuDongBo595 = "DongBoDuLieu_" + CurrentContext.ThongTinChung.TenDangNhap;
            ThemDuLieuChoDot = "ThemDuLieuChoDot_" + CurrentContext.ThongTinChung.TenDangNhap;
            DongBoPhongBan = "PhongBan_" + CurrentContext.ThongTinChung.TenDangNhap;
        }
    }
}
