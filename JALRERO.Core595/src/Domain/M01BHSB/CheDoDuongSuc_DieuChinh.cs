/*
 * Holds the adjustment records for one benefit type. XmlElement on the list writes each item as a
 * repeated LaoDong element with no wrapper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace JALRERO.Core595.Domain.M01BHSB
{
    [Serializable]
    public class CheDoDuongSuc_DieuChinh
    {
        [XmlElement(ElementName = "LaoDong")]
        public List<M01BHSB_LaoDong_CheDoDuongSuc_DieuChinh> LaoDong { get; set; }

        public CheDoDuongSuc_DieuChinh()
        {
            // Starting with an empty list lets callers add items without a null check.
            LaoDong = new List<M01BHSB_LaoDong_CheDoDuongSuc_DieuChinh>();
        }
    }
}
