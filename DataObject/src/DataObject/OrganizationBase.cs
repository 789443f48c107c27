/*
 * Holds one organization's record as a flat, serializable set of values: address parts, contact
 * and signer details, invoice receiver, service and contract periods, tax and bank data, SMS
 * settings and renewal counts. Most values sit in a private field behind a virtual get/set
 * property with a snake_case name. No property validates or converts anything, so whatever a
 * caller assigns, null included, is stored and returned unchanged. The nullable DateTime
 * properties are marked ScriptIgnore and JsonIgnore, so JavaScriptSerializer and Json.NET output
 * omits them while XmlSerializer still writes them. Three PascalCase aliases forward to existing
 * properties and are hidden from all three serializers, so each value is written only once.
 */
using System.Xml.Serialization;
using DataObject;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace DataObject
{
    /// <summary>
    /// SerializableAttribute lets field-based serializers persist instances. Those serializers walk
    /// fields, including the compiler-made backing fields of the auto-properties near the end of
    /// the class, not the public properties. The alias properties declare no field of their own, so
    /// they add nothing to that form.
    /// </summary>
    [System.SerializableAttribute()]
    public class OrganizationBase : BaseDomain
    {
        /// <summary>
        /// Each private field here is read and written only through the property of matching
        /// meaning below. Renaming a field changes field-based serialized data but leaves XML and
        /// JSON names alone, since those come from the property names.
        /// </summary>
        private string tenToChuc;

        private string diaChi;

        /// <summary>
        /// Location values come in id/name pairs, and nothing in this class keeps the two in step.
        /// Setting ward_id does not update ward_name, so a caller that changes one must also set
        /// the other.
        /// </summary>
        private string wardId;

        private string wardName;

        private string districtId;

        private string districtName;

        private string provinceId;

        private string provinceName;

        private string quocGia;

        private string dienThoai;

        private string mailLienLac;

        private string tenNguoiKy;

        private string emailNguoiKy;

        /// <summary>
        /// The jalrero and labour agency fields repeat the id/name pattern of the ward, district
        /// and province fields above. They are separate storage, so a province_id value is never
        /// copied into jalrero_province_id or labour_province_agency_id.
        /// </summary>
        private string jalreroProvinceId;

        private string jalreroProvinceName;

        private string jalreroDistrictId;

        private string jalreroDistrictName;

        private string jalreroCode;

        private string labourProvinceAgencyId;

        private string labourProvinceAgencyName;

        private string labourDistrictAgencyId;

        private string labourDistrictAgencyName;

        private string invoiceReceiver;

        private string addressReceiver;

        private string telReceiver;

        private string serviceId;

        private string serviceName;

        private string serviceType;

        private string serviceActive;

        /// <summary>
        /// The service and contract period values are plain strings, not DateTime. No format is
        /// enforced, they are never parsed here, and they still appear in JSON output, unlike the
        /// nullable DateTime properties further down.
        /// </summary>
        private string serviceStartDate;

        private string serviceExpiredDate;

        private string serviceBeginDateContract;

        private string serviceEndDateContract;

        private string organizationType;

        private string taxCode;

        private string fiscalYear;

        private string bankAccount;

        private string faxNo;

        private string jobTitle;

        private string businessType;

        private string maDonVi;

        private string maNganSach;

        private string agencyCode;

        private string addInfo1;

        private string maNganhNghe;

        private string tenNganhNghe;

        /// <summary>
        /// Although its neighbours add_info_1 and add_info_5 are strings, addInfo4 holds a nullable
        /// DateTime. Its property is therefore one of the members left out of JSON.
        /// </summary>
        private System.Nullable<System.DateTime> addInfo4;

        private string addInfo5;

        private string smsSdt;

        /// <summary>
        /// A plain int, so it defaults to 0 and cannot be null. A reader cannot tell "never set"
        /// from an explicit 0.
        /// </summary>
        private int smsSoThang;

        private System.Nullable<System.DateTime> smsNgayBatDau;

        private System.Nullable<System.DateTime> smsNgayKetThuc;

        /// <summary>
        /// A nullable bool has three states: true, false and null. Code reading sms_trang_thai must
        /// handle null separately, for example with GetValueOrDefault() or an explicit HasValue
        /// check.
        /// </summary>
        private System.Nullable<bool> smsTrangThai;

        /// <summary>
        /// Like smsSoThang, this int starts at 0 on a new instance. Nothing here increments it or
        /// ties it to ngay_gia_han; callers update both themselves.
        /// </summary>
        private int soLanGiaHan;

        private System.Nullable<System.DateTime> ngayGiaHan;

        /// <summary>
        /// Every property is virtual, so a subclass can override any accessor. The alias TenDonVi
        /// reads and writes through this property rather than the field, so such an override also
        /// changes what the alias sees.
        /// </summary>
        public virtual string ten_to_chuc
        {
            get
            {
                return this.tenToChuc;
            }
            set
            {
                this.tenToChuc = value;
            }
        }

        public virtual string dia_chi
        {
            get
            {
                return this.diaChi;
            }
            set
            {
                this.diaChi = value;
            }
        }

        /// <summary>
        /// The properties on these pass-throughs accept null and empty strings alike. A null value
        /// is simply stored, and how it is written out depends on the serializer in use.
        /// </summary>
        public virtual string ward_id
        {
            get
            {
                return this.wardId;
            }
            set
            {
                this.wardId = value;
            }
        }

        public virtual string ward_name
        {
            get
            {
                return this.wardName;
            }
            set
            {
                this.wardName = value;
            }
        }

        public virtual string district_id
        {
            get
            {
                return this.districtId;
            }
            set
            {
                this.districtId = value;
            }
        }

        public virtual string district_name
        {
            get
            {
                return this.districtName;
            }
            set
            {
                this.districtName = value;
            }
        }

        public virtual string province_id
        {
            get
            {
                return this.provinceId;
            }
            set
            {
                this.provinceId = value;
            }
        }

        public virtual string province_name
        {
            get
            {
                return this.provinceName;
            }
            set
            {
                this.provinceName = value;
            }
        }

        public virtual string quoc_gia
        {
            get
            {
                return this.quocGia;
            }
            set
            {
                this.quocGia = value;
            }
        }

        public virtual string dien_thoai
        {
            get
            {
                return this.dienThoai;
            }
            set
            {
                this.dienThoai = value;
            }
        }

        public virtual string mail_lien_lac
        {
            get
            {
                return this.mailLienLac;
            }
            set
            {
                this.mailLienLac = value;
            }
        }

        public virtual string ten_nguoi_ky
        {
            get
            {
                return this.tenNguoiKy;
            }
            set
            {
                this.tenNguoiKy = value;
            }
        }

        public virtual string email_nguoi_ky
        {
            get
            {
                return this.emailNguoiKy;
            }
            set
            {
                this.emailNguoiKy = value;
            }
        }

        /// <summary>
        /// The "jalrero" prefix is used as it stands across five properties. Because serialized XML
        /// and JSON names come from these property names, renaming one changes the wire format for
        /// every consumer.
        /// </summary>
        public virtual string jalrero_province_id
        {
            get
            {
                return this.jalreroProvinceId;
            }
            set
            {
                this.jalreroProvinceId = value;
            }
        }

        public virtual string jalrero_province_name
        {
            get
            {
                return this.jalreroProvinceName;
            }
            set
            {
                this.jalreroProvinceName = value;
            }
        }

        public virtual string jalrero_district_id
        {
            get
            {
                return this.jalreroDistrictId;
            }
            set
            {
                this.jalreroDistrictId = value;
            }
        }

        public virtual string jalrero_district_name
        {
            get
            {
                return this.jalreroDistrictName;
            }
            set
            {
                this.jalreroDistrictName = value;
            }
        }

        public virtual string jalrero_code
        {
            get
            {
                return this.jalreroCode;
            }
            set
            {
                this.jalreroCode = value;
            }
        }

        public virtual string labour_province_agency_id
        {
            get
            {
                return this.labourProvinceAgencyId;
            }
            set
            {
                this.labourProvinceAgencyId = value;
            }
        }

        public virtual string labour_province_agency_name
        {
            get
            {
                return this.labourProvinceAgencyName;
            }
            set
            {
                this.labourProvinceAgencyName = value;
            }
        }

        public virtual string labour_district_agency_id
        {
            get
            {
                return this.labourDistrictAgencyId;
            }
            set
            {
                this.labourDistrictAgencyId = value;
            }
        }

        public virtual string labour_district_agency_name
        {
            get
            {
                return this.labourDistrictAgencyName;
            }
            set
            {
                this.labourDistrictAgencyName = value;
            }
        }

        public virtual string invoice_receiver
        {
            get
            {
                return this.invoiceReceiver;
            }
            set
            {
                this.invoiceReceiver = value;
            }
        }

        public virtual string address_receiver
        {
            get
            {
                return this.addressReceiver;
            }
            set
            {
                this.addressReceiver = value;
            }
        }

        public virtual string tel_receiver
        {
            get
            {
                return this.telReceiver;
            }
            set
            {
                this.telReceiver = value;
            }
        }

        public virtual string service_id
        {
            get
            {
                return this.serviceId;
            }
            set
            {
                this.serviceId = value;
            }
        }

        public virtual string service_name
        {
            get
            {
                return this.serviceName;
            }
            set
            {
                this.serviceName = value;
            }
        }

        public virtual string service_type
        {
            get
            {
                return this.serviceType;
            }
            set
            {
                this.serviceType = value;
            }
        }

        public virtual string service_active
        {
            get
            {
                return this.serviceActive;
            }
            set
            {
                this.serviceActive = value;
            }
        }

        /// <summary>
        /// Because these properties are strings, comparing two service dates here compares text,
        /// not time. "2" sorts after "10", for example, unless every value uses a fixed-width
        /// format.
        /// </summary>
        public virtual string service_start_date
        {
            get
            {
                return this.serviceStartDate;
            }
            set
            {
                this.serviceStartDate = value;
            }
        }

        public virtual string service_expired_date
        {
            get
            {
                return this.serviceExpiredDate;
            }
            set
            {
                this.serviceExpiredDate = value;
            }
        }

        public virtual string service_begin_date_contract
        {
            get
            {
                return this.serviceBeginDateContract;
            }
            set
            {
                this.serviceBeginDateContract = value;
            }
        }

        public virtual string service_end_date_contract
        {
            get
            {
                return this.serviceEndDateContract;
            }
            set
            {
                this.serviceEndDateContract = value;
            }
        }

        public virtual string organization_type
        {
            get
            {
                return this.organizationType;
            }
            set
            {
                this.organizationType = value;
            }
        }

        public virtual string tax_code
        {
            get
            {
                return this.taxCode;
            }
            set
            {
                this.taxCode = value;
            }
        }

        public virtual string fiscal_year
        {
            get
            {
                return this.fiscalYear;
            }
            set
            {
                this.fiscalYear = value;
            }
        }

        public virtual string bank_account
        {
            get
            {
                return this.bankAccount;
            }
            set
            {
                this.bankAccount = value;
            }
        }

        public virtual string fax_no
        {
            get
            {
                return this.faxNo;
            }
            set
            {
                this.faxNo = value;
            }
        }

        public virtual string job_title
        {
            get
            {
                return this.jobTitle;
            }
            set
            {
                this.jobTitle = value;
            }
        }

        public virtual string business_type
        {
            get
            {
                return this.businessType;
            }
            set
            {
                this.businessType = value;
            }
        }

        /// <summary>
        /// MaDonVi below forwards to this property, so assigning either one changes the same
        /// maDonVi field. Only ma_don_vi appears in XML or JSON output.
        /// </summary>
        public virtual string ma_don_vi
        {
            get
            {
                return this.maDonVi;
            }
            set
            {
                this.maDonVi = value;
            }
        }

        public virtual string ma_ngan_sach
        {
            get
            {
                return this.maNganSach;
            }
            set
            {
                this.maNganSach = value;
            }
        }

        public virtual string agency_code
        {
            get
            {
                return this.agencyCode;
            }
            set
            {
                this.agencyCode = value;
            }
        }

        public virtual string add_info_1
        {
            get
            {
                return this.addInfo1;
            }
            set
            {
                this.addInfo1 = value;
            }
        }

        public virtual string ma_nganh_nghe
        {
            get
            {
                return this.maNganhNghe;
            }
            set
            {
                this.maNganhNghe = value;
            }
        }

        public virtual string ten_nganh_nghe
        {
            get
            {
                return this.tenNganhNghe;
            }
            set
            {
                this.tenNganhNghe = value;
            }
        }

        /// <summary>
        /// ScriptIgnore hides this value from JavaScriptSerializer and JsonIgnore hides it from
        /// Json.NET. Without XmlIgnore, XmlSerializer still writes it, so JSON round-trips lose
        /// this value while XML round-trips keep it.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public virtual System.Nullable<System.DateTime> add_info_4
        {
            get
            {
                return this.addInfo4;
            }
            set
            {
                this.addInfo4 = value;
            }
        }

        public virtual string add_info_5
        {
            get
            {
                return this.addInfo5;
            }
            set
            {
                this.addInfo5 = value;
            }
        }

        public virtual string sms_sdt
        {
            get
            {
                return this.smsSdt;
            }
            set
            {
                this.smsSdt = value;
            }
        }

        /// <summary>
        /// Unlike the nullable SMS values, this int is not excluded from any serializer. It is
        /// written as 0 even when no SMS setup exists.
        /// </summary>
        public virtual int sms_so_thang
        {
            get
            {
                return this.smsSoThang;
            }
            set
            {
                this.smsSoThang = value;
            }
        }

        /// <summary>
        /// This and sms_ngay_ket_thuc are both omitted from JSON, so a JSON client receives
        /// sms_so_thang and sms_trang_thai without the start and end dates. Nothing here checks
        /// that the end date follows the start date.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public virtual System.Nullable<System.DateTime> sms_ngay_bat_dau
        {
            get
            {
                return this.smsNgayBatDau;
            }
            set
            {
                this.smsNgayBatDau = value;
            }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public virtual System.Nullable<System.DateTime> sms_ngay_ket_thuc
        {
            get
            {
                return this.smsNgayKetThuc;
            }
            set
            {
                this.smsNgayKetThuc = value;
            }
        }

        /// <summary>
        /// This property is not JSON-ignored, so a null value goes into the JSON output as a null
        /// rather than being omitted.
        /// </summary>
        public virtual System.Nullable<bool> sms_trang_thai
        {
            get
            {
                return this.smsTrangThai;
            }
            set
            {
                this.smsTrangThai = value;
            }
        }

        /// <summary>
        /// This count is serialized to JSON, but the matching date ngay_gia_han below is not. JSON
        /// consumers therefore see how many renewals happened but not when the last one took place.
        /// </summary>
        public virtual int so_lan_gia_han
        {
            get
            {
                return this.soLanGiaHan;
            }
            set
            {
                this.soLanGiaHan = value;
            }
        }

        /// <summary>
        /// This is the last of the nullable DateTime properties marked with both ignore attributes.
        /// The non-nullable amnd_date below carries neither attribute and so does reach JSON.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public virtual System.Nullable<System.DateTime> ngay_gia_han
        {
            get
            {
                return this.ngayGiaHan;
            }
            set
            {
                this.ngayGiaHan = value;
            }
        }

        /// <summary>
        /// Id of the organization on the gateway (ThongTin.IdDonVi after login)
        /// </summary>
        public virtual string to_chuc_id { get; set; }

        /// <summary>
        /// A non-nullable DateTime auto-property defaults to DateTime.MinValue when never assigned.
        /// Serializers write that value instead of leaving the property out, so an unset date is
        /// hard to tell apart from a real one.
        /// </summary>
        public virtual System.DateTime amnd_date { get; set; }

        /// <summary>Tên khác của ma_don_vi (màn hình thông tin đơn vị)</summary>
        [XmlIgnore, ScriptIgnore, JsonIgnore]
        public virtual string MaDonVi { get { return ma_don_vi; } set { ma_don_vi = value; } }

        /// <summary>Tên khác của ten_to_chuc</summary>
        [XmlIgnore, ScriptIgnore, JsonIgnore]
        public virtual string TenDonVi { get { return ten_to_chuc; } set { ten_to_chuc = value; } }

        /// <summary>Tên khác của dia_chi</summary>
        [XmlIgnore, ScriptIgnore, JsonIgnore]
        public virtual string DiaChi { get { return dia_chi; } set { dia_chi = value; } }

        /// <summary>
        /// Unlike the three aliases just above, which store nothing and forward to other
        /// properties, this is a real auto-property with its own hidden backing field. It also
        /// carries no ignore attributes, so every serializer writes it.
        /// </summary>
        public virtual string MaCapDonVi { get; set; }

        /// <summary>
        /// This is a separate auto-property and has no link to district_id or district_name.
        /// Setting it leaves those values unchanged, and they leave it unchanged.
        /// </summary>
        public virtual string MaQuanHuyen { get; set; }

        /// <summary>
        /// This is stored as a string with no parsing, so it follows the same text-comparison rule
        /// as the service date strings above. Because it is not ignored, it appears in JSON output,
        /// unlike the nullable DateTime properties.
        /// </summary>
        public virtual string NgayThamGiaJALRERO { get; set; }
    }
}
