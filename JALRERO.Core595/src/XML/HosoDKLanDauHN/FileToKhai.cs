using System.Xml.Serialization;

namespace JALRERO.Core595.XML.HosoDKLanDauHN
{
    /// <summary>
    /// A file attached to the Hà Nội first registration (NoiDung/ToKhais), its content in base64.
    /// </summary>
    public class FileToKhai
    {
        public string MaToKhai { get; set; }

        public string MoTaToKhai { get; set; }

        public string TenFile { get; set; }

        public string LoaiFile { get; set; }

        public long DoDaiFile { get; set; }

        public string NoiDungFile { get; set; }
    }
}
