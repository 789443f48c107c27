/*
 * Holds the LaoDong entries that XmlSerializer writes as repeated LaoDong elements directly under
 * a NoiDung root, with no wrapping list element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;



namespace JALRERO.Core595.Domain.D02_TS
{
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        private List<LaoDong> laoDong;
        [XmlElement(ElementName = "LaoDong")]
        public List<LaoDong> LaoDong
        {
            get { return laoDong; }
            set { laoDong = value; }
        }

        public NoiDung()
        {
            // Starting with an empty list lets callers add entries without a null check.
            this.LaoDong = new List<LaoDong>();
        }
    }
}
