/*
 * Defines log categories as an int-backed enum, numbered 0 through 67 with no gaps, plus alias
 * names that reuse earlier values instead of adding new codes.
 */
namespace System
{
    public enum LogFileType
    {
        /// <summary>
        /// Every code is set explicitly, so reordering members leaves each name's number unchanged;
        /// a new category should take 68 or above unless it is meant to share an existing code.
        /// </summary>
        TRACE = 0, MESSAGE = 1, EXCEPTION = 2, PROCESS = 3,
        KYSO = 4, GUI = 5, XUATFILE = 6, UPDATE = 7, BACKUP = 8, LOGSERVICE = 9, EXCEPTIONSignService = 10,
        VALIDATEXML = 11, VALIDATE = 12, ALL = 13, DEBUG = 14, INFO = 15, WARN = 16,
        ERROR = 17, FATAL = 18, EXCUTE_FUNCTION_AND_TIME = 19, SYN_EMPLOYEE_TIME = 20,

        // Other kinds of log that the callers write
        FILE = 21, DATABASE = 22, Service = 23, SIGN_LOI = 24, SIGN_THANHCONG = 25, WebClient = 26, LOG_FILE = 27,
        SYSTEM_INFO = 28, SYSTEM = 29, LogImportError = 30, DataService = 31, HISTORY = 32, DoiTuongThamGia = 33,
        BigData = 34, VERIFY = 35, TEXT = 36, LogOther = 37, Importing = 38, XML = 39, User = 40, TestSign = 41,
        NhanThanService2 = 42, ExceptionService = 43, ExceptionLog = 44, Client = 45, Center = 46, Call = 47,
        BugReport = 48, APPLICATION = 49, _500_IMPORT_FILE_EXCEL_NHANSU = 50, Ws = 51, Web = 52, SystemLog = 53,
        SERVICE_EXCEPTION = 54, QD595_XML = 55, NET = 56, Log_6890 = 57, LogError = 58, Log = 59, KETXUAT = 60,
        ErrorRun = 61, EXCEL = 62, Digital = 63, Commom = 64, CQDT_BO_HOI_GUI = 65, BUG = 66, Errol = 67,

        // The same kinds under the other spellings the callers use
        Trace = TRACE, Exception = EXCEPTION, Update = UPDATE, Backup = BACKUP, Debug = DEBUG, Info = INFO,
        /// <summary>
        /// These aliases equal their upper-case counterparts, so Error == ERROR is true, and
        /// ToString on 17 may return either name.
        /// </summary>
        Error = ERROR, File = FILE, Database = DATABASE
    }

}
