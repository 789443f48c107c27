namespace JALRERO.Utils
{
    /// <summary>
    /// Thông tin sheet cần đọc trong file excel
    /// </summary>
    public class ExcelSheet
    {
        public int SheetIndex { get; set; }

        public string SheetName { get; set; }

        public string NameDataTable { get; set; }

        /// <summary>
        /// Dòng bắt đầu dữ liệu (-1: ngay sau dòng header)
        /// </summary>
        public int StartRowData { get; set; } = -1;

        public int StartRowIndexHeader { get; set; }

        public bool TcvnToUnicode { get; set; }
    }

    /// <summary>
    /// Tiến trình đọc file excel
    /// </summary>
    public class ReadExcelEventArgs : System.EventArgs
    {
        public string Message { get; set; }

        public int MaxRow { get; set; }

        public int RowIndex { get; set; }
    }
}
