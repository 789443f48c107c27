/*
 * Holds the fields shared by TK1TS_ThanhVien_595 rows, layered on TK1_TS.ThanhVien. Each member is
 * a virtual property over a private field or an auto-property, with no validation, so any value
 * set is returned as given. Because the class is marked Serializable, binary serialization copies
 * all these fields along with the inherited ones.
 */
using System;

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class TK1TS_ThanhVien_595Base : TK1_TS.ThanhVien
    {
        /// <summary>
        /// Two Guid members link this row by value: ID_PhuLuc_595 and ID_LaoDong_595. Both read as
        /// Guid.Empty until assigned, and nothing here checks that they match any appendix row.
        /// </summary>
        private Guid _ID_PhuLuc_595;
        public virtual Guid ID_PhuLuc_595
        {
            get { return _ID_PhuLuc_595; }
            set { _ID_PhuLuc_595 = value; }
        }
        /// <summary>Dossier the row was last sent in; cleared when the employee's appendix is saved again (not stored).</summary>
        public virtual Guid ID_HoSoChuyen { get; set; }

        private Guid _ID_LaoDong_595;
        public virtual Guid ID_LaoDong_595
        {
            get { return _ID_LaoDong_595; }
            set { _ID_LaoDong_595 = value; }
        }

        private string _UserName;
        public virtual string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// The three _KS name strings and TenMoiQuanHe are plain text. They are not checked against
        /// each other or against any code value.
        /// </summary>
        private string _TenTinh_KS;
        public virtual string TenTinh_KS
        {
            get { return _TenTinh_KS; }
            set { _TenTinh_KS = value; }
        }

        private string _TenHuyen_KS;
        public virtual string TenHuyen_KS
        {
            get { return _TenHuyen_KS; }
            set { _TenHuyen_KS = value; }
        }

        private string _TenXa_KS;
        public virtual string TenXa_KS
        {
            get { return _TenXa_KS; }
            set { _TenXa_KS = value; }
        }

        private string _TenMoiQuanHe;
        public virtual string TenMoiQuanHe
        {
            get { return _TenMoiQuanHe; }
            set { _TenMoiQuanHe = value; }
        }

        private string _SoSoJALRERO;
        public virtual string SoSoJALRERO
        {
            get { return _SoSoJALRERO; }
            set { _SoSoJALRERO = value; }
        }
    }
}
