using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.XNDT
{
    [Serializable]
    public class XNDT_NoiDung_595 : ChungTu, JALRERO.Core595.Base.IC70aHD_ID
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

        /// <summary>Dossier code of the claim the paper was sent with; empty until sent.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual string MaHoSo_HD { get; set; }

        public virtual Guid ID_C70a_595 { get; set; }
    }
}
