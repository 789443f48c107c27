/*
 * Represents the NoiDung XML element as a list of ChungTu entries for XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GDYK
{
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        private List<ChungTu> _chungTu;

        /// <summary>
        /// Items become repeated ChungTu elements directly under NoiDung, with no wrapping list
        /// element.
        /// </summary>
        [XmlElement(ElementName = "ChungTu")]

        public List<ChungTu> ChungTu
        {
            get
            {
                return _chungTu;
            }
            set
            {
                _chungTu = value;
            }
        }
    }
}
