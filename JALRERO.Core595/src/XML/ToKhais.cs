using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML
{
    /// <summary>
    /// The forms of a dossier envelope (ThongTinHoSo/ToKhais), one FileToKhai each.
    /// </summary>
    [Serializable]
    public class ToKhais
    {
        public ToKhais()
        {
            FileToKhai = new List<FileToKhai>();
        }

        [XmlElement(ElementName = "FileToKhai")]
        public List<FileToKhai> FileToKhai { get; set; }
    }
}
