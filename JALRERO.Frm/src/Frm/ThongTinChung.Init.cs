/*
 * Builds the unit-information editor and fills its Unit. The constructor lays out twenty labelled
 * editors and attaches a ValidateHighlight; InitControl then takes the unit from the login context
 * and calls LoadAllForm. The unit is kept in CacheProvider under its id, so later instances get
 * the same object, edits included, while the cache still holds it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using JALRERO.Frm.Utils;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Services.CacheLayer;

namespace JALRERO.Frm.Frm
{
    public partial class ThongTinChung : UcBaseThongTin
    {
        public ThongTinChung()
        {
            InitializeComponent();
            _validate = new ValidateHighlight(this);
            InitControl();
            VisibleExpander = false;
        }

        /// <summary>
        /// Đơn vị đang hiện: lập từ thông tin đăng nhập lần đầu, giữ trong bộ nhớ đệm để lần mở sau thấy bản đã sửa
        /// </summary>
        public dmDonVi Unit { get; set; }

        public override void InitControl()
        {
            base.InitControl();
            Unit = LayDonViDangNhap();
            LoadAllForm();
        }

        public void Validate_Load(ValidateHighlight validate)
        {
            validate.ClearAllHighlight();
        }

        /// <summary>
        /// Without login info this returns a blank dmDonVi that is not cached. Otherwise the key is
        /// "dmDonVi_" plus IdDonVi, e.g. "dmDonVi_42". On a cache miss the unit is built from the
        /// login fields, with the level, district and join-year codes left empty, and then stored.
        /// </summary>
        private static dmDonVi LayDonViDangNhap()
        {
            var thongTin = CurrentContext.ThongTinChung;
            if (thongTin == null)
                return new dmDonVi();
            string cacheKey = "dmDonVi_" + thongTin.IdDonVi;
            var donVi = CacheProvider.GetCacheItem(cacheKey) as dmDonVi;
            if (donVi == null)
            {
                donVi = new dmDonVi
                {
                    ID = thongTin.IdDonVi,
                    ConnectID = thongTin.IdDonVi,
                    MaDonVi = thongTin.MaDonVi,
                    TenDonVi = thongTin.TenDonVi,
                    MaDonViQuanLy = thongTin.MaCQBHXH,
                    MaSoThue = thongTin.MaSoThue,
                    MaCapDonVi = "",
                    MaQuanHuyen = "",
                    NgayThamGiaJALRERO = "",
                    DiaChi = thongTin.DiaChi,
                    DienThoai = thongTin.DienThoai,
                    Email = thongTin.Email,
                    Fax = thongTin.Fax,
                    NguoiLienHe = thongTin.NguoiLienHe,
                    SoTaiKhoan = thongTin.SoTaiKhoan,
                    NganHang = thongTin.NoiMoTaiKhoan,
                    NamTaiChinh = thongTin.NamTaiChinh,
                    TinhID = thongTin.MaTinhThanh,
                    LoaiDonViID = thongTin.MaLoaiHinhKD,
                    CoQuanBHXHID = thongTin.MaCQBHXH,
                };
                CacheProvider.AddCacheItem(cacheKey, donVi);
            }
            return donVi;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The arrays o, tenO and tieuDe are matched by index and must keep the same length and
        /// order, and nhan needs at least as many entries. Fields go two per row, with i % 2
        /// picking the column and i / 2 the row, so i = 5 puts its label at (430, 72) and its
        /// editor at (585, 70). Labels past the twentieth are hidden and never added to Controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider = new ErrorProvider(components);
            flowLayoutPanel1 = new FlowLayoutPanel();
            txtMaDonVi = new UltraTextEditor();
            txtTenDonVi = new UltraTextEditor();
            txtMaSoThue = new UltraTextEditor();
            mskMaCapDonVi = new UltraMaskedEdit();
            mskMaQuanHuyen = new UltraMaskedEdit();
            txtNgayThamGiaJALRERO = new UltraTextEditor();
            txtDiaChi = new UltraTextEditor();
            txtDienThoai = new UltraTextEditor();
            txtEmail = new UltraTextEditor();
            txtFax = new UltraTextEditor();
            txtNguoiLienHe = new UltraTextEditor();
            txtSoGiayPhep = new UltraTextEditor();
            txtSoTaiKhoan = new UltraTextEditor();
            txtNganHang = new UltraTextEditor();
            cbbTinhTP = new UltraComboEditor();
            cbbCQBHXH = new UltraComboEditor();
            txtMaCoQuanBH = new UltraTextEditor();
            cbbLoaiHinhKD = new UltraComboEditor();
            cbbNamTaiChinh = new UltraComboEditor();
            ultraComboEditor1 = new UltraComboEditor();
            ultraButton1 = new UltraButton();
            UltraLabel[] nhan =
            {
                ultraLabel1 = new UltraLabel(), ultraLabel2 = new UltraLabel(), ultraLabel3 = new UltraLabel(), ultraLabel4 = new UltraLabel(),
                ultraLabel5 = new UltraLabel(), ultraLabel6 = new UltraLabel(), ultraLabel7 = new UltraLabel(), ultraLabel8 = new UltraLabel(),
                ultraLabel9 = new UltraLabel(), ultraLabel10 = new UltraLabel(), ultraLabel11 = new UltraLabel(), ultraLabel12 = new UltraLabel(),
                ultraLabel13 = new UltraLabel(), ultraLabel14 = new UltraLabel(), ultraLabel15 = new UltraLabel(), ultraLabel16 = new UltraLabel(),
                ultraLabel17 = new UltraLabel(), ultraLabel18 = new UltraLabel(), ultraLabel19 = new UltraLabel(), ultraLabel20 = new UltraLabel(),
                ultraLabel21 = new UltraLabel(), ultraLabel22 = new UltraLabel(), ultraLabel23 = new UltraLabel(),
            };
            Control[] o =
            {
                txtMaDonVi, txtTenDonVi, txtMaSoThue, mskMaCapDonVi, mskMaQuanHuyen, txtNgayThamGiaJALRERO, txtDiaChi, txtDienThoai,
                txtEmail, txtFax, txtNguoiLienHe, txtSoGiayPhep, txtSoTaiKhoan, txtNganHang, cbbTinhTP, cbbCQBHXH, txtMaCoQuanBH,
                cbbLoaiHinhKD, cbbNamTaiChinh, ultraComboEditor1,
            };
            string[] tenO =
            {
                "txtMaDonVi", "txtTenDonVi", "txtMaSoThue", "mskMaCapDonVi", "mskMaQuanHuyen", "txtNgayThamGiaJALRERO", "txtDiaChi", "txtDienThoai",
                "txtEmail", "txtFax", "txtNguoiLienHe", "txtSoGiayPhep", "txtSoTaiKhoan", "txtNganHang", "cbbTinhTP", "cbbCQBHXH", "txtMaCoQuanBH",
                "cbbLoaiHinhKD", "cbbNamTaiChinh", "ultraComboEditor1",
            };
            string[] tieuDe =
            {
                "Mã đơn vị (*)", "Tên đơn vị (*)", "Mã số thuế", "Mã cấp đơn vị (*)", "Mã quận/huyện (*)", "Năm tham gia BHXH (*)", "Địa chỉ (*)",
                "Điện thoại", "Email", "Fax", "Người liên hệ", "Số giấy phép", "Số tài khoản", "Ngân hàng", "Tỉnh/Thành phố", "Cơ quan BHXH",
                "Mã cơ quan BHXH", "Loại hình kinh doanh", "Năm tài chính", "Khối đơn vị",
            };
            SuspendLayout();
            mskMaCapDonVi.InputMask = "nn";
            mskMaQuanHuyen.InputMask = "nnn";
            txtMaCoQuanBH.ReadOnly = true;
            for (int i = 0; i < nhan.Length; i++)
            {
                nhan[i].Name = "ultraLabel" + (i + 1);
                nhan[i].Size = new Size(150, 24);
                nhan[i].Visible = i < o.Length;
            }
            for (int i = 0; i < o.Length; i++)
            {
                int cot = i % 2, dong = i / 2;
                nhan[i].Text = tieuDe[i];
                nhan[i].Location = new Point(10 + cot * 420, 12 + dong * 30);
                o[i].Name = tenO[i];
                o[i].Location = new Point(165 + cot * 420, 10 + dong * 30);
                o[i].Size = new Size(240, 24);
                o[i].TabIndex = i;
                Controls.Add(nhan[i]);
                Controls.Add(o[i]);
            }
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Text = "...";
            ultraButton1.Visible = false;
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Visible = false;
            Controls.Add(ultraButton1);
            Controls.Add(flowLayoutPanel1);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Name = "ThongTinChung";
            Size = new Size(850, 330);
            ResumeLayout(false);
        }
    }
}
