/*
 * Reads, writes and deletes key/value entries in one INI-format file through
 * GetPrivateProfileString and WritePrivateProfileString. The constructor fixes the file path and a
 * default section once, and every method falls back to that section when none is given. Deletion
 * is done by writing nulls rather than by separate calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Reflection;

namespace System
{
    public partial class IniFile
    {
        private String m_EXEPath;
        private string DefaultSec;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public IniFile(String IniPath = null)
        {
            DefaultSec = Assembly.GetExecutingAssembly().GetName().Name;
            // With no path, the file is the assembly name plus ".0", for example "App.0", resolved
            // against the current directory.
            m_EXEPath = new System.IO.FileInfo(IniPath ?? DefaultSec + "." + 0.ToString()).FullName.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public String Read(String Key, String Section = null)
        {
            var RetVal = new StringBuilder(255);
            // A missing key yields the empty default, and values past the 255-character buffer are
            // cut short.
            GetPrivateProfileString(Section ?? DefaultSec, Key, "", RetVal, 255, m_EXEPath);
            return RetVal.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(String Key, String Value, String Section = null)
        {
            WritePrivateProfileString(Section ?? DefaultSec, Key, Value, m_EXEPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteKey(String Key, String Section = null)
        {
            // A null value makes the profile function remove the key.
            Write(Key, null, Section ?? DefaultSec);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteSection(String Section = null)
        {
            // A null key removes the whole section.
            Write(null, null, Section ?? DefaultSec);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean KeyExists(String Key, String Section = null)
        {
            // A key stored with an empty value also reports as absent.
            return Read(Key, Section).Length > 0;
        }
    }
}
