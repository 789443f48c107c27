/*
 * Holds the record list, which starts empty; XmlElement on a list writes each item as a sibling
 * ChungTu element with no wrapper.
 */
namespace JALRERO.Core595.Domain.GRV
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable]
    public class NoiDung
    {
        public NoiDung()
        {
            this.ChungTu = new List<ChungTu>();
        }

        [XmlElement(ElementName="ChungTu")]
        public List<ChungTu> ChungTu { get; set; }
    }
}
