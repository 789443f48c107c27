namespace JALRERO.Core595.Domain
{
    public class cfgThongTinChung : domain
    {
        private string _ID;
        public virtual string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Ngày cập nhật
        /// </summary>		
        private System.DateTime _amnd_date;
        public virtual System.DateTime amnd_date
        {
            get { return _amnd_date; }
            set { _amnd_date = value; }
        }

        /// <summary>
        /// Trạng thái
        /// </summary>		
        private string _amnd_state;
        public virtual string amnd_state
        {
            get { return _amnd_state; }
            set { _amnd_state = value; }
        }

        /// <summary>
        /// Người cập nhật
        /// </summary>		
        private string _amnd_officer;
        public virtual string amnd_officer
        {
            get { return _amnd_officer; }
            set { _amnd_officer = value; }
        }

        /// <summary>
        /// Giá trị trước khi cập nhật. 
        /// </summary>		
        private string _amnd_prev;
        public virtual string amnd_prev
        {
            get { return _amnd_prev; }
            set { _amnd_prev = value; }
        }

        /// <summary>
        /// Kiểu cập nhật (Do in/out dữ liệu quyết toán)
        /// </summary>		
        private string _amnd_type;
        public virtual string amnd_type
        {
            get { return _amnd_type; }
            set { _amnd_type = value; }
        }

        /// <summary>
        /// Mã cơ quan JALRERO
        /// </summary>		
        private string _to_chuc_id;
        public virtual string to_chuc_id
        {
            get { return _to_chuc_id; }
            set { _to_chuc_id = value; }
        }

        /// <summary>
        /// Mã vùng cơ quan JALRERO
        /// </summary>		
        private string _ma_vung;
        public virtual string ma_vung
        {
            get { return _ma_vung; }
            set { _ma_vung = value; }
        }

        /// <summary>
        /// Cách tính lương đóng JALRERO
        /// </summary>		
        private string _cach_tinh_luong;
        public virtual string cach_tinh_luong
        {
            get { return _cach_tinh_luong; }
            set { _cach_tinh_luong = value; }
        }

        /// <summary>
        /// Mức lương cơ sở
        /// </summary>		
        private System.Nullable<double> _muc_luong_co_so;
        public virtual System.Nullable<double> muc_luong_co_so
        {
            get { return _muc_luong_co_so; }
            set { _muc_luong_co_so = value; }
        }

        /// <summary>
        /// Phương thức nhập
        /// </summary>		
        private string _phuong_thuc_nhap;
        public virtual string phuong_thuc_nhap
        {
            get { return _phuong_thuc_nhap; }
            set { _phuong_thuc_nhap = value; }
        }

        /// <summary>
        /// Mã nghề nghiệp
        /// </summary>		
        private string _ma_nghanh_nghe;
        public virtual string ma_nghanh_nghe
        {
            get { return _ma_nghanh_nghe; }
            set { _ma_nghanh_nghe = value; }
        }

        /// <summary>
        /// Số tài khoản tại sở dao dịch cục NH NN
        /// </summary>		
        private string _SoTaiKhoan;
        public virtual string SoTaiKhoan
        {
            get { return _SoTaiKhoan; }
            set { _SoTaiKhoan = value; }
        }

        private string _MoTai;
        public virtual string MoTai
        {
            get { return _MoTai; }
            set { _MoTai = value; }
        }

        private string _ChiNhanh;
        public virtual string ChiNhanh
        {
            get { return _ChiNhanh; }
            set { _ChiNhanh = value; }
        }

		private string _LuuLoaiD03;
		public virtual string LuuLoaiD03
		{
			get { return _LuuLoaiD03; }
			set { _LuuLoaiD03 = value; }
		}

		// Print settings of a declaration batch (the row keyed by the batch id): the claim forms write them.
		public virtual string TrangThai { get; set; }
		public virtual string MaToKhai { get; set; }
		public virtual System.DateTime NgayCapNhat { get; set; }
		public virtual System.Guid dot_ke_khai_id { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string NguoiKy { get; set; }
		public virtual string ChucVu { get; set; }
		public virtual bool QuanLy_DeNghiHuongCheDoOmDauNgaySinhRang { get; set; }
		public virtual bool IsSignDigital { get; set; }
		public virtual bool IsSignDigitalCCCD { get; set; }

		// Social-insurance office a unit moves to, written with an M01B-HSB batch.
		public virtual string DauMaDonVi { get; set; }
		public virtual string TenDonVi { get; set; }
		public virtual string TinhID { get; set; }
		public virtual string MaCSKCB { get; set; }
		public virtual string MaDaiLy { get; set; }
		public virtual string MaJALRERO { get; set; }
	}
}
