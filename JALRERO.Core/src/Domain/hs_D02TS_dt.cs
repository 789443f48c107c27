/*
 * Holds one row of data as backing fields behind virtual get/set properties, with no validation or
 * conversion. Forty-five of the numbered text columns ct01 to ct50 are exposed under two names, a
 * CTnn property and a named alias over the same field. The alias setter stores the value and then
 * calls the matching static SetCTnn helper, which casts the target back to this class and assigns
 * through the virtual CTnn setter. The constructor calls InitializeRuntime and InitializeInstance,
 * both empty, so a new row keeps the language defaults: null for strings and nullable numbers, 0
 * for int and double, DateTime.MinValue for ModifiedDate.
 */
namespace JALRERO.Core.Domain {
    using System;
    
    
    [Serializable()]
    public partial class hs_D02TS_dt {
        
        /// <summary>
        /// Backing field of ID. As an int it starts at 0 and can never be null, so code that needs
        /// to know whether a key was assigned cannot tell an unset row from one keyed 0 by this
        /// value alone.
        /// </summary>
        private int id;
        
        /// <summary>
        /// Backing field of IdRef, also 0 until set; nothing in this class relates it to id, idMas
        /// or hoSoId, so any link between them is kept by callers.
        /// </summary>
        private int idRef;
        
        /// <summary>
        /// Shared storage of CT01 and STT_CT01. Neither property keeps a copy, so whichever of the
        /// two was assigned last decides what both return.
        /// </summary>
        private string ct01;
        
        /// <summary>
        /// Shared by CT02 and HoTen2, and null until one of them is set, since the constructor
        /// assigns nothing. Field-based serialization of this [Serializable] class writes the value
        /// once, even though two properties expose it.
        /// </summary>
        private string ct02;
        
        private string ct03;
        
        private string ct04;
        
        private string ct05;
        
        private string ct06;
        
        private string ct07;
        
        private string ct08;
        
        private string ct09;
        
        private string ct10;
        
        private string ct11;
        
        private string ct12;
        
        private string ct13;
        
        private string ct14;
        
        private string ct15;
        
        private string ct16;
        
        private string ct17;
        
        private string ct18;
        
        private string ct19;
        
        private string ct20;
        
        private string ct21;
        
        /// <summary>
        /// The fields from level through tGBHXH each back exactly one property and have no SetXX
        /// helper, so they are written only through their own setter or by field-level
        /// serialization.
        /// </summary>
        private string level;
        
        private string calcID;
        
        private string bold;
        
        private string backColor;
        
        private string error;
        
        private string loai;
        
        private string pA;
        
        private string traThe;
        
        /// <summary>
        /// Independent of ct07: assigning CT07 or PhuCapTNVK leaves CT07B as it was, and assigning
        /// CT07B leaves ct07 alone.
        /// </summary>
        private string ct07B;
        
        /// <summary>
        /// Independent of ct12 in the same way; HeSoLuong and CT12 never read or write this field.
        /// </summary>
        private string ct12B;
        
        private string mType;
        
        private string move;
        
        private string draroLor_TN;
        
        private string draroLor_DN;
        
        private string mANN;
        
        private string tENNN;
        
        private string hAVEBHXH;
        
        private string tGBHXH;
        
        /// <summary>
        /// idMas, hoSoId, loaiHienThi, loaiTinhToan and sTT are plain ints, 0 until set; unlike the
        /// string columns they can never be null, so 0 is their only empty state.
        /// </summary>
        private int idMas;
        
        private int hoSoId;
        
        private int loaiHienThi;
        
        private int loaiTinhToan;
        
        private int sTT;
        
        private string idCongTy;
        
        /// <summary>
        /// Non-nullable DateTime: an unset row reports DateTime.MinValue, not null, so a test for a
        /// row that was never modified has to compare with that value.
        /// </summary>
        private System.DateTime modifiedDate;
        
        private string modifiedBy;
        
        private string maHoSo;
        
        /// <summary>
        /// Kept apart from ct15: assigning GIOITINH does not change GIOITINHSMS, so the two can
        /// differ unless a caller copies one into the other.
        /// </summary>
        private string gIOITINHSMS;
        
        /// <summary>
        /// Not derived from ct20, ct39 or ct40; it holds whatever was last assigned to
        /// TenNoiKhaiSinhAll and stays null otherwise.
        /// </summary>
        private string tenNoiKhaiSinhAll;
        
        private string quocTich;
        
        private string tenCha;
        
        private string tenMe;
        
        private string thanNhanKhac;
        
        private string dienThoai;
        
        private string email;
        
        private string mucDongBHXHTN;
        
        private string pTDBHXHTN;
        
        private string doiTuongDRAROLOR;
        
        private string mucDongDRAROLOR;
        
        private string pTDBHYT;
        
        private string ct22;
        
        /// <summary>
        /// Held separately from ct22, so a change made through DIACHI or CT22 does not refresh the
        /// text stored here.
        /// </summary>
        private string tenDiaChiAll;
        
        private string ct23;
        
        /// <summary>
        /// Same for ct23: assigning HOKHAU or CT23 leaves TenHoKhauAll with its own earlier value.
        /// </summary>
        private string tenHoKhauAll;
        
        private string ct24;
        
        private string ct25;
        
        private string ct26;
        
        private string ct27;
        
        private string ct28;
        
        private string ct29;
        
        private string ct30;
        
        private string ct31;
        
        private string ct32;
        
        private string ct33;
        
        private string ct34;
        
        private string ct35;
        
        private string ct36;
        
        private string ct37;
        
        private string ct38;
        
        private string ct39;
        
        private string ct40;
        
        private string ct41;
        
        private string ct42;
        
        private string ct43;
        
        private string ct44;
        
        private string ct45;
        
        private string ct46;
        
        private string ct47;
        
        private string ct48;
        
        private string ct49;
        
        private string ct50;
        
        private string hDLDSo;
        
        private string hDLDNgay;
        
        private string hDLDNgayHieuLuc;
        
        private string ngayTraThe;
        
        private string hLDLLoai;
        
        private string chiCoNamSinh;
        
        private string mucHuongDRAROLOR;
        
        private string phongBan;
        
        private string maVungSS;
        
        private string maQuyTrinh;
        
        private string cacKhoanBoSungDK;
        
        private string cacKhoanBoSung;
        
        private string noiDung;
        
        private string dinhKem;
        
        private string loaiHinhDong;
        
        /// <summary>
        /// The nine Ten...QueQuan, Ten...DiaChi and Ten...HoKhau fields are independent strings;
        /// this class fills none of them from the code columns ct39 to ct47.
        /// </summary>
        private string tenTinhThanhQueQuan;
        
        private string tenQuanHuyenQueQuan;
        
        private string tenPhuongXaQueQuan;
        
        private string tenTinhThanhDiaChi;
        
        private string tenQuanHuyenDiaChi;
        
        private string tenPhuongXaDiaChi;
        
        private string tenTinhThanhHoKhau;
        
        private string tenQuanHuyenHoKhau;
        
        private string tenPhuongXaHoKhau;
        
        private string tenDangKyKCBTinhThanh;
        
        private string tenDangKyKCB;
        
        private string tenQuocTich;
        
        private string tenDanToc;
        
        private string tenNoiCapCMND;
        
