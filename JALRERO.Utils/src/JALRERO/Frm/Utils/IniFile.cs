/*
 * Stores and fetches string settings in an INI file through the private profile wrappers, with the
 * executing assembly's name as both the default section and the folder of the default file.
 * Instance shares one object built with no path, and KeyExists, DeleteKey and DeleteSection all go
 * through Read or Write.
 */
namespace JALRERO.Frm.Utils
{
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class IniFile
    {
        /// <summary>
        /// Created once when the type loads, and with no path passed it always points at the
        /// default file.
        /// </summary>
        private static IniFile Instance_IniFile = new IniFile(null);
        private string strFile;
        public const string SHOW_CUSTOMER_RATING = "SHOW_CUSTOMER_RATING";
        public const string ALLOW_LOAD_PAGE = "ALLOW_LOAD_PAGE";
        public const string ALLOW_LOAD_XML = "ALLOW_LOAD_XML";
        public const string NHAN_SU_EXPORT_EXCEL_THEO_DIA_CHI = "NHAN_SU_EXPORT_EXCEL_THEO_DIA_CHI";
        public const string Allow_Visible_SynLaoDong = "Allow_Visible_SynLaoDong";
        public const string ALLOW_VALIDATE_KE_KHAI_TO_KHAI = "ALLOW_VALIDATE_KE_KHAI_TO_KHAI";
        public const string Allow_Off_Veryfi_Tokenmanager = "Allow_Off_Veryfi_Tokenmanager";
        public const string Allow_On_FillNsLaoDong = "Allow_On_FillNsLaoDong";
        public const string Allow_On_TK1_595 = "Allow_On_TK1_595";
        public const string MAX_ROW_DISPLAY_EMPLOYEE_MANAGER = "MAX_ROW_DISPLAY_EMPLOYEE_MANAGER";
        public const string ID_QUICK_MESSAGE_NEWEST = "ID_QUICK_MESSAGE_NEWEST";
        public const string ALLOW_FILL_SDT_TEXT_30111_HN = "ALLOW_FILL_SDT_TEXT_30111_HN";
        public const string ALLOW_SHOW_FORM_QD_166 = "ALLOW_SHOW_FORM_QD_166";
        public const string Allow_Verify_HN = "Allow_Verify_HN";
        /// <summary>
        /// Instance field initializers run before the constructor body, so this name is already set
        /// when the constructor builds the default path.
        /// </summary>
        private string sSection = Assembly.GetExecutingAssembly().GetName().Name;

        public static IniFile Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance_IniFile;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IniFile(string IniPath = null)
        {
            // A relative path resolves against the current working directory at construction, not
            // the executable's folder: for an assembly named App run from C:\Work the default is
            // C:\Work\App\ECLookUplite.ini.
            this.strFile = new FileInfo((IniPath ?? (this.sSection + @"\ECLookUplite.ini"))).FullName.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KeyExists(string Key, string Section = null)
        {
            // A key stored with an empty value reads the same as a missing one, so it counts as
            // absent.
            return (this.Read(Key, Section).Length > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Read(string Key, string Section = null)
        {
            // The same 255 is passed as the size limit, so that is the most a single read can
            // return.
            StringBuilder strBuffer = new StringBuilder(255);
            GetPrivateProfileString(Section ?? this.sSection, Key, "", strBuffer, 255, this.strFile);
            return strBuffer.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string Key, string Value, string Section = null)
        {
            WritePrivateProfileString(Section ?? this.sSection, Key, Value, this.strFile);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteKey(string Key, string Section = null)
        {
            this.Write(Key, null, Section ?? this.sSection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteSection(string Section = null)
        {
            this.Write(null, null, Section ?? this.sSection);
        }
    }
}
