using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML
{
    [Serializable]
    [XmlRoot(ElementName = "FileToKhai")]
    public class FileToKhai
    {
        public FileToKhai()
        {
            
        }

        [XmlElement(ElementName = "MaToKhai")] 
        public string MaToKhai { get; set; }

        [XmlElement(ElementName = "MoTaToKhai")] 
        public string MoTaToKhai { get; set; }

        [XmlElement(ElementName = "TenFile")] 
        public string TenFile { get; set; }

        [XmlElement(ElementName = "LoaiFile")] 
        public string LoaiFile { get; set; }

        [XmlElement(ElementName = "DoDaiFile")]
        public int DoDaiFile { get; set; }

        [XmlElement(ElementName = "NoiDungFile")] 
        public string NoiDungFile { get; set; }
    }
}