        /// <summary>
        /// The _VN amounts are Nullable&lt;double&gt;, so null is distinct from 0.0. C# lifted
        /// arithmetic makes any sum that contains a null come out null: 1.5 + null gives null, not
        /// 1.5, so callers combining these values need to decide what a missing one means.
        /// </summary>
        private System.Nullable<double> mucDong_HeSo_VN;
        
        private System.Nullable<double> pCCV_VN;
        
        private System.Nullable<double> pCTNN_VN;
        
        private System.Nullable<double> pCTNVK_VN;
        
        private System.Nullable<double> pCK_VN;
        
        private System.Nullable<double> tyLe_VN;
        
        private System.Nullable<double> cacKhoanBoSung_VN;
        
        private System.Nullable<double> mucDong_HeSo_VN_RP;
        
        private System.Nullable<double> phuCapCV_VN_RP;
        
        /// <summary>
        /// Text, unlike the nullable doubles declared around it, so a reader of PhuCapTNN_VN_RP
        /// gets a string and must parse it before computing with it; phuCapTNVK_VN_RP below is text
        /// as well.
        /// </summary>
        private string phuCapTNN_VN_RP;
        
        private string phuCapTNVK_VN_RP;
        
        private System.Nullable<double> phuCapK_VN_RP;
        
        private System.Nullable<double> cacKhoanBoSung_VN_RP;
        
        /// <summary>
        /// Plain double: 0.0 both when never set and when set to zero. Its neighbour mD_HS_CK_SMS
        /// is nullable and can report a missing value as null.
        /// </summary>
        private double mDCK_SMS;
        
        private System.Nullable<double> mD_HS_CK_SMS;
        
        private double hSCK_SMS;
        
        private double pCCVCK_SMS;
        
        private double pCTNNCK_SMS;
        
        private double pCTNVKCK_SMS;
        
        private double pCKCK_SMS;
        
        /// <summary>
        /// mDDK_SMS and mD_HS_DK_SMS repeat the same split between a plain double and a nullable
        /// one for the DK set.
        /// </summary>
        private double mDDK_SMS;
        
        private System.Nullable<double> mD_HS_DK_SMS;
        
        private double hSDK_SMS;
        
        private double pCCVDK_SMS;
        
        private double pCTNNDK_SMS;
        
        private double pCTNVKDK_SMS;
        
        private double pCKDK_SMS;
        
        /// <summary>
        /// Numeric rate; tyLe_SMS_Str below is a separate text field and is not updated when this
        /// one changes, nor the reverse.
        /// </summary>
        private double tyLe_SMS;
        
        private string tyLe_SMS_Str;
        
        /// <summary>
        /// pC6_DK is text while pC6_DK_SMS is a double, and pC6_CK_SMS and pC6_CK are both text;
        /// none of the four is kept in step with another by this class.
        /// </summary>
        private string pC6_DK;
        
        private double pC6_DK_SMS;
        
        private string pC6_CK_SMS;
        
        private string pC6_CK;
        
        /// <summary>
        /// The fields from mADVIDC to mLBS are single-property strings, null until assigned.
        /// </summary>
        private string mADVIDC;
        
        private string tUNGAY;
        
        private string sOTHANG;
        
        private string tAMTRU;
        
        private string nOICAPSO;
        
        private string nNDH;
        
        private string nOILAMVIEC;
        
        private string mLPC;
        
        private string mLBS;

        
        /// <summary>
        /// Reads and writes only maHoSo; since the property is virtual, a derived class that
        /// overrides it replaces the sole route to that field.
        /// </summary>
        public virtual string MaHoSo {
            get {
                return this.maHoSo;
            }
            set {
                this.maHoSo = value;
            }
        }

        
        public virtual string IdCongTy {
            get {
                return this.idCongTy;
            }
            set {
                this.idCongTy = value;
            }
        }

        
        /// <summary>
        /// Returns the stored DateTime unchanged; no clock is read, so the value stays
        /// DateTime.MinValue until a caller assigns one.
        /// </summary>
        public virtual System.DateTime ModifiedDate {
            get {
                return this.modifiedDate;
            }
            set {
                this.modifiedDate = value;
            }
        }

        
        public virtual string ModifiedBy {
            get {
                return this.modifiedBy;
            }
            set {
                this.modifiedBy = value;
            }
        }
        
        /// <summary>
        /// The row's integer key; because it is an int, a serialized or bound copy always carries a
        /// number, 0 when unset.
        /// </summary>
        public virtual int ID {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }
        
        public virtual int IdRef {
            get {
                return this.idRef;
            }
            set {
                this.idRef = value;
            }
        }
        
        /// <summary>
        /// Plain accessor of ct01. Its setter also runs on every assignment to STT_CT01, through
        /// SetCT01, so logic put in an override of this setter sees both kinds of write.
        /// </summary>
        public virtual string CT01 {
            get {
                return this.ct01;
            }
            set {
                this.ct01 = value;
            }
        }
        
        /// <summary>
        /// Alias over ct01. The getter reads the field itself rather than calling CT01, so an
        /// override of the CT01 getter does not change what STT_CT01 returns.
        /// </summary>
        public virtual string STT_CT01 {
            get {
                return this.ct01;
            }
            set {
                this.ct01 = value;
                // Stores the value a second time through SetCT01 and the virtual CT01 setter; with
                // no override the field simply receives the same reference again.
                SetCT01(this, value);
            }
        }
        
        public virtual string CT02 {
            get {
                return this.ct02;
            }
            set {
                this.ct02 = value;
            }
        }
        
        /// <summary>
        /// Example: after row.HoTen2 = "A", row.CT02 returns "A"; after row.CT02 = "B", row.HoTen2
        /// returns "B", because both read ct02.
        /// </summary>
        public virtual string HoTen2 {
            get {
                return this.ct02;
            }
            set {
                this.ct02 = value;
                // Passes this and the new value; the helper's cast back to hs_D02TS_dt succeeds
                // here, since the target is this object.
                SetCT02(this, value);
            }
        }
        
        public virtual string CT03 {
            get {
                return this.ct03;
            }
            set {
                this.ct03 = value;
            }
        }
        
        /// <summary>
        /// Assigning null stores null in ct03 and then passes null to SetCT03, whose string cast
        /// accepts null, so clearing the value does not throw.
        /// </summary>
        public virtual string SoDinhDanh {
            get {
                return this.ct03;
            }
            set {
                this.ct03 = value;
                SetCT03(this, value);
            }
        }
        
        public virtual string CT04 {
            get {
                return this.ct04;
            }
            set {
                this.ct04 = value;
            }
        }
        
        /// <summary>
        /// Reflection that copies every writable property sees both CT04 and ChucVu; if they are
        /// filled from different sources, whichever is assigned later decides ct04.
        /// </summary>
        public virtual string ChucVu {
            get {
                return this.ct04;
            }
            set {
                this.ct04 = value;
                SetCT04(this, value);
            }
        }
        
        public virtual string CT05 {
            get {
                return this.ct05;
            }
            set {
                this.ct05 = value;
            }
        }
        
        /// <summary>
        /// Held as text; nothing here parses it, so a non-numeric value is stored as given and any
        /// number format is left to callers.
        /// </summary>
        public virtual string MucDong {
            get {
                return this.ct05;
            }
            set {
                this.ct05 = value;
                SetCT05(this, value);
            }
        }
        
