/*
 * Holds the ChungTu records of a NoiDung element, each written as a repeated ChungTu element with
 * no wrapper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GKTTL
{
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        public NoiDung()
        {
            // A new instance starts with an empty list rather than null.
            ChungTu = new List<ChungTu>();
        }

        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu { get; set; }
    }
}
