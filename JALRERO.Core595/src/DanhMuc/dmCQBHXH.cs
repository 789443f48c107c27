/*
 * Extends dmBase with thirteen string fields. Each is held in a private backing field and exposed
 * through a virtual property whose getter and setter pass the value through unchanged, so nothing
 * is validated, trimmed or defaulted here. Every field is null until it is set. ID, ma, ten and
 * ten_file are inherited from dmBase.
 */
namespace JALRERO.Core595.DanhMuc
{
    public class dmCQBHXH : dmBase
    {
        /// <summary>
        /// The backing fields are read and written only by their matching property below. If a
        /// property needs a different rule on get or set, override the virtual property and leave
        /// these fields as they are.
        /// </summary>
        private string maSms;
        private string maCu;
        private string maVungHn;
        private string maHanhChinh;
        private string maTinh;
        private string maHuyen;
        private string tenDiaBanHanhChinh;
        private string maCha;
        private string maQuanLy;
        private string diaChi;
        private string kyHieuThu;
        private string tenTinhVietTat;
        private string tenCqJalreroVietTat;

        public virtual  string ma_sms
        {
            get { return maSms; }
            set { maSms = value; }
        }
        public virtual  string ma_cu
        {
            get { return maCu; }
            set { maCu = value; }
        }
        public virtual string ma_vung_hn
        {
            get { return maVungHn; }
            set { maVungHn = value; }
        }
        public virtual string ma_hanh_chinh
        {
            get { return maHanhChinh; }
            set { maHanhChinh = value; }
        }
        /// <summary>
        /// ma_tinh and ma_huyen are stored exactly as given, and this class does not check them
        /// against dmTinh or any other list.
        /// </summary>
        public virtual  string ma_tinh
        {
            get { return maTinh; }
            set { maTinh = value; }
        }
        public virtual string ma_huyen
        {
            get { return maHuyen; }
            set { maHuyen = value; }
        }
        public virtual  string ten_dia_ban_hanh_chinh
        {
            get { return tenDiaBanHanhChinh; }
            set { tenDiaBanHanhChinh = value; }
        }
        public virtual  string ma_cha
        {
            get { return maCha; }
            set { maCha = value; }
        }
        public virtual string ma_quan_ly
        {
            get { return maQuanLy; }
            set { maQuanLy = value; }
        }
        public virtual  string dia_chi
        {
            get { return diaChi; }
            set { diaChi = value; }
        }
        public virtual string ky_hieu_thu
        {
            get { return kyHieuThu; }
            set { kyHieuThu = value; }
        }
        public virtual  string ten_tinh_viet_tat
        {
            get { return tenTinhVietTat; }
            set { tenTinhVietTat = value; }
        }
        /// <summary>
        /// Like the other properties, this one is virtual with no logic, so a subclass can override
        /// it without changing how values are stored.
        /// </summary>
        public virtual  string ten_cq_jalrero_viet_tat
        {
            get { return tenCqJalreroVietTat; }
            set { tenCqJalreroVietTat = value; }
        }
    }
}
