/*
 * Holds one record as a flat, serializable set of values. Private fields are grouped by the
 * section comments into record and amendment data, unit, card, person, salary and contribution
 * amounts, personal details and ten spare text slots. Each field is exposed through a virtual
 * property that only reads or writes it. No member computes, validates or links values, so the
 * class keeps no invariants of its own, and checks such as date format or month order fall to the
 * code that fills or reads it. Any subset of properties may be set in any order after
 * construction, and the rest keep their type defaults.
 */
using DataObject;
using System;

namespace DataObject
{
    /// <summary>
    /// The Serializable attribute lets formatters that honour it, such as BinaryFormatter, write
    /// every instance field, private ones included, by field name. For such formatters, renaming,
    /// removing or retyping a field below breaks reading data saved with the old layout, while
    /// renaming only a public property does not.
    /// </summary>
    [Serializable]
    public class HosoCnDNG
    {
        //thong tin ho so
        private string _id;
        private string _amndState;
        /// <summary>
        /// A DateTime field that is never set holds default(DateTime), the smallest DateTime value,
        /// not null, so readers cannot tell a missing date from that value without a separate
        /// convention.
        /// </summary>
        private DateTime _amndDate;
        private string _amndOfficer;
        private string _amndPrev;
        /// <summary>
        /// _amndType is an int and so reads as 0 when never set, while its string neighbours read
        /// as null.
        /// </summary>
        private int _amndType;

        //thông tin đơn vị
        private string _toChucId;
        private string _maDonVi;
        private string _districtId;

        //thông tin thẻ
        private string _keySL;
        private string _keyP;
        private string _maQT;
        private string _loaiDT;
        private string _maNTE;
        private string _soJALRERO;

        //thông tin BN
        private string _ho;
        private string _ten;

        //thong tin tiền lương
        private decimal _hslDK;
        private decimal _pc1DK;
        private decimal _pc2DK;
        private decimal _pc3DK;
        private decimal _pc4DK;
        private decimal _pc5DK;
        private decimal _mlDK;
        private decimal _mlytDK;
        private decimal _hsl;
        private decimal _pc1;
        private decimal _pc2;
        private decimal _pc3;
        private decimal _pc4;
        private decimal _pc5;
        private decimal _ml;
        private decimal _mlyt;
        /// <summary>
        /// _mltt has no _DK partner, unlike the eight fields above it that come in pairs.
        /// </summary>
        private decimal _mltt;
        private decimal _mdDRAROLOR;
        /// <summary>
        /// Start and end months are strings, so the class cannot order them; an end that precedes
        /// its start, or an empty string, is stored exactly as given.
        /// </summary>
        private string _tuThang;
        private string _denThang;
        /// <summary>
        /// The rate fields are plain decimals with no scale or range check, so a rate written as 8
        /// and one written as 0.08 are both accepted; the unit must be agreed by the code that
        /// fills and reads them.
        /// </summary>
        private decimal _tyleJALRERO;
        private decimal _tyleDRAROLOR;
        private decimal _tyleTUDV;
        private string _pa;
        private string _ghiChu;
        private decimal _idHSC47;
        /// <summary>
        /// The pst and psg fields for the three groups are six separate decimals. None is derived
        /// from the salary or rate fields above, so any total built from them has to be computed by
        /// the caller.
        /// </summary>
        private decimal _pstJALRERO;
        private decimal _psgJALRERO;
        private decimal _pstDRAROLOR;
        private decimal _psgDRAROLOR;
        private decimal _pstBHTN;
        private decimal _psgBHTN;

