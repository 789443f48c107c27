namespace JALRERO.Utils
{
    /// <summary>
    /// Ánh xạ một cột của file excel nhân sự (MappingFiles) vào thuộc tính của lao động
    /// </summary>
    public class MappingItem595
    {
        public string Key { get; set; }
        public string MappingName { get; set; }
        public string title { get; set; }
        public ColumnItem Column { get; set; }

        public class ColumnItem
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
}
