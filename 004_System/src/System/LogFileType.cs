namespace System
{
    public enum LogFileType
    {
        TRACE = 0, MESSAGE = 1, EXCEPTION = 2, PROCESS = 3,
        KYSO = 4, GUI = 5, XUATFILE = 6, UPDATE = 7, BACKUP = 8, LOGSERVICE = 9, EXCEPTIONSignService = 10,
        VALIDATEXML = 11, VALIDATE = 12, ALL = 13, DEBUG = 14, INFO = 15, WARN = 16,
        ERROR = 17, FATAL = 18, EXCUTE_FUNCTION_AND_TIME = 19, SYN_EMPLOYEE_TIME = 20

    }

}
