using JALRERO.Core595.Base;
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.NNC
{
    [Serializable]
    public class NNC_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        Guid _ID_C70a_595;
        /// <summary>
        /// Has no Xml attribute, so XmlSerializer names its element ID_C70a_595.
        /// </summary>
        public virtual Guid ID_C70a_595 { get => _ID_C70a_595; set => _ID_C70a_595 = value; }
    }
}
