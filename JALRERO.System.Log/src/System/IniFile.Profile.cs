// The Windows profile functions this class declared from kernel32, which Mono does not have: PrivateProfile.
namespace System
{
    using System.Text;

    public partial class IniFile
    {
        private static int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath)
        {
            return PrivateProfile.GetPrivateProfileString(Section, Key, Default, RetVal, Size, FilePath);
        }

        private static long WritePrivateProfileString(string Section, string Key, string Value, string FilePath)
        {
            return PrivateProfile.WritePrivateProfileString(Section, Key, Value, FilePath);
        }
    }
}