        public virtual string CT06 {
            get {
                return this.ct06;
            }
            set {
                this.ct06 = value;
            }
        }
        
        /// <summary>
        /// Same two-name pattern over ct06: the field is written first, so it already holds the new
        /// value when SetCT06 runs the CT06 setter.
        /// </summary>
        public virtual string PhuCapCV {
            get {
                return this.ct06;
            }
            set {
                this.ct06 = value;
                SetCT06(this, value);
            }
        }
        
        public virtual string CT07 {
            get {
                return this.ct07;
            }
            set {
                this.ct07 = value;
            }
        }
        
        /// <summary>
        /// Maps to ct07, and PhuCapTNN below maps to ct08; each alias is tied to its column only by
        /// the field its accessors name, so check the field when mapping.
        /// </summary>
        public virtual string PhuCapTNVK {
            get {
                return this.ct07;
            }
            set {
                this.ct07 = value;
                SetCT07(this, value);
            }
        }
        
        public virtual string CT08 {
            get {
                return this.ct08;
            }
            set {
                this.ct08 = value;
            }
        }
        
        public virtual string PhuCapTNN {
            get {
                return this.ct08;
            }
            set {
                this.ct08 = value;
                SetCT08(this, value);
            }
        }
        
        public virtual string CT09 {
            get {
                return this.ct09;
            }
            set {
                this.ct09 = value;
            }
        }
        
        public virtual string PhuCapKhac {
            get {
                return this.ct09;
            }
            set {
                this.ct09 = value;
                SetCT09(this, value);
            }
        }
        
        public virtual string CT10 {
            get {
                return this.ct10;
            }
            set {
                this.ct10 = value;
            }
        }
        
        /// <summary>
        /// Stored as plain text with no format; this class compares it with nothing, including
        /// DenThangNam (ct13).
        /// </summary>
        public virtual string TuThangNam {
            get {
                return this.ct10;
            }
            set {
                this.ct10 = value;
                SetCT10(this, value);
            }
        }
        
        public virtual string CT11 {
            get {
                return this.ct11;
            }
            set {
                this.ct11 = value;
            }
        }
        
        public virtual string GhiChu {
            get {
                return this.ct11;
            }
            set {
                this.ct11 = value;
                SetCT11(this, value);
            }
        }
        
