// The Windows profile functions this class declared from kernel32, which Mono does not have: JALRERO.System.Log System.PrivateProfile.
namespace JALRERO.Frm.Utils
{
    using System.Text;

    public partial class IniFile
    {
        private static int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, int size, string filePath)
        {
            return System.PrivateProfile.GetPrivateProfileString(section, key, defaultValue, returnedString, size, filePath);
        }

        private static long WritePrivateProfileString(string section, string key, string value, string filePath)
        {
            return System.PrivateProfile.WritePrivateProfileString(section, key, value, filePath);
        }
    }
}
