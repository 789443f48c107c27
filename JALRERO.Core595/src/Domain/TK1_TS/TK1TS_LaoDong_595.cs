/*
 * Holds extra text, code, identifier and flag values for one record on top of the LaoDong base
 * class, exposing each as a virtual read-write property over a private backing field. The
 * constructor gives almost every field a starting value, so most strings read as empty rather than
 * null on a new object, while MaTinh_CMND starts as "00" and NangNhocDocHai as "1". No property
 * computes, validates or reads another; each setter just overwrites its own field, so any
 * agreement among related values must be kept by the caller. Every accessor is marked NoInlining,
 * and the class is marked serializable, so runtime serialization captures its private fields.
 */
using JALRERO.Core595.Base;
using System;

namespace JALRERO.Core595.Domain.TK1_TS
{
    /// <summary>
    ///  ClassName=TK1TS_LaoDong_595
    /// </summary>
    [System.SerializableAttribute()]
    public class TK1TS_LaoDong_595 : LaoDong , ITK1TS_LaoDong ,IBase_HoTen, IBase_BV, IBase_KS,IBase_NN,IMS1_SMS,IBase_HK
    {
        #region Constructor

        /// <summary>
        /// The LaoDong base constructor runs before this body, so any value the base sets for its
        /// own members is already in place; this body only fills the fields declared in this class,
        /// and nothing here reads them back.
        /// </summary>
        public TK1TS_LaoDong_595()
        {
            // The string fields get an empty string instead of the CLR default of null, so code
            // that calls string methods or concatenates these properties on a fresh object does
            // not hit a null reference.
            _NgayCapCMND = "";
            _NoiCapCMND = "";
            // Unlike the other strings, this one starts non-empty, so a caller testing MaTinh_CMND
            // for empty on a new object gets false unless it first sets the property to "" itself.
            _MaTinh_CMND = "00";
            _NoiKhaiSinh = "";
            _DiaChiHoKhau = "";
            // The second non-empty string default; a fresh object reports NangNhocDocHai as "1"
            // until a caller assigns something else.
            _NangNhocDocHai = "1";
            _MaDonViDC = "";
            _MaTinhDonViDC = "";
            // Booleans are already false by default in the CLR, so this and the later false
            // assignments change nothing at run time; they only make every starting value visible
            // in one place.
            _TraThe = false;
            _MaPhongBan = "";
            _SoTheDRAROLOR = "";
            _Matinh_HK = "";
            _Mahuyen_HK = "";
            _Maxa_HK = "";
            // Goes through the virtual reference_id setter rather than the field, so an override
            // of that setter in a derived type runs here during construction, unlike the next
            // line, which writes its backing field directly.
            reference_id = Guid.Empty;
            // Guid.Empty is the all-zero Guid, the same value a Guid field holds without any
            // assignment, so ID_LaoDong_595 reads as Guid.Empty until set.
            _ID_LaoDong_595= Guid.Empty;
            _TenQuocTich = "";
            _TenDanToc = "";
            _TenTinh_KS = "";
            _TenHuyen_KS = "";
            _TenXa_KS = "";
            _TenTinh_NN = "";
            _TenHuyen_NN = "";
            _TenXa_NN = "";
            _TenTinhBenhVien = "";
            _TenBenhVien = "";
            // LaChuHo and the three LayDiaChiHK flags all start false, so a new object claims none
            // of these states until a caller sets one.
            _LaChuHo = false;
            _LayDiaChiHKTheoKH = false;
            _LayDiaChiHKTheoKH_TV = false;
            _LayDiaChiHKTheoNN = false;
        }
        #endregion
        #region Custom properties
        /// <summary>
        ///  _SoSoJALREROHienCo
        /// </summary>
        private string _SoSoJALREROHienCo;
        /// <summary>
        /// The constructor never assigns _SoSoJALREROHienCo, so this is the only string property in
        /// the class that returns null rather than "" on a newly built object; callers must handle
        /// null here.
        /// </summary>
        public virtual string SoSoJALREROHienCo
        {
            // NoInlining tells the JIT to keep this getter as a real call instead of copying its
            // body into the caller; the same attribute sits on every accessor in the class.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _SoSoJALREROHienCo;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored as given, with no trimming, length check or null check, so
                // an assigned null or empty string is returned unchanged by the getter.
                _SoSoJALREROHienCo = value;
            }
        }
        /// <summary>
        ///  _NgayCapCMND
        /// </summary>
        private string _NgayCapCMND;
        /// <summary>
        /// The value is kept as plain text, not a DateTime, so nothing here parses it or checks its
        /// format; callers that need a date must convert it themselves.
        /// </summary>
        public virtual string NgayCapCMND
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _NgayCapCMND;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _NgayCapCMND = value;
            }
        }
        /// <summary>
        ///  _NoiCapCMND
        /// </summary>
        private string _NoiCapCMND;
        /// <summary>
        /// Starts as "" from the constructor and is replaced only by this setter; no other member
        /// of the class writes to it.
        /// </summary>
        public virtual string NoiCapCMND
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _NoiCapCMND;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _NoiCapCMND = value;
            }
        }
        /// <summary>
        ///  _MaTinh_CMND
        /// </summary>
        private string _MaTinh_CMND;
        /// <summary>
        /// Defaults to "00"; the setter accepts any string, including null, so the "00" default
        /// holds only until the first assignment.
        /// </summary>
        public virtual string MaTinh_CMND
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _MaTinh_CMND;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _MaTinh_CMND = value;
            }
        }
        /// <summary>
        ///  _NoiKhaiSinh
        /// </summary>
        private string _NoiKhaiSinh;
        /// <summary>
        /// Independent of the TenTinh_KS, TenHuyen_KS and TenXa_KS names below; setting one does
        /// not update or check the others.
        /// </summary>
        public virtual string NoiKhaiSinh
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _NoiKhaiSinh;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _NoiKhaiSinh = value;
            }
        }
        /// <summary>
        ///  _DiaChiHoKhau
        /// </summary>
        private string _DiaChiHoKhau;
        /// <summary>
        /// Stored separately from the Matinh_HK, Mahuyen_HK and Maxa_HK values, so the class never
        /// rebuilds this text from them or checks that they agree.
        /// </summary>
        public virtual string DiaChiHoKhau
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _DiaChiHoKhau;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _DiaChiHoKhau = value;
            }
        }
        /// <summary>
        ///  _NangNhocDocHai
        /// </summary>
        private string _NangNhocDocHai;
        /// <summary>
        /// Typed as string even though its default "1" is numeric text, so comparisons on it are
        /// string comparisons, and any text, including null, can be stored.
        /// </summary>
        public virtual string NangNhocDocHai
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _NangNhocDocHai;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _NangNhocDocHai = value;
            }
        }
        /// <summary>
        ///  _MaDonViDC
        /// </summary>
        private string _MaDonViDC;
        /// <summary>
        /// MaDonViDC and MaTinhDonViDC are separate fields with no link enforced here; changing one
        /// leaves the other as it was.
        /// </summary>
        public virtual string MaDonViDC
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _MaDonViDC;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _MaDonViDC = value;
            }
        }
        /// <summary>
        ///  _MaTinhDonViDC
        /// </summary>
        private string _MaTinhDonViDC;
        /// <summary>
        /// Starts as "" like MaDonViDC; the class does nothing to keep the two values consistent.
        /// </summary>
        public virtual string MaTinhDonViDC
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _MaTinhDonViDC;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _MaTinhDonViDC = value;
            }
        }
        /// <summary>
        ///  _TraThe
        /// </summary>
        private bool _TraThe;
        /// <summary>
        /// A plain flag with no side effects; setting it triggers no change to any other field of
        /// the class.
        /// </summary>
        public virtual bool TraThe
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TraThe;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TraThe = value;
            }
        }
        /// <summary>
        ///  _MaPhongBan
        /// </summary>
        private string _MaPhongBan;
        /// <summary>
        /// Starts as ""; the setter stores any string as given.
        /// </summary>
        public virtual string MaPhongBan
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _MaPhongBan;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _MaPhongBan = value;
            }
        }
        /// <summary>
        ///  _SoTheDRAROLOR
        /// </summary>
        private string _SoTheDRAROLOR;
        /// <summary>
        /// Starts as ""; stored and returned unchanged, with no format or length check.
        /// </summary>
        public virtual string SoTheDRAROLOR
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _SoTheDRAROLOR;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _SoTheDRAROLOR = value;
            }
        }
        /// <summary>
        ///  _Matinh_HK
        /// </summary>
        private string _Matinh_HK;
        /// <summary>
        /// Matinh_HK, Mahuyen_HK and Maxa_HK are three independent strings, all starting as "";
        /// nothing here checks that the three values belong together.
        /// </summary>
        public virtual string Matinh_HK
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Matinh_HK;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _Matinh_HK = value;
            }
        }
        /// <summary>
        ///  _Mahuyen_HK
        /// </summary>
        private string _Mahuyen_HK;
        /// <summary>
        /// Can be set without Matinh_HK being set first; the class imposes no order on these
        /// assignments.
        /// </summary>
        public virtual string Mahuyen_HK
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Mahuyen_HK;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _Mahuyen_HK = value;
            }
        }
        /// <summary>
        ///  _Maxa_HK
        /// </summary>
        private string _Maxa_HK;
        /// <summary>
        /// Like the other two _HK values, stored as given and never derived from DiaChiHoKhau or
        /// the LayDiaChiHK flags.
        /// </summary>
        public virtual string Maxa_HK
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Maxa_HK;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _Maxa_HK = value;
            }
        }
        /// <summary>
        /// Mã định danh
        ///  reference_id
        /// </summary>
        private Guid _reference_id;
        /// <summary>
        /// Holds Guid.Empty after construction because the constructor sets it through this setter;
        /// callers can compare against Guid.Empty to tell whether a real value was ever assigned.
        /// </summary>
        public virtual Guid reference_id
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _reference_id;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _reference_id = value;
            }
        }
        /// <summary>
        ///  _ID_LaoDong_595
        /// </summary>
        private Guid _ID_LaoDong_595;
        /// <summary>
        /// Starts as Guid.Empty; the class never generates a new Guid for it, so any identifier
        /// must come from the caller.
        /// </summary>
        public virtual Guid ID_LaoDong_595
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ID_LaoDong_595;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _ID_LaoDong_595 = value;
            }
        }
        /// <summary>
        ///  _TenQuocTich
        /// </summary>
        private string _TenQuocTich;
        /// <summary>
        /// The Ten properties from here to TenBenhVien all start as "" and are stored as given;
        /// none of them is derived from or checked against any other value in this class.
        /// </summary>
        public virtual string TenQuocTich
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenQuocTich;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenQuocTich = value;
            }
        }
        /// <summary>
        ///  _TenDanToc
        /// </summary>
        private string _TenDanToc;
        public virtual string TenDanToc
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenDanToc;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenDanToc = value;
            }
        }
        /// <summary>
        ///  _TenTinh_KS
        /// </summary>
        private string _TenTinh_KS;
        /// <summary>
        /// TenTinh_KS, TenHuyen_KS and TenXa_KS are set one by one; assigning a new TenTinh_KS does
        /// not clear the other two.
        /// </summary>
        public virtual string TenTinh_KS
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenTinh_KS;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenTinh_KS = value;
            }
        }
        /// <summary>
        ///  _TenHuyen_KS
        /// </summary>
        private string _TenHuyen_KS;
        public virtual string TenHuyen_KS
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenHuyen_KS;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenHuyen_KS = value;
            }
        }
        /// <summary>
        ///  _TenXa_KS
        /// </summary>
        private string _TenXa_KS;
        public virtual string TenXa_KS
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenXa_KS;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenXa_KS = value;
            }
        }
        /// <summary>
        ///  _TenTinh_NN
        /// </summary>
        private string _TenTinh_NN;
        /// <summary>
        /// The _NN names follow the same rule as the _KS names: three independent fields, each
        /// replaced only by its own setter.
        /// </summary>
        public virtual string TenTinh_NN
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenTinh_NN;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenTinh_NN = value;
            }
        }
        /// <summary>
        ///  _TenHuyen_NN
        /// </summary>
        private string _TenHuyen_NN;
        public virtual string TenHuyen_NN
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenHuyen_NN;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenHuyen_NN = value;
            }
        }
        /// <summary>
        ///  _TenXa_NN
        /// </summary>
        private string _TenXa_NN;
        public virtual string TenXa_NN
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenXa_NN;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenXa_NN = value;
            }
        }
        /// <summary>
        ///  _TenTinhBenhVien
        /// </summary>
        private string _TenTinhBenhVien;
        /// <summary>
        /// TenTinhBenhVien and TenBenhVien are not linked here, so one can change while the other
        /// keeps its old value.
        /// </summary>
        public virtual string TenTinhBenhVien
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenTinhBenhVien;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenTinhBenhVien = value;
            }
        }
        /// <summary>
        ///  _TenBenhVien
        /// </summary>
        private string _TenBenhVien;
        public virtual string TenBenhVien
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TenBenhVien;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _TenBenhVien = value;
            }
        }
        #endregion
        #region custom biến để phần biệt dữ liệu
        /// <summary>
        ///  _LaChuHo
        /// </summary>
        private bool _LaChuHo;
        /// <summary>
        /// Starts false; the setter stores the flag with no effect on the address fields or the
        /// LayDiaChiHK flags.
        /// </summary>
        public virtual bool LaChuHo
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _LaChuHo;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _LaChuHo = value;
            }
        }
        /// <summary>
        ///  _LayDiaChiHKTheoKH
        /// </summary>
        private bool _LayDiaChiHKTheoKH;
        /// <summary>
        /// LayDiaChiHKTheoKH, LayDiaChiHKTheoKH_TV and LayDiaChiHKTheoNN are separate booleans;
        /// nothing here keeps them mutually exclusive, so more than one can be true at once.
        /// </summary>
        public virtual bool LayDiaChiHKTheoKH
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _LayDiaChiHKTheoKH;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _LayDiaChiHKTheoKH = value;
            }
        }
        /// <summary>
        ///  _LayDiaChiHKTheoKH_TV
        /// </summary>
        private bool _LayDiaChiHKTheoKH_TV;
        /// <summary>
        /// Setting this flag does not clear LayDiaChiHKTheoKH or LayDiaChiHKTheoNN, and it does not
        /// copy any address into the _HK fields.
        /// </summary>
        public virtual bool LayDiaChiHKTheoKH_TV
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _LayDiaChiHKTheoKH_TV;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                _LayDiaChiHKTheoKH_TV = value;
            }
        }
        /// <summary>
        ///  _LayDiaChiHKTheoNN
        /// </summary>
        private bool _LayDiaChiHKTheoNN;
        /// <summary>
        /// Like the other two flags, only recorded here; the class copies no address values when it
        /// is set.
        /// </summary>
        public virtual bool LayDiaChiHKTheoNN
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _LayDiaChiHKTheoNN;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            set
            {
                // Only this setter writes the field after construction; no other member of the
                // class reads or resets it.
                _LayDiaChiHKTheoNN = value;
            }
        }
        #endregion
    }
}
