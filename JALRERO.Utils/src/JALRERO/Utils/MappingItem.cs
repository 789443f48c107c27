namespace JALRERO.Utils
{
    /// <summary>
    /// One column mapping from source to destination, with type and title.
    /// </summary>
    public class MappingItem
    {
        public string source { get; set; }
        public string destination { get; set; }
        public string dataType { get; set; }
        public string title { get; set; }
        public bool required { get; set; }
        /// <summary>Thuộc tính nhận giá trị (khóa của bảng mapping khi nhập excel nhân sự).</summary>
        public string PropertyName { get; set; }
        /// <summary>Cột của lưới xem trước: Key = thuộc tính, Value = tiêu đề.</summary>
        public MappingItem595.ColumnItem Column { get; set; }
    }
}
