/*
 * Holds the ChungTu records that sit under the NoiDung element.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace JALRERO.Core595.Domain.TTMTH
{
    [Serializable, XmlRoot(ElementName = "NoiDung")]
    public partial class NoiDung
    {
        /// <summary>
        /// XmlElement on a list makes each item a repeated ChungTu element with no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu { get; set; }

        public NoiDung()
        {
            InitializeNoiDung(this);
        }
    }
}
