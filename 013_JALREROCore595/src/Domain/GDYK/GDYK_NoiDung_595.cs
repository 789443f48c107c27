using JALRERO.Core595.Base;
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GDYK
{
    [Serializable]
    public class GDYK_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        private Guid _idC70a595;

        public virtual Guid ID_C70a_595
        {
            get { return this._idC70a595; }
            set { this._idC70a595 = value; }
        }
    }
}
