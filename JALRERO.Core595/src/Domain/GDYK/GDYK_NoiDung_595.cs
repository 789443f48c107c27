using JALRERO.Core595.Base;
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GDYK
{
    [Serializable]
    public class GDYK_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        [NonSerialized]
        private JALRERO.Core595.Domain.C70aHD.C70aHD_595 _c70aHD;

        /// <summary>The C70a-HD row the paper belongs to: setting it links the paper to the row (ID_C70a_595) and to its batch.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual JALRERO.Core595.Domain.C70aHD.C70aHD_595 C70aHD_ThongTinKhac_595
        {
            get { return _c70aHD; }
            set
            {
                _c70aHD = value;
                if (value != null)
                {
                    ID_C70a_595 = value.ID;
                    dot_ke_khai_id = value.dot_ke_khai_id;
                }
            }
        }

        private Guid _idC70a595;

        public virtual Guid ID_C70a_595
        {
            get { return this._idC70a595; }
            set { this._idC70a595 = value; }
        }
    }
}