        //thong tin ho so
        private string _soKCB;
        private string _maCV;
        /// <summary>
        /// _ngaySinh, _ngayCMND, _ngayDuyet, _ngayPS and _tuNgay hold dates as strings with no
        /// parsing, so their format is whatever the writer used and an invalid date is stored
        /// without complaint.
        /// </summary>
        private string _ngaySinh;
        /// <summary>
        /// _gioiTinh is an int with no allowed range, so any integer is accepted and a record whose
        /// value was never set reads as 0.
        /// </summary>
        private int _gioiTinh;
        private string _danToc;
        private string _quocTich;
        private string _noiKhai;
        private string _diaChiHK;
        private string _soCMND;
        private string _noiCap;
        private string _ngayCMND;
        private string _diaChi;
        private string _maDT;
        private string _maBV;
        private string _maTinh;
        private string _maHuyen;
        private string _maXa;
        private string _maThon;
        private string _ngayDuyet;
        private string _lanCap;
        private string _ngayPS;
        private string _maVung;
        private string _maPB;
        /// <summary>
        /// _namSinh is an int kept apart from the _ngaySinh string; setting one never updates the
        /// other, so the two can disagree.
        /// </summary>
        private int _namSinh;
        private string _tuNgay;
        /// <summary>
        /// _soThang is an int and may hold zero or a negative count; nothing here derives it from
        /// _tuNgay or from the month strings above.
        /// </summary>
        private int _soThang;
        /// <summary>
        /// _idHoSoCN is a decimal, so an unset value reads as 0 and cannot be told apart from an
        /// explicitly stored 0.
        /// </summary>
        private decimal _idHoSoCN;
        /// <summary>
        /// The ten spare text slots have no fixed meaning in this class; what each holds is decided
        /// by the code that writes them.
        /// </summary>
        private string _addInfo1;
        private string _addInfo2;
        private string _addInfo3;
        private string _addInfo4;
        private string _addInfo5;
        private string _addInfo6;
        private string _addInfo7;
        private string _addInfo8;
        private string _addInfo9;
        private string _addInfo10;
        /// <summary>
        /// ID
        /// </summary>
        public virtual string ID
        {
            // Each property returns or stores its backing field directly, with no null check,
            // trimming or change notification, so an assigned null or empty string is kept as is.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Loại hành động
        /// </summary>
        public virtual string amnd_state
        {
            get { return _amndState; }
            set { _amndState = value; }
        }
        /// <summary>
        /// ngày
        /// </summary>
        public virtual DateTime amnd_date
        {
            get { return _amndDate; }
            set { _amndDate = value; }
        }
        /// <summary>
        /// cán bộ
        /// </summary>
        public virtual string amnd_officer
        {
            get { return _amndOfficer; }
            set { _amndOfficer = value; }
        }
        /// <summary>
        /// ID trước
        /// </summary>
        public virtual string amnd_prev
        {
            get { return _amndPrev; }
            set { _amndPrev = value; }
        }
        /// <summary>
        /// Like every property here, amnd_type is virtual. A subclass may override the accessor,
        /// and a read through a base reference then runs that override rather than reading
        /// _amndType directly.
        /// </summary>
        public virtual int amnd_type
        {
            get { return _amndType; }
            set { _amndType = value; }
        }
        /// <summary>
        /// Mã tổ chức
        /// </summary>
        public virtual string to_chuc_id
        {
            get { return _toChucId; }
            set { _toChucId = value; }
        }
        /// <summary>
        /// Ma don vi
        /// </summary>
        public virtual string ma_don_vi
        {
            get { return _maDonVi; }
            set { _maDonVi = value; }
        }
        /// <summary>
        /// district_id is independent of MA_TINH, MA_HUYEN and MA_XA further down; the class does
        /// not check that a district value matches any of them.
        /// </summary>
        public virtual string district_id
        {
            get { return _districtId; }
            set { _districtId = value; }
        }
        /// <summary>
        /// KEYSL and KEYP store whatever strings they are given; nothing here checks them for
        /// uniqueness or relates one to the other.
        /// </summary>
        public virtual string KEYSL
        {
            get { return _keySL; }
            set { _keySL = value; }
        }
        public virtual string KEYP
        {
            get { return _keyP; }
            set { _keyP = value; }
        }
        public virtual string MAQT
        {
            get { return _maQT; }
            set { _maQT = value; }
        }
        /// <summary>
        /// Loại đối tượng
        /// </summary>
        public virtual string LOAIDT
        {
            get { return _loaiDT; }
            set { _loaiDT = value; }
        }
        public virtual string MA_NTE
        {
            get { return _maNTE; }
            set { _maNTE = value; }
        }
        /// <summary>
        /// Số JALRERO
        /// </summary>
        public virtual string SOBHXH
        {
            // SOBHXH is backed by _soJALRERO, so the property and field names differ. Reflection
            // lookups by property name must use SOBHXH, while binary serialized data records the
            // field name _soJALRERO.
            get { return _soJALRERO; }
            set { _soJALRERO = value; }
        }
        /// <summary>
        /// Họ
        /// </summary>
        public virtual string HO
        {
            get { return _ho; }
            set { _ho = value; }
        }
        /// <summary>
        /// Tên
        /// </summary>
        public virtual string TEN
        {
            get { return _ten; }
            set { _ten = value; }
        }
        public virtual decimal HSL_DK
        {
            get { return _hslDK; }
            set { _hslDK = value; }
        }
        public virtual decimal PC1_DK
        {
            get { return _pc1DK; }
            set { _pc1DK = value; }
        }
        public virtual decimal PC2_DK
        {
            get { return _pc2DK; }
            set { _pc2DK = value; }
        }
        public virtual decimal PC3_DK
        {
            get { return _pc3DK; }
            set { _pc3DK = value; }
        }
        public virtual decimal PC4_DK
        {
            get { return _pc4DK; }
            set { _pc4DK = value; }
        }
        public virtual decimal PC5_DK
        {
            get { return _pc5DK; }
            set { _pc5DK = value; }
        }
        public virtual decimal ML_DK
        {
            get { return _mlDK; }
            set { _mlDK = value; }
        }
        public virtual decimal MLYT_DK
        {
            get { return _mlytDK; }
            set { _mlytDK = value; }
        }
        /// <summary>
        /// Hệ số lương
        /// </summary>
        public virtual decimal HSL
        {
            get { return _hsl; }
            set { _hsl = value; }
        }
        public virtual decimal PC1
        {
            get { return _pc1; }
            set { _pc1 = value; }
        }
        public virtual decimal PC2
        {
            get { return _pc2; }
            set { _pc2 = value; }
        }
        public virtual decimal PC3
        {
            get { return _pc3; }
            set { _pc3 = value; }
        }
        public virtual decimal PC4
        {
            get { return _pc4; }
            set { _pc4 = value; }
        }
        public virtual decimal PC5
        {
            get { return _pc5; }
            set { _pc5 = value; }
        }
        /// <summary>
        /// Mức lương
        /// </summary>
        public virtual decimal ML
        {
            get { return _ml; }
            set { _ml = value; }
        }
        public virtual decimal MLYT
        {
            get { return _mlyt; }
            set { _mlyt = value; }
        }
        public virtual decimal MLTT
        {
            get { return _mltt; }
            set { _mltt = value; }
        }
        /// <summary>
        /// Mức đóng DRAROLOR
        /// </summary>
        public virtual decimal MDBHYT
        {
            // MDBHYT likewise reads and writes _mdDRAROLOR, a field whose name does not match the
            // property, so a search for either name alone will not find both.
            get { return _mdDRAROLOR; }
            set { _mdDRAROLOR = value; }
        }
        /// <summary>
        /// Từ tháng
        /// </summary>
        public virtual string TUTHANG
        {
            get { return _tuThang; }
            set { _tuThang = value; }
        }
        /// <summary>
        /// Đến tháng 
        /// </summary>
        public virtual string DENTHANG
        {
            get { return _denThang; }
            set { _denThang = value; }
        }
        public virtual decimal TYLE_JALRERO
        {
            get { return _tyleJALRERO; }
            set { _tyleJALRERO = value; }
        }
        public virtual decimal TYLE_DRAROLOR
        {
            get { return _tyleDRAROLOR; }
            set { _tyleDRAROLOR = value; }
        }
        public virtual decimal TYLE_TUDV
        {
            get { return _tyleTUDV; }
            set { _tyleTUDV = value; }
        }
        /// <summary>
        /// PA
        /// </summary>
        public virtual string PA
        {
            // PA stores its string as given; nothing here limits it to a set of values.
            get { return _pa; }
            set { _pa = value; }
        }
        /// <summary>
        /// Ghi chú
        /// </summary>
        public virtual string GHICHU
        {
            get { return _ghiChu; }
            set { _ghiChu = value; }
        }
        /// <summary>
        /// ID_HSC47 is a decimal, not a string like ID, so comparing the two needs an explicit
        /// conversion by the caller.
        /// </summary>
        public virtual decimal ID_HSC47
        {
            get { return _idHSC47; }
            set { _idHSC47 = value; }
        }
        public virtual decimal PST_JALRERO
        {
            get { return _pstJALRERO; }
            set { _pstJALRERO = value; }
        }
        /// <summary>
        /// PSG_JALRERO
        /// </summary>
        public virtual decimal PSG_JALRERO
        {
            get { return _psgJALRERO; }
            set { _psgJALRERO = value; }
        }
        public virtual decimal PST_DRAROLOR
        {
            get { return _pstDRAROLOR; }
            set { _pstDRAROLOR = value; }
        }
        public virtual decimal PSG_DRAROLOR
        {
            get { return _psgDRAROLOR; }
            set { _psgDRAROLOR = value; }
        }
        public virtual decimal PST_BHTN
        {
            get { return _pstBHTN; }
            set { _pstBHTN = value; }
        }
        public virtual decimal PSG_BHTN
        {
            get { return _psgBHTN; }
            set { _psgBHTN = value; }
        }
        public virtual string SOKCB
        {
            get { return _soKCB; }
            set { _soKCB = value; }
        }
        public virtual string MACV
        {
            get { return _maCV; }
            set { _maCV = value; }
        }
        /// <summary>
        /// Ngày sinh
        /// </summary>
        public virtual string NGAYSINH
        {
            get { return _ngaySinh; }
            set { _ngaySinh = value; }
        }
        /// <summary>
        /// Gioi tinh
        /// </summary>
        public virtual int GIOITINH
        {
            // Reading GIOITINH on a fresh instance returns 0, which is indistinguishable from an
            // explicitly stored 0.
            get { return _gioiTinh; }
            set { _gioiTinh = value; }
        }
        /// <summary>
        /// Dan Toc
        /// </summary>
        public virtual string DANTOC
        {
            get { return _danToc; }
            set { _danToc = value; }
        }
        /// <summary>
        /// Quoc Tich
        /// </summary>
        public virtual string QUOCTICH
        {
            get { return _quocTich; }
            set { _quocTich = value; }
        }
        /// <summary>
        /// Noi khai sinh
        /// </summary>
        public virtual string NOIKHAI
        {
            get { return _noiKhai; }
            set { _noiKhai = value; }
        }
        /// <summary>
        /// Dia Chi Hk
        /// </summary>
        public virtual string DIACHIHK
        {
            get { return _diaChiHK; }
            set { _diaChiHK = value; }
        }
        /// <summary>
        /// Số CMND
        /// </summary>
        public virtual string SOCMND
        {
            get { return _soCMND; }
            set { _soCMND = value; }
        }
        /// <summary>
        /// Noi cap
        /// </summary>
        public virtual string NOICAP
        {
            get { return _noiCap; }
            set { _noiCap = value; }
        }
        /// <summary>
        /// NGAYCMND
        /// </summary>
        public virtual string NGAYCMND
        {
            get { return _ngayCMND; }
            set { _ngayCMND = value; }
        }
        /// <summary>
        /// Dia Chi
        /// </summary>
        public virtual string DIACHI
        {
            get { return _diaChi; }
            set { _diaChi = value; }
        }
        /// <summary>
        /// Ma Doi Tuong
        /// </summary>
        public virtual string MADT
        {
            get { return _maDT; }
            set { _maDT = value; }
        }
        /// <summary>
        /// Ma Benh vien
        /// </summary>
        public virtual string MA_BV
        {
            get { return _maBV; }
            set { _maBV = value; }
        }
        /// <summary>
        /// Ma Tinh
        /// </summary>
        public virtual string MA_TINH
        {
            get { return _maTinh; }
            set { _maTinh = value; }
        }
        /// <summary>
        /// Ma Huyen
        /// </summary>
        public virtual string MA_HUYEN
        {
            get { return _maHuyen; }
            set { _maHuyen = value; }
        }
        /// <summary>
        /// Ma Xa
        /// </summary>
        public virtual string MA_XA
        {
            get { return _maXa; }
            set { _maXa = value; }
        }
        /// <summary>
        /// Ma Thon
        /// </summary>
        public virtual string MA_THON
        {
            get { return _maThon; }
            set { _maThon = value; }
        }
        /// <summary>
        /// Ngay Duyet
        /// </summary>
        public virtual string NGAYDUYET
        {
            get { return _ngayDuyet; }
            set { _ngayDuyet = value; }
        }
        /// <summary>
        /// Lan Cap
        /// </summary>
        public virtual string LANCAP
        {
            get { return _lanCap; }
            set { _lanCap = value; }
        }
        /// <summary>
        /// Ngay PS
        /// </summary>
        public virtual string NGAYPS
        {
            get { return _ngayPS; }
            set { _ngayPS = value; }
        }
        /// <summary>
        /// Ma Vung
        /// </summary>
        public virtual string MAVUNG
        {
            get { return _maVung; }
            set { _maVung = value; }
        }
        /// <summary>
        /// Ma Phong Ban
        /// </summary>
        public virtual string MAPB
        {
            get { return _maPB; }
            set { _maPB = value; }
        }
        /// <summary>
        /// Nam Sinh
        /// </summary>
        public virtual int NAMSINH
        {
            // NAMSINH returns 0 when never set, so a caller cannot tell an unknown year from an
            // assigned 0 without other data.
            get { return _namSinh; }
            set { _namSinh = value; }
        }
        /// <summary>
        /// TU NGAY
        /// </summary>
        public virtual string TUNGAY
        {
            get { return _tuNgay; }
            set { _tuNgay = value; }
        }
        /// <summary>
        /// SO THANG
        /// </summary>
        public virtual int SOTHANG
        {
            get { return _soThang; }
            set { _soThang = value; }
        }
        /// <summary>
        /// ID_HOSOCN exposes _idHoSoCN unchanged; the decimal type allows fractional values, and
        /// this class does not reject them.
        /// </summary>
        public virtual decimal ID_HOSOCN
        {
            get { return _idHoSoCN; }
            set { _idHoSoCN = value; }
        }
        /// <summary>
        /// add_info_1 to add_info_10 differ only in the field they back. A caller choosing a slot
        /// by number must map that number to the property itself, since the class offers no indexed
        /// access.
        /// </summary>
        public virtual string add_info_1
        {
            get { return _addInfo1; }
            set { _addInfo1 = value; }
        }
        public virtual string add_info_2
        {
            get { return _addInfo2; }
            set { _addInfo2 = value; }
        }
        public virtual string add_info_3
        {
            get { return _addInfo3; }
            set { _addInfo3 = value; }
        }
        public virtual string add_info_4
        {
            get { return _addInfo4; }
            set { _addInfo4 = value; }
        }
        public virtual string add_info_5
        {
            get { return _addInfo5; }
            set { _addInfo5 = value; }
        }
        public virtual string add_info_6
        {
            get { return _addInfo6; }
            set { _addInfo6 = value; }
        }
        public virtual string add_info_7
        {
            get { return _addInfo7; }
            set { _addInfo7 = value; }
        }
        public virtual string add_info_8
        {
            get { return _addInfo8; }
            set { _addInfo8 = value; }
        }
        public virtual string add_info_9
        {
            get { return _addInfo9; }
            set { _addInfo9 = value; }
        }
        public virtual string add_info_10
        {
            get { return _addInfo10; }
            set { _addInfo10 = value; }
        }

        /// <summary>
        /// The constructor sets nothing, so a new instance has null strings, zero numbers and the
        /// default DateTime until its properties are assigned.
        /// </summary>
        public HosoCnDNG() { }
    }
}
