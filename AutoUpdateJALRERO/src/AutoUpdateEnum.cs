namespace AutoUpdateJALRERO
{
    /// <summary>
    /// Enum Update
    /// </summary>
    public enum ConfixUpdate
    {
        /// <summary>
        /// Service Default
        /// </summary>
        Default = 0,

        /// <summary>
        /// Service Update AU
        /// </summary>
        UpdateAU = 1,

        /// <summary>
        /// Service Update AU Test
        /// </summary>            
        UpdateAU_Test = 2,

        /// <summary>
        /// Service Update Test 
        /// </summary>
        Update_Test = 3,

        /// <summary
        /// > Service Update Release
        /// </summary>
        Update = 4
    }

    /// <summary>
    /// Enum Ghi File Log
    /// </summary>
    public enum LogFileType
    {
        /// <summary>
        /// trung gian
        /// </summary>
        TRACE,

        /// <summary>
        /// cảnh báo
        /// </summary>
        MESSAGE,
        
        /// <summary>
        /// Lỗi
        /// </summary>
        EXCEPTION,

        /// <summary>
        /// Process
        /// </summary>
        PROCESS,

        /// <summary>
        /// Log Kí Số
        /// </summary>
        KYSO,

        /// <summary>
        /// Log Giao Diện
        /// </summary>
        GUI,

        /// <summary>
        /// Log Xuất File XML
        /// </summary>
        XUATFILE,

        /// <summary>
        /// Log Update
        /// </summary>
        UPDATE,

        /// <summary>
        /// Log Backup
        /// </summary>
        BACKUP,

        /// <summary>
        /// Log Update LogService
        /// </summary>
        LOGSERVICE
    }
}