        public virtual string CT12 {
            get {
                return this.ct12;
            }
            set {
                this.ct12 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct12; CT12B is a different field, so HeSoLuong never reflects or changes it.
        /// </summary>
        public virtual string HeSoLuong {
            get {
                return this.ct12;
            }
            set {
                this.ct12 = value;
                SetCT12(this, value);
            }
        }
        
        public virtual string CT13 {
            get {
                return this.ct13;
            }
            set {
                this.ct13 = value;
            }
        }
        
        public virtual string DenThangNam {
            get {
                return this.ct13;
            }
            set {
                this.ct13 = value;
                SetCT13(this, value);
            }
        }
        
        public virtual string CT14 {
            get {
                return this.ct14;
            }
            set {
                this.ct14 = value;
            }
        }
        
        /// <summary>
        /// Kept as a string, not a DateTime, so no date parsing or range check happens on either
        /// get or set.
        /// </summary>
        public virtual string NGAYSINH {
            get {
                return this.ct14;
            }
            set {
                this.ct14 = value;
                SetCT14(this, value);
            }
        }
        
        public virtual string CT15 {
            get {
                return this.ct15;
            }
            set {
                this.ct15 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct15. GIOITINHSMS is a separate property with its own field, so writing here
        /// leaves it untouched.
        /// </summary>
        public virtual string GIOITINH {
            get {
                return this.ct15;
            }
            set {
                this.ct15 = value;
                SetCT15(this, value);
            }
        }
        
        public virtual string GIOITINHSMS {
            get {
                return this.gIOITINHSMS;
            }
            set {
                this.gIOITINHSMS = value;
            }
        }
        
        public virtual string CT16 {
            get {
                return this.ct16;
            }
            set {
                this.ct16 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct16, stored verbatim; leading zeros or spaces survive because the value is
        /// never converted to a number.
        /// </summary>
        public virtual string SOCMND {
            get {
                return this.ct16;
            }
            set {
                this.ct16 = value;
                SetCT16(this, value);
            }
        }
        
        public virtual string CT17 {
            get {
                return this.ct17;
            }
            set {
                this.ct17 = value;
            }
        }
        
        public virtual string NGAYCMND {
            get {
                return this.ct17;
            }
            set {
                this.ct17 = value;
                SetCT17(this, value);
            }
        }
        
        public virtual string CT18 {
            get {
                return this.ct18;
            }
            set {
                this.ct18 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct18; TenNoiCapCMND and NOICAPSO are other fields, not views of ct18.
        /// </summary>
        public virtual string NOICAP {
            get {
                return this.ct18;
            }
            set {
                this.ct18 = value;
                SetCT18(this, value);
            }
        }
        
        public virtual string CT19 {
            get {
                return this.ct19;
            }
            set {
                this.ct19 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct19. MA_TINH, further down, is ct24, so the two never share a value.
        /// </summary>
        public virtual string MA_TINHCMT {
            get {
                return this.ct19;
            }
            set {
                this.ct19 = value;
                SetCT19(this, value);
            }
        }
        
        public virtual string CT20 {
            get {
                return this.ct20;
            }
            set {
                this.ct20 = value;
            }
        }
        
        public virtual string NOIKHAIPHUONGXA {
            get {
                return this.ct20;
            }
            set {
                this.ct20 = value;
                SetCT20(this, value);
            }
        }
        
        /// <summary>
        /// Independent of NOIKHAIPHUONGXA, NOIKHAITINH and NOIKHAIQUANHUYEN; setting those does not
        /// rebuild this text.
        /// </summary>
        public virtual string TenNoiKhaiSinhAll {
            get {
                return this.tenNoiKhaiSinhAll;
            }
            set {
                this.tenNoiKhaiSinhAll = value;
            }
        }
        
        public virtual string CT21 {
            get {
                return this.ct21;
            }
            set {
                this.ct21 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct21; TenDanToc is stored elsewhere and is not looked up from it.
        /// </summary>
        public virtual string DANTOC {
            get {
                return this.ct21;
            }
            set {
                this.ct21 = value;
                SetCT21(this, value);
            }
        }
        
        /// <summary>
        /// Own field with no numbered column or alias behind it; TenQuocTich is a separate property
        /// with a separate field as well.
        /// </summary>
        public virtual string QuocTich {
            get {
                return this.quocTich;
            }
            set {
                this.quocTich = value;
            }
        }
        
        public virtual string TenCha {
            get {
                return this.tenCha;
            }
            set {
                this.tenCha = value;
            }
        }
        
        public virtual string TenMe {
            get {
                return this.tenMe;
            }
            set {
                this.tenMe = value;
            }
        }
        
        public virtual string ThanNhanKhac {
            get {
                return this.thanNhanKhac;
            }
            set {
                this.thanNhanKhac = value;
            }
        }
        
        public virtual string DienThoai {
            get {
                return this.dienThoai;
            }
            set {
                this.dienThoai = value;
            }
        }
        
        public virtual string Email {
            get {
                return this.email;
            }
            set {
                this.email = value;
            }
        }
        
        /// <summary>
        /// MucDongBHXHTN through PTDBHYT are text properties over their own fields; MucDong (ct05)
        /// is a different value and is not linked to any of them.
        /// </summary>
        public virtual string MucDongBHXHTN {
            get {
                return this.mucDongBHXHTN;
            }
            set {
                this.mucDongBHXHTN = value;
            }
        }
        
        public virtual string PTDBHXHTN {
            get {
                return this.pTDBHXHTN;
            }
            set {
                this.pTDBHXHTN = value;
            }
        }
        
        public virtual string DoiTuongDRAROLOR {
            get {
                return this.doiTuongDRAROLOR;
            }
            set {
                this.doiTuongDRAROLOR = value;
            }
        }
        
        public virtual string MucDongDRAROLOR {
            get {
                return this.mucDongDRAROLOR;
            }
            set {
                this.mucDongDRAROLOR = value;
            }
        }
        
        public virtual string PTDBHYT {
            get {
                return this.pTDBHYT;
            }
            set {
                this.pTDBHYT = value;
            }
        }
        
        /// <summary>
        /// Like the other single-field properties down to TGBHXH, only this accessor pair touches
        /// its field, so an override here fully controls the value.
        /// </summary>
        public virtual string Level {
            get {
                return this.level;
            }
            set {
                this.level = value;
            }
        }
        
        public virtual string CalcID {
            get {
                return this.calcID;
            }
            set {
                this.calcID = value;
            }
        }
        
        public virtual string Bold {
            get {
                return this.bold;
            }
            set {
                this.bold = value;
            }
        }
        
        public virtual string BackColor {
            get {
                return this.backColor;
            }
            set {
                this.backColor = value;
            }
        }
        
        public virtual string Error {
            get {
                return this.error;
            }
            set {
                this.error = value;
            }
        }
        
        public virtual string Loai {
            get {
                return this.loai;
            }
            set {
                this.loai = value;
            }
        }
        
        public virtual string PA {
            get {
                return this.pA;
            }
            set {
                this.pA = value;
            }
        }
        
        public virtual string TraThe {
            get {
                return this.traThe;
            }
            set {
                this.traThe = value;
            }
        }
        
        public virtual string CT07B {
            get {
                return this.ct07B;
            }
            set {
                this.ct07B = value;
            }
        }
        
        public virtual string CT12B {
            get {
                return this.ct12B;
            }
            set {
                this.ct12B = value;
            }
        }
        
        public virtual string MType {
            get {
                return this.mType;
            }
            set {
                this.mType = value;
            }
        }
        
        public virtual string Move {
            get {
                return this.move;
            }
            set {
                this.move = value;
            }
        }
        
        public virtual string DRAROLOR_TN {
            get {
                return this.draroLor_TN;
            }
            set {
                this.draroLor_TN = value;
            }
        }
        
        public virtual string DRAROLOR_DN {
            get {
                return this.draroLor_DN;
            }
            set {
                this.draroLor_DN = value;
            }
        }
        
        public virtual string MANN {
            get {
                return this.mANN;
            }
            set {
                this.mANN = value;
            }
        }
        
        public virtual string TENNN {
            get {
                return this.tENNN;
            }
            set {
                this.tENNN = value;
            }
        }
        
        public virtual string HAVEBHXH {
            get {
                return this.hAVEBHXH;
            }
            set {
                this.hAVEBHXH = value;
            }
        }
        
        public virtual string TGBHXH {
            get {
                return this.tGBHXH;
            }
            set {
                this.tGBHXH = value;
            }
        }
        
        /// <summary>
        /// Plain int, 0 until assigned; no relation to ID or IdRef is enforced here.
        /// </summary>
        public virtual int IdMas {
            get {
                return this.idMas;
            }
            set {
                this.idMas = value;
            }
        }
        
        public virtual int HoSoId {
            get {
                return this.hoSoId;
            }
            set {
                this.hoSoId = value;
            }
        }
        
        public virtual int LoaiHienThi {
            get {
                return this.loaiHienThi;
            }
            set {
                this.loaiHienThi = value;
            }
        }
        
        public virtual int LoaiTinhToan {
            get {
                return this.loaiTinhToan;
            }
            set {
                this.loaiTinhToan = value;
            }
        }
        
        /// <summary>
        /// Separate from ct01, which STT_CT01 exposes; the int STT and the string STT_CT01 can hold
        /// different values.
        /// </summary>
        public virtual int STT {
            get {
                return this.sTT;
            }
            set {
                this.sTT = value;
            }
        }
        
        public virtual string CT22 {
            get {
                return this.ct22;
            }
            set {
                this.ct22 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct22; DIACHITINH, DIACHIQUANHUYEN and DIACHIPHUONGXA are ct42 to ct44, so they
        /// are not parts of the value stored here.
        /// </summary>
        public virtual string DIACHI {
            get {
                return this.ct22;
            }
            set {
                this.ct22 = value;
                SetCT22(this, value);
            }
        }
        
        /// <summary>
        /// Not refreshed when DIACHI or the ct42 to ct44 properties change; it returns only what
        /// was assigned to it.
        /// </summary>
        public virtual string TenDiaChiAll {
            get {
                return this.tenDiaChiAll;
            }
            set {
                this.tenDiaChiAll = value;
            }
        }
        
        public virtual string CT23 {
            get {
                return this.ct23;
            }
            set {
                this.ct23 = value;
            }
        }
        
        public virtual string HOKHAU {
            get {
                return this.ct23;
            }
            set {
                this.ct23 = value;
                SetCT23(this, value);
            }
        }
        
        public virtual string TenHoKhauAll {
            get {
                return this.tenHoKhauAll;
            }
            set {
                this.tenHoKhauAll = value;
            }
        }
        
        public virtual string CT24 {
            get {
                return this.ct24;
            }
            set {
                this.ct24 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct24; it shares no storage with MA_TINHCMT (ct19) or TenDangKyKCBTinhThanh.
        /// </summary>
        public virtual string MA_TINH {
            get {
                return this.ct24;
            }
            set {
                this.ct24 = value;
                SetCT24(this, value);
            }
        }
        
        public virtual string CT25 {
            get {
                return this.ct25;
            }
            set {
                this.ct25 = value;
            }
        }
        
        public virtual string MA_BV {
            get {
                return this.ct25;
            }
            set {
                this.ct25 = value;
                SetCT25(this, value);
            }
        }
        
        public virtual string CT26 {
            get {
                return this.ct26;
            }
            set {
                this.ct26 = value;
            }
        }
        
        /// <summary>
        /// ML_DK through PC5_DK are aliases of ct26 to ct32, one per column, each setter calling
        /// its own SetCTnn after storing the field.
        /// </summary>
        public virtual string ML_DK {
            get {
                return this.ct26;
            }
            set {
                this.ct26 = value;
                SetCT26(this, value);
            }
        }
        
        public virtual string CT27 {
            get {
                return this.ct27;
            }
            set {
                this.ct27 = value;
            }
        }
        
        public virtual string HSL_DK {
            get {
                return this.ct27;
            }
            set {
                this.ct27 = value;
                SetCT27(this, value);
            }
        }
        
        public virtual string CT28 {
            get {
                return this.ct28;
            }
            set {
                this.ct28 = value;
            }
        }
        
        public virtual string PC1_DK {
            get {
                return this.ct28;
            }
            set {
                this.ct28 = value;
                SetCT28(this, value);
            }
        }
        
        public virtual string CT29 {
            get {
                return this.ct29;
            }
            set {
                this.ct29 = value;
            }
        }
        
        public virtual string PC2_DK {
            get {
                return this.ct29;
            }
            set {
                this.ct29 = value;
                SetCT29(this, value);
            }
        }
        
        public virtual string CT30 {
            get {
                return this.ct30;
            }
            set {
                this.ct30 = value;
            }
        }
        
        public virtual string PC3_DK {
            get {
                return this.ct30;
            }
            set {
                this.ct30 = value;
                SetCT30(this, value);
            }
        }
        
        public virtual string CT31 {
            get {
                return this.ct31;
            }
            set {
                this.ct31 = value;
            }
        }
        
        public virtual string PC4_DK {
            get {
                return this.ct31;
            }
            set {
                this.ct31 = value;
                SetCT31(this, value);
            }
        }
        
        public virtual string CT32 {
            get {
                return this.ct32;
            }
            set {
                this.ct32 = value;
            }
        }
        
        public virtual string PC5_DK {
            get {
                return this.ct32;
            }
            set {
                this.ct32 = value;
                SetCT32(this, value);
            }
        }
        
        public virtual string CT33 {
            get {
                return this.ct33;
            }
            set {
                this.ct33 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct33, not ct32: PC5 and PC5_DK are two different columns and can hold different
        /// values.
        /// </summary>
        public virtual string PC5 {
            get {
                return this.ct33;
            }
            set {
                this.ct33 = value;
                SetCT33(this, value);
            }
        }
        
        /// <summary>
        /// No alias and no SetCT34, so CT34 is the only property that reads or writes ct34; the
        /// same holds for CT37, CT41, CT48 and CT50.
        /// </summary>
        public virtual string CT34 {
            get {
                return this.ct34;
            }
            set {
                this.ct34 = value;
            }
        }
        
        public virtual string CT35 {
            get {
                return this.ct35;
            }
            set {
                this.ct35 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct35. TyLe_VN, TyLe_SMS and TyLe_SMS_Str are three more fields, so four rate
        /// values exist side by side and none is derived from another.
        /// </summary>
        public virtual string TYLE {
            get {
                return this.ct35;
            }
            set {
                this.ct35 = value;
                SetCT35(this, value);
            }
        }
        
        public virtual string CT36 {
            get {
                return this.ct36;
            }
            set {
                this.ct36 = value;
            }
        }
        
        public virtual string TINHLAI {
            get {
                return this.ct36;
            }
            set {
                this.ct36 = value;
                SetCT36(this, value);
            }
        }
        
        public virtual string CT37 {
            get {
                return this.ct37;
            }
            set {
                this.ct37 = value;
            }
        }
        
        public virtual string CT38 {
            get {
                return this.ct38;
            }
            set {
                this.ct38 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct38; the setter keeps the same order, field first and SetCT38 second.
        /// </summary>
        public virtual string DACOSO {
            get {
                return this.ct38;
            }
            set {
                this.ct38 = value;
                SetCT38(this, value);
            }
        }
        
        public virtual string CT39 {
            get {
                return this.ct39;
            }
            set {
                this.ct39 = value;
            }
        }
        
        /// <summary>
        /// NOIKHAITINH and NOIKHAIQUANHUYEN are ct39 and ct40, while NOIKHAIPHUONGXA is ct20, so
        /// the three parts live in non-adjacent columns.
        /// </summary>
        public virtual string NOIKHAITINH {
            get {
                return this.ct39;
            }
            set {
                this.ct39 = value;
                SetCT39(this, value);
            }
        }
        
        public virtual string CT40 {
            get {
                return this.ct40;
            }
            set {
                this.ct40 = value;
            }
        }
        
        public virtual string NOIKHAIQUANHUYEN {
            get {
                return this.ct40;
            }
            set {
                this.ct40 = value;
                SetCT40(this, value);
            }
        }
        
        public virtual string CT41 {
            get {
                return this.ct41;
            }
            set {
                this.ct41 = value;
            }
        }
        
        public virtual string CT42 {
            get {
                return this.ct42;
            }
            set {
                this.ct42 = value;
            }
        }
        
        public virtual string DIACHITINH {
            get {
                return this.ct42;
            }
            set {
                this.ct42 = value;
                SetCT42(this, value);
            }
        }
        
        public virtual string CT43 {
            get {
                return this.ct43;
            }
            set {
                this.ct43 = value;
            }
        }
        
        public virtual string DIACHIQUANHUYEN {
            get {
                return this.ct43;
            }
            set {
                this.ct43 = value;
                SetCT43(this, value);
            }
        }
        
        public virtual string CT44 {
            get {
                return this.ct44;
            }
            set {
                this.ct44 = value;
            }
        }
        
        public virtual string DIACHIPHUONGXA {
            get {
                return this.ct44;
            }
            set {
                this.ct44 = value;
                SetCT44(this, value);
            }
        }
        
        public virtual string CT45 {
            get {
                return this.ct45;
            }
            set {
                this.ct45 = value;
            }
        }
        
        /// <summary>
        /// HOKHAUTINH, HOKHAUQUANHUYEN and HOKHAUPHUONGXA map to ct45, ct46 and ct47; HOKHAU (ct23)
        /// is a separate column.
        /// </summary>
        public virtual string HOKHAUTINH {
            get {
                return this.ct45;
            }
            set {
                this.ct45 = value;
                SetCT45(this, value);
            }
        }
        
        public virtual string CT46 {
            get {
                return this.ct46;
            }
            set {
                this.ct46 = value;
            }
        }
        
        public virtual string HOKHAUQUANHUYEN {
            get {
                return this.ct46;
            }
            set {
                this.ct46 = value;
                SetCT46(this, value);
            }
        }
        
        public virtual string CT47 {
            get {
                return this.ct47;
            }
            set {
                this.ct47 = value;
            }
        }
        
        public virtual string HOKHAUPHUONGXA {
            get {
                return this.ct47;
            }
            set {
                this.ct47 = value;
                SetCT47(this, value);
            }
        }
        
        public virtual string CT48 {
            get {
                return this.ct48;
            }
            set {
                this.ct48 = value;
            }
        }
        
        public virtual string CT49 {
            get {
                return this.ct49;
            }
            set {
                this.ct49 = value;
            }
        }
        
        /// <summary>
        /// Alias of ct49; MaVungSS has its own field and is not kept equal to it.
        /// </summary>
        public virtual string MaVung {
            get {
                return this.ct49;
            }
            set {
                this.ct49 = value;
                SetCT49(this, value);
            }
        }
        
        public virtual string CT50 {
            get {
                return this.ct50;
            }
            set {
                this.ct50 = value;
            }
        }
        
        /// <summary>
        /// HDLDSo, HDLDNgay and HDLDNgayHieuLuc hold their values as strings, so date-looking
        /// values are neither parsed nor validated.
        /// </summary>
        public virtual string HDLDSo {
            get {
                return this.hDLDSo;
            }
            set {
                this.hDLDSo = value;
            }
        }
        
        public virtual string HDLDNgay {
            get {
                return this.hDLDNgay;
            }
            set {
                this.hDLDNgay = value;
            }
        }
        
        public virtual string HDLDNgayHieuLuc {
            get {
                return this.hDLDNgayHieuLuc;
            }
            set {
                this.hDLDNgayHieuLuc = value;
            }
        }
        
        public virtual string NgayTraThe {
            get {
                return this.ngayTraThe;
            }
            set {
                this.ngayTraThe = value;
            }
        }
        
        public virtual string HLDLLoai {
            get {
                return this.hLDLLoai;
            }
            set {
                this.hLDLLoai = value;
            }
        }
        
        public virtual string ChiCoNamSinh {
            get {
                return this.chiCoNamSinh;
            }
            set {
                this.chiCoNamSinh = value;
            }
        }
        
        public virtual string MucHuongDRAROLOR {
            get {
                return this.mucHuongDRAROLOR;
            }
            set {
                this.mucHuongDRAROLOR = value;
            }
        }
        
        public virtual string PhongBan {
            get {
                return this.phongBan;
            }
            set {
                this.phongBan = value;
            }
        }
        
        public virtual string MaVungSS {
            get {
                return this.maVungSS;
            }
            set {
                this.maVungSS = value;
            }
        }
        
        public virtual string MaQuyTrinh {
            get {
                return this.maQuyTrinh;
            }
            set {
                this.maQuyTrinh = value;
            }
        }
        
        public virtual string CacKhoanBoSungDK {
            get {
                return this.cacKhoanBoSungDK;
            }
            set {
                this.cacKhoanBoSungDK = value;
            }
        }
        
        /// <summary>
        /// CacKhoanBoSung and CacKhoanBoSungDK are text, and CacKhoanBoSung_VN further down is a
        /// nullable double; all are separate fields, so setting one fills none of the others.
        /// </summary>
        public virtual string CacKhoanBoSung {
            get {
                return this.cacKhoanBoSung;
            }
            set {
                this.cacKhoanBoSung = value;
            }
        }
        
        public virtual string NoiDung {
            get {
                return this.noiDung;
            }
            set {
                this.noiDung = value;
            }
        }
        
        public virtual string DinhKem {
            get {
                return this.dinhKem;
            }
            set {
                this.dinhKem = value;
            }
        }
        
        public virtual string LoaiHinhDong {
            get {
                return this.loaiHinhDong;
            }
            set {
                this.loaiHinhDong = value;
            }
        }
        
        public virtual string TenTinhThanhQueQuan {
            get {
                return this.tenTinhThanhQueQuan;
            }
            set {
                this.tenTinhThanhQueQuan = value;
            }
        }
        
        public virtual string TenQuanHuyenQueQuan {
            get {
                return this.tenQuanHuyenQueQuan;
            }
            set {
                this.tenQuanHuyenQueQuan = value;
            }
        }
        
        public virtual string TenPhuongXaQueQuan {
            get {
                return this.tenPhuongXaQueQuan;
            }
            set {
                this.tenPhuongXaQueQuan = value;
            }
        }
        
        public virtual string TenTinhThanhDiaChi {
            get {
                return this.tenTinhThanhDiaChi;
            }
            set {
                this.tenTinhThanhDiaChi = value;
            }
        }
        
        public virtual string TenQuanHuyenDiaChi {
            get {
                return this.tenQuanHuyenDiaChi;
            }
            set {
                this.tenQuanHuyenDiaChi = value;
            }
        }
        
        public virtual string TenPhuongXaDiaChi {
            get {
                return this.tenPhuongXaDiaChi;
            }
            set {
                this.tenPhuongXaDiaChi = value;
            }
        }
        
        public virtual string TenTinhThanhHoKhau {
            get {
                return this.tenTinhThanhHoKhau;
            }
            set {
                this.tenTinhThanhHoKhau = value;
            }
        }
        
        public virtual string TenQuanHuyenHoKhau {
            get {
                return this.tenQuanHuyenHoKhau;
            }
            set {
                this.tenQuanHuyenHoKhau = value;
            }
        }
        
        public virtual string TenPhuongXaHoKhau {
            get {
                return this.tenPhuongXaHoKhau;
            }
            set {
                this.tenPhuongXaHoKhau = value;
            }
        }
        
        public virtual string TenDangKyKCBTinhThanh {
            get {
                return this.tenDangKyKCBTinhThanh;
            }
            set {
                this.tenDangKyKCBTinhThanh = value;
            }
        }
        
        public virtual string TenDangKyKCB {
            get {
                return this.tenDangKyKCB;
            }
            set {
                this.tenDangKyKCB = value;
            }
        }
        
        public virtual string TenQuocTich {
            get {
                return this.tenQuocTich;
            }
            set {
                this.tenQuocTich = value;
            }
        }
        
        public virtual string TenDanToc {
            get {
                return this.tenDanToc;
            }
            set {
                this.tenDanToc = value;
            }
        }
        
        public virtual string TenNoiCapCMND {
            get {
                return this.tenNoiCapCMND;
            }
            set {
                this.tenNoiCapCMND = value;
            }
        }
        
        /// <summary>
        /// Returns null until assigned, so a caller needs HasValue or GetValueOrDefault() to get a
        /// number from a new row.
        /// </summary>
        public virtual System.Nullable<double> MucDong_HeSo_VN {
            get {
                return this.mucDong_HeSo_VN;
            }
            set {
                this.mucDong_HeSo_VN = value;
            }
        }
        
        public virtual System.Nullable<double> PCCV_VN {
            get {
                return this.pCCV_VN;
            }
            set {
                this.pCCV_VN = value;
            }
        }
        
        public virtual System.Nullable<double> PCTNN_VN {
            get {
                return this.pCTNN_VN;
            }
            set {
                this.pCTNN_VN = value;
            }
        }
        
        public virtual System.Nullable<double> PCTNVK_VN {
            get {
                return this.pCTNVK_VN;
            }
            set {
                this.pCTNVK_VN = value;
            }
        }
        
        public virtual System.Nullable<double> PCK_VN {
            get {
                return this.pCK_VN;
            }
            set {
                this.pCK_VN = value;
            }
        }
        
        public virtual System.Nullable<double> TyLe_VN {
            get {
                return this.tyLe_VN;
            }
            set {
                this.tyLe_VN = value;
            }
        }
        
        public virtual System.Nullable<double> CacKhoanBoSung_VN {
            get {
                return this.cacKhoanBoSung_VN;
            }
            set {
                this.cacKhoanBoSung_VN = value;
            }
        }
        
        public virtual System.Nullable<double> MucDong_HeSo_VN_RP {
            get {
                return this.mucDong_HeSo_VN_RP;
            }
            set {
                this.mucDong_HeSo_VN_RP = value;
            }
        }
        
        public virtual System.Nullable<double> PhuCapCV_VN_RP {
            get {
                return this.phuCapCV_VN_RP;
            }
            set {
                this.phuCapCV_VN_RP = value;
            }
        }
        
        /// <summary>
        /// Text value; assigning it affects neither PhuCapTNN (ct08) nor PCTNN_VN.
        /// </summary>
        public virtual string PhuCapTNN_VN_RP {
            get {
                return this.phuCapTNN_VN_RP;
            }
            set {
                this.phuCapTNN_VN_RP = value;
            }
        }
        
        public virtual string PhuCapTNVK_VN_RP {
            get {
                return this.phuCapTNVK_VN_RP;
            }
            set {
                this.phuCapTNVK_VN_RP = value;
            }
        }
        
        public virtual System.Nullable<double> PhuCapK_VN_RP {
            get {
                return this.phuCapK_VN_RP;
            }
            set {
                this.phuCapK_VN_RP = value;
            }
        }
        
        public virtual System.Nullable<double> CacKhoanBoSung_VN_RP {
            get {
                return this.cacKhoanBoSung_VN_RP;
            }
            set {
                this.cacKhoanBoSung_VN_RP = value;
            }
        }
        
        /// <summary>
        /// Returns 0.0 on a new row; there is no way to read an unset state from it.
        /// </summary>
        public virtual double MDCK_SMS {
            get {
                return this.mDCK_SMS;
            }
            set {
                this.mDCK_SMS = value;
            }
        }
        
        /// <summary>
        /// Nullable counterpart beside MDCK_SMS; both are stored independently, so one being set
        /// says nothing about the other.
        /// </summary>
        public virtual System.Nullable<double> MD_HS_CK_SMS {
            get {
                return this.mD_HS_CK_SMS;
            }
            set {
                this.mD_HS_CK_SMS = value;
            }
        }
        
        public virtual double HSCK_SMS {
            get {
                return this.hSCK_SMS;
            }
            set {
                this.hSCK_SMS = value;
            }
        }
        
        /// <summary>
        /// The CK and DK _SMS doubles come in parallel sets (PCCV, PCTNN, PCTNVK, PCK); each is its
        /// own field with 0.0 as default, and none is computed from another here.
        /// </summary>
        public virtual double PCCVCK_SMS {
            get {
                return this.pCCVCK_SMS;
            }
            set {
                this.pCCVCK_SMS = value;
            }
        }
        
        public virtual double PCTNNCK_SMS {
            get {
                return this.pCTNNCK_SMS;
            }
            set {
                this.pCTNNCK_SMS = value;
            }
        }
        
        public virtual double PCTNVKCK_SMS {
            get {
                return this.pCTNVKCK_SMS;
            }
            set {
                this.pCTNVKCK_SMS = value;
            }
        }
        
        public virtual double PCKCK_SMS {
            get {
                return this.pCKCK_SMS;
            }
            set {
                this.pCKCK_SMS = value;
            }
        }
        
        public virtual double MDDK_SMS {
            get {
                return this.mDDK_SMS;
            }
            set {
                this.mDDK_SMS = value;
            }
        }
        
        public virtual System.Nullable<double> MD_HS_DK_SMS {
            get {
                return this.mD_HS_DK_SMS;
            }
            set {
                this.mD_HS_DK_SMS = value;
            }
        }
        
        public virtual double HSDK_SMS {
            get {
                return this.hSDK_SMS;
            }
            set {
                this.hSDK_SMS = value;
            }
        }
        
        public virtual double PCCVDK_SMS {
            get {
                return this.pCCVDK_SMS;
            }
            set {
                this.pCCVDK_SMS = value;
            }
        }
        
        public virtual double PCTNNDK_SMS {
            get {
                return this.pCTNNDK_SMS;
            }
            set {
                this.pCTNNDK_SMS = value;
            }
        }
        
        public virtual double PCTNVKDK_SMS {
            get {
                return this.pCTNVKDK_SMS;
            }
            set {
                this.pCTNVKDK_SMS = value;
            }
        }
        
        public virtual double PCKDK_SMS {
            get {
                return this.pCKDK_SMS;
            }
            set {
                this.pCKDK_SMS = value;
            }
        }
        
        public virtual double TyLe_SMS {
            get {
                return this.tyLe_SMS;
            }
            set {
                this.tyLe_SMS = value;
            }
        }
        
        /// <summary>
        /// Text form of the rate, stored on its own; on a new row it is still null even after
        /// TyLe_SMS has been set.
        /// </summary>
        public virtual string TyLe_SMS_Str {
            get {
                return this.tyLe_SMS_Str;
            }
            set {
                this.tyLe_SMS_Str = value;
            }
        }
        
        public virtual string PC6_DK {
            get {
                return this.pC6_DK;
            }
            set {
                this.pC6_DK = value;
            }
        }
        
        /// <summary>
        /// Double that defaults to 0.0; PC6_DK, the text property beside it, is not converted into
        /// it.
        /// </summary>
        public virtual double PC6_DK_SMS {
            get {
                return this.pC6_DK_SMS;
            }
            set {
                this.pC6_DK_SMS = value;
            }
        }
        
        public virtual string PC6_CK_SMS {
            get {
                return this.pC6_CK_SMS;
            }
            set {
                this.pC6_CK_SMS = value;
            }
        }
        
        public virtual string PC6_CK {
            get {
                return this.pC6_CK;
            }
            set {
                this.pC6_CK = value;
            }
        }
        
        public virtual string MADVIDC {
            get {
                return this.mADVIDC;
            }
            set {
                this.mADVIDC = value;
            }
        }
        
        /// <summary>
        /// Kept as text and independent of TuThangNam (ct10).
        /// </summary>
        public virtual string TUNGAY {
            get {
                return this.tUNGAY;
            }
            set {
                this.tUNGAY = value;
            }
        }
        
        public virtual string SOTHANG {
            get {
                return this.sOTHANG;
            }
            set {
                this.sOTHANG = value;
            }
        }
        
        public virtual string TAMTRU {
            get {
                return this.tAMTRU;
            }
            set {
                this.tAMTRU = value;
            }
        }
        
        public virtual string NOICAPSO {
            get {
                return this.nOICAPSO;
            }
            set {
                this.nOICAPSO = value;
            }
        }
        
        public virtual string NNDH {
            get {
                return this.nNDH;
            }
            set {
                this.nNDH = value;
            }
        }
        
        public virtual string NOILAMVIEC {
            get {
                return this.nOILAMVIEC;
            }
            set {
                this.nOILAMVIEC = value;
            }
        }
        
        public virtual string MLPC {
            get {
                return this.mLPC;
            }
            set {
                this.mLPC = value;
            }
        }
        
        public virtual string MLBS {
            get {
                return this.mLBS;
            }
            set {
                this.mLBS = value;
            }
        }
        
        /// <summary>
        /// Builds an empty row: nothing here assigns a field, so strings stay null rather than
        /// empty, unlike types that pass themselves to FormatPropertyValue or SetNullToEmpty.
        /// </summary>
        public hs_D02TS_dt() {
            // Calls RuntimeStartup.Initialize, an empty method, before the instance hook.
            InitializeRuntime();
            // InitializeInstance for this class has an empty body, so after this line every field
            // still holds its default.
            InitializeInstance(this);
        }
        
        /// <summary>
        /// Assigns through the CT01 property, not the field, so an override of CT01 in a derived
        /// class runs. The target must be a hs_D02TS_dt and the value a string or null, otherwise a
        /// cast throws InvalidCastException.
        /// </summary>
        internal static void SetCT01(object target, object value) {
            ((hs_D02TS_dt)(target)).CT01 = ((string)(value));
        }
        
        /// <summary>
        /// Called from HoTen2's setter after it has stored ct02, so the second write stores the
        /// same reference again and the field ends unchanged unless CT02 is overridden.
        /// </summary>
        internal static void SetCT02(object target, object value) {
            ((hs_D02TS_dt)(target)).CT02 = ((string)(value));
        }
        
        internal static void SetCT03(object target, object value) {
            ((hs_D02TS_dt)(target)).CT03 = ((string)(value));
        }
        
        internal static void SetCT04(object target, object value) {
            ((hs_D02TS_dt)(target)).CT04 = ((string)(value));
        }
        
        /// <summary>
        /// Called from MucDong's setter in this class; being internal, other code in the assembly
        /// can also call it with any object as target.
        /// </summary>
        internal static void SetCT05(object target, object value) {
            ((hs_D02TS_dt)(target)).CT05 = ((string)(value));
        }
        
        internal static void SetCT06(object target, object value) {
            ((hs_D02TS_dt)(target)).CT06 = ((string)(value));
        }
        
        internal static void SetCT07(object target, object value) {
            ((hs_D02TS_dt)(target)).CT07 = ((string)(value));
        }
        
        internal static void SetCT08(object target, object value) {
            ((hs_D02TS_dt)(target)).CT08 = ((string)(value));
        }
        
        internal static void SetCT09(object target, object value) {
            ((hs_D02TS_dt)(target)).CT09 = ((string)(value));
        }
        
        internal static void SetCT10(object target, object value) {
            ((hs_D02TS_dt)(target)).CT10 = ((string)(value));
        }
        
        internal static void SetCT11(object target, object value) {
            ((hs_D02TS_dt)(target)).CT11 = ((string)(value));
        }
        
        internal static void SetCT12(object target, object value) {
            ((hs_D02TS_dt)(target)).CT12 = ((string)(value));
        }
        
        internal static void SetCT13(object target, object value) {
            ((hs_D02TS_dt)(target)).CT13 = ((string)(value));
        }
        
        internal static void SetCT14(object target, object value) {
            ((hs_D02TS_dt)(target)).CT14 = ((string)(value));
        }
        
        internal static void SetCT15(object target, object value) {
            ((hs_D02TS_dt)(target)).CT15 = ((string)(value));
        }
        
        internal static void SetCT16(object target, object value) {
            ((hs_D02TS_dt)(target)).CT16 = ((string)(value));
        }
        
        internal static void SetCT17(object target, object value) {
            ((hs_D02TS_dt)(target)).CT17 = ((string)(value));
        }
        
        internal static void SetCT18(object target, object value) {
            ((hs_D02TS_dt)(target)).CT18 = ((string)(value));
        }
        
        internal static void SetCT19(object target, object value) {
            ((hs_D02TS_dt)(target)).CT19 = ((string)(value));
        }
        
        internal static void SetCT20(object target, object value) {
            ((hs_D02TS_dt)(target)).CT20 = ((string)(value));
        }
        
        internal static void SetCT21(object target, object value) {
            ((hs_D02TS_dt)(target)).CT21 = ((string)(value));
        }
        
        internal static void SetCT22(object target, object value) {
            ((hs_D02TS_dt)(target)).CT22 = ((string)(value));
        }
        
        internal static void SetCT23(object target, object value) {
            ((hs_D02TS_dt)(target)).CT23 = ((string)(value));
        }
        
        internal static void SetCT24(object target, object value) {
            ((hs_D02TS_dt)(target)).CT24 = ((string)(value));
        }
        
        internal static void SetCT25(object target, object value) {
            ((hs_D02TS_dt)(target)).CT25 = ((string)(value));
        }
        
        internal static void SetCT26(object target, object value) {
            ((hs_D02TS_dt)(target)).CT26 = ((string)(value));
        }
        
        internal static void SetCT27(object target, object value) {
            ((hs_D02TS_dt)(target)).CT27 = ((string)(value));
        }
        
        internal static void SetCT28(object target, object value) {
            ((hs_D02TS_dt)(target)).CT28 = ((string)(value));
        }
        
        internal static void SetCT29(object target, object value) {
            ((hs_D02TS_dt)(target)).CT29 = ((string)(value));
        }
        
        internal static void SetCT30(object target, object value) {
            ((hs_D02TS_dt)(target)).CT30 = ((string)(value));
        }
        
        internal static void SetCT31(object target, object value) {
            ((hs_D02TS_dt)(target)).CT31 = ((string)(value));
        }
        
        internal static void SetCT32(object target, object value) {
            ((hs_D02TS_dt)(target)).CT32 = ((string)(value));
        }
        
        /// <summary>
        /// Called from PC5's setter and assigns CT33; PC5_DK goes through SetCT32 instead.
        /// </summary>
        internal static void SetCT33(object target, object value) {
            ((hs_D02TS_dt)(target)).CT33 = ((string)(value));
        }
        
        /// <summary>
        /// The helpers cover exactly the aliased columns, so the sequence jumps from 33 to 35 here
        /// and later skips 37, 41 and 48.
        /// </summary>
        internal static void SetCT35(object target, object value) {
            ((hs_D02TS_dt)(target)).CT35 = ((string)(value));
        }
        
        internal static void SetCT36(object target, object value) {
            ((hs_D02TS_dt)(target)).CT36 = ((string)(value));
        }
        
        internal static void SetCT38(object target, object value) {
            ((hs_D02TS_dt)(target)).CT38 = ((string)(value));
        }
        
        internal static void SetCT39(object target, object value) {
            ((hs_D02TS_dt)(target)).CT39 = ((string)(value));
        }
        
        internal static void SetCT40(object target, object value) {
            ((hs_D02TS_dt)(target)).CT40 = ((string)(value));
        }
        
        internal static void SetCT42(object target, object value) {
            ((hs_D02TS_dt)(target)).CT42 = ((string)(value));
        }
        
        internal static void SetCT43(object target, object value) {
            ((hs_D02TS_dt)(target)).CT43 = ((string)(value));
        }
        
        internal static void SetCT44(object target, object value) {
            ((hs_D02TS_dt)(target)).CT44 = ((string)(value));
        }
        
        internal static void SetCT45(object target, object value) {
            ((hs_D02TS_dt)(target)).CT45 = ((string)(value));
        }
        
        internal static void SetCT46(object target, object value) {
            ((hs_D02TS_dt)(target)).CT46 = ((string)(value));
        }
        
        internal static void SetCT47(object target, object value) {
            ((hs_D02TS_dt)(target)).CT47 = ((string)(value));
        }
        
        /// <summary>
        /// Last helper; there is none for 50, matching the absence of a CT50 alias.
        /// </summary>
        internal static void SetCT49(object target, object value) {
            ((hs_D02TS_dt)(target)).CT49 = ((string)(value));
        }

        /// <summary>
        /// Forwards to CoreRuntime.RuntimeStartup.Initialize, whose body is empty; being internal
        /// static, it can also be called elsewhere in the assembly without creating a row.
        /// </summary>
        internal static void InitializeRuntime() {
            CoreRuntime.RuntimeStartup.Initialize();
        }
    }
}
