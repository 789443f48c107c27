/*
 * Wraps the D03-TS worker rows as repeated LaoDong elements; the constructor starts with an empty
 * list, so rows can be added at once without a null check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D03_TS
{
    [Serializable()]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        #region HSDT
        /// <summary>
        /// 34-613
        /// </summary>
        [XmlElement(ElementName = "LaoDong")]
        public List<LaoDong> LaoDong { get; set; }
        #endregion
        public NoiDung()
        {
            LaoDong = new List<Domain.D03_TS.LaoDong>();
        }
    }
}
