/*
 * Holds the fields shared by TK1TS_PhuLuc_595 and TK1TS_PhuLuc_595Syn, on top of those inherited
 * from TK1_TS.PhuLuc. Every member is a virtual property over a private field or an auto-property,
 * with no checks, so a value set is read back unchanged. Unset members keep their defaults:
 * Guid.Empty for the Guids, null for the strings and false for the two flags.
 */
using System;

#pragma warning disable 1591

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class TK1TS_PhuLuc_595Base : TK1_TS.PhuLuc
    {
        /// <summary>Dossier the row was last sent in; cleared when the employee's appendix is saved again (not stored).</summary>
        public virtual Guid ID_HoSoChuyen { get; set; }

        /// <summary>Dossier number of the employee the appendix belongs to (not stored).</summary>
        public virtual string MaHoSo { get; set; }

        /// <summary>
        /// Stays Guid.Empty until assigned, so a lookup by this value cannot tell an unassigned row
        /// from one set to Guid.Empty.
        /// </summary>
        private Guid _ID_LaoDong_595;
        public virtual Guid ID_LaoDong_595
        {
            get { return _ID_LaoDong_595; }
            set
            {
                _ID_LaoDong_595 = value;
            }
        }

        private string _UserName;
        public virtual string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
            }
        }

        /// <summary>
        /// TenTinh, TenHuyen, TenXa and TenThon are stored independently; nothing here keeps them
        /// consistent with one another.
        /// </summary>
        private string _TenTinh;
        public virtual string TenTinh
        {
            get { return _TenTinh; }
            set
            {
                _TenTinh = value;
            }
        }

        private string _TenHuyen;
        public virtual string TenHuyen
        {
            get { return _TenHuyen; }
            set
            {
                _TenHuyen = value;
            }
        }

        private string _TenXa;
        public virtual string TenXa
        {
            get { return _TenXa; }
            set
            {
                _TenXa = value;
            }
        }

        private string _TenThon;
        public virtual string TenThon
        {
            get { return _TenThon; }
            set
            {
                _TenThon = value;
            }
        }

        /// <summary>
        /// LayDiaChiHKTheoKS and LayDiaChiHKTheoNN are separate bools, so nothing in this class
        /// stops both from being true at once.
        /// </summary>
        private bool _LayDiaChiHKTheoKS;
        public virtual bool LayDiaChiHKTheoKS
        {
            get { return _LayDiaChiHKTheoKS; }
            set
            {
                _LayDiaChiHKTheoKS = value;
            }
        }

        private bool _LayDiaChiHKTheoNN;
        public virtual bool LayDiaChiHKTheoNN
        {
            get { return _LayDiaChiHKTheoNN; }
            set
            {
                _LayDiaChiHKTheoNN = value;
            }
        }
    }
}
