/*
 * Holds one row of the D01-TS list for XML: plain fields back most properties, while the two dates
 * are kept as DateTime? and converted to and from text by UltilsSupportCore's VN conversions in
 * each getter and setter. Several string getters never return null, either answering "" or, for
 * TrichYeu and NoiDungThamDinh, a text that GetStoredString looks up in HiddenStrings.Table under
 * id 224. XmlSerializer leaves out a null string element but writes an empty one, so these
 * fallbacks decide which elements always appear in the output.
 */
using JALRERO.Utils;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D01_TS
{
    [Serializable]
    [XmlRoot(ElementName = "ThongTin")]
    public class ThongTin : tkBase, ID01TS_ThongTin
    {
        private int stt;

        private string hoTen;

        private string masoJALRERO;

        private string tenLoaiVanBan;

        private string soVanBan;

        /// <summary>
        /// Only the date is kept, not the text it came from, so a value read from XML is given back
        /// by NgayBanHanh in the format ConvertDateToStringVN writes, not as typed.
        /// </summary>
        private DateTime? ngayBanHanh;

        private string coQuanBanHanh;

        private string trichYeu;

        private string noiDungThamDinh;

        private DateTime? ngayHieuLuc;

        [XmlElement(ElementName = "STT")]
        public virtual int STT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return stt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                stt = value;
            }
        }

        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hoTen;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hoTen = value;
            }
        }

        [XmlElement(ElementName = "MasoJALRERO")]
        public virtual string MasoJALRERO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null is answered as "", so the MasoJALRERO element is written even before a
                // value is set; TenLoaiVanBan, CoQuanBanHanh and HoTen have no such fallback and
                // are left out while null.
                return masoJALRERO ?? "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                masoJALRERO = value;
            }
        }

        [XmlElement(ElementName = "TenLoaiVanBan")]
        public virtual string TenLoaiVanBan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tenLoaiVanBan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tenLoaiVanBan = value;
            }
        }

        [XmlElement(ElementName = "SoVanBan")]
        public virtual string SoVanBan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return soVanBan ?? "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                soVanBan = value;
            }
        }

        [XmlElement(ElementName = "NgayBanHanh")]
        public virtual string NgayBanHanh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no date stored the getter gives "" rather than null, so an empty
                // NgayBanHanh element is still written; whatever ConvertStringToDateVN returns for
                // the incoming text becomes the stored date.
                if (ngayBanHanh.HasValue)
                {
                    return UltilsSupportCore.ConvertDateToStringVN(new DateTime?(ngayBanHanh.Value));
                }
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ngayBanHanh = UltilsSupportCore.ConvertStringToDateVN(value);
            }
        }

        [XmlElement(ElementName = "NgayHieuLuc")]
        public virtual string NgayHieuLuc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ngayHieuLuc.HasValue)
                {
                    return UltilsSupportCore.ConvertDateToStringVN(new DateTime?(ngayHieuLuc.Value));
                }
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ngayHieuLuc = UltilsSupportCore.ConvertStringToDateVN(value);
            }
        }

        [XmlElement(ElementName = "CoQuanBanHanh")]
        public virtual string CoQuanBanHanh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return coQuanBanHanh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                coQuanBanHanh = value;
            }
        }

        [XmlElement(ElementName = "TrichYeu")]
        public virtual string TrichYeu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null field is replaced on each read by the entry GetStoredString fetches for
                // id 224; the field itself stays null, and NoiDungThamDinh falls back to the same
                // entry.
                return (string)(trichYeu ?? GetStoredString(224));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                trichYeu = value;
            }
        }

        [XmlElement(ElementName = "NoiDungThamDinh")]
        public virtual string NoiDungThamDinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)(noiDungThamDinh ?? GetStoredString(224));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                noiDungThamDinh = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredString(int id)
        {
            return HiddenStrings.Table.Get(id);
        }
    }
}
