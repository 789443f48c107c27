using System.IO;

namespace JALRERO.Utils
{
    /// <summary>
    /// Thông tin chung điền vào file word mẫu (mỗi thuộc tính thay cho nội dung có Tag cùng tên)
    /// </summary>
    public class InforExportWord
    {
        public string TenCQBHXH { get; set; }

        public FileInfo ChuKy { get; set; }

        public FileInfo BarCode { get; set; }

        public string Ngay { get; set; }

        public string Thang { get; set; }

        public string Nam { get; set; }

        public string TenBangKe { get; set; }

        public string KemTheo { get; set; }
    }
}
