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
    }
}
