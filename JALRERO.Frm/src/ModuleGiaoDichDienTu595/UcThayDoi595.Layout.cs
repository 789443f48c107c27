/*
 * Builds the change-of-registration form entirely in code and turns its values into the submitted
 * declaration. InitializeComponent stacks a title, a logo, an information panel and a certificate
 * panel vertically inside a scrolling panel. The height that XepHang returns sizes each panel, and
 * the next panel and the save button are placed just below. CreateXMLDangKy reads the same
 * controls into hoso.NoiDung and into _dangkyDichvu, then writes the XML to dkIvan.FilePath.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataObject;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Model;
using JALRERO.Frm.Models;
using DangKyHoso = JALRERO.Core595.XML.DangKy.Hoso;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    /// <summary>
    /// Thay đổi thông tin đăng ký giao dịch điện tử: bố cục các control khai báo trong UcThayDoi595.cs (không phần nào
    /// có) và tờ khai thay đổi (Hoso/NoiDung của JALRERO.Core595.XML.DangKy, loại giao dịch 5) mà UcDangKyBase ký và gửi.
    /// </summary>
    public partial class UcThayDoi595
    {
        private UltraButton btLuu;

        /// <summary>
        /// Only builds the controls; no data is loaded here.
        /// </summary>
        public UcThayDoi595()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The XepHang argument lists alternate labels and editors, and a null or blank Label fills
        /// a slot that has nothing to show. panelChungThu sits 5 pixels below panelThongTin.Bottom,
        /// and btLuu 5 pixels below panelChungThu. Both certificate buttons share
        /// btChonLaiChungThu_Click. txtTenGiaoDich starts disabled and
        /// rdoTenGiaoDichKhac_CheckedChanged is wired to the "Tên khác" option. SuspendLayout and
        /// ResumeLayout(false) group the layout work into one pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            panelMain = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            lblTieuDe = new UltraLabel { Text = "TỜ KHAI THAY ĐỔI THÔNG TIN ĐĂNG KÝ GIAO DỊCH ĐIỆN TỬ", Font = new Font(Font, FontStyle.Bold) };
            lblTieuDe.SetBounds(10, 10, 620, 22);
            picLogo = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            picLogo.SetBounds(640, 5, 32, 32);

            panelThongTin = new Panel();
            lblMaDonVi = new UltraLabel { Text = "Mã đơn vị" };
            txtMaDonVi = new UltraTextEditor { ReadOnly = true };
            lblTenDonVi = new UltraLabel { Text = "Tên đơn vị" };
            txtTenDonVi = new UltraTextEditor { ReadOnly = true };
            lblTenVietTat = new UltraLabel { Text = "Tên viết tắt" };
            txtTenVietTat = new UltraTextEditor();
            lblMaSoThue = new UltraLabel { Text = "Mã số thuế" };
            txtMaSoThue = new UltraTextEditor();
            lblCoQuanJALRERO = new UltraLabel { Text = "Cơ quan JALRERO quản lý" };
            txtCoQuanJALRERO = new UltraTextEditor { ReadOnly = true };
            lblLoaiDoiTuong = new UltraLabel { Text = "Loại đối tượng" };
            rdoDoiTuong = new RadioButton { Text = "Tổ chức", AutoSize = true, Checked = true };
            rdoDoiTuongKhac = new RadioButton { Text = "Cá nhân", AutoSize = true };
            var flowDoiTuong = new FlowLayoutPanel();
            flowDoiTuong.Controls.AddRange(new Control[] { rdoDoiTuong, rdoDoiTuongKhac });
            lblTenGiaoDich = new UltraLabel { Text = "Tên giao dịch" };
            rdoTenGiaoDichTheoDonVi = new RadioButton { Text = "Theo tên đơn vị", AutoSize = true, Checked = true };
            rdoTenGiaoDichKhac = new RadioButton { Text = "Tên khác", AutoSize = true };
            rdoTenGiaoDichKhac.CheckedChanged += rdoTenGiaoDichKhac_CheckedChanged;
            flowTenGiaoDich = new FlowLayoutPanel();
            flowTenGiaoDich.Controls.AddRange(new Control[] { rdoTenGiaoDichTheoDonVi, rdoTenGiaoDichKhac });
            txtTenGiaoDich = new UltraTextEditor { Enabled = false };
            lblSoGiayPhep = new UltraLabel { Text = "Số giấy phép kinh doanh" };
            txtSoGiayPhep = new UltraTextEditor();
            lblDiaChi = new UltraLabel { Text = "Địa chỉ" };
            txtDiaChi = new UltraTextEditor();
            lblDienThoai = new UltraLabel { Text = "Điện thoại" };
            txtDienThoai = new UltraTextEditor();
            lblEmail = new UltraLabel { Text = "Email" };
            txtEmail = new UltraTextEditor();
            lblNgayCap = new UltraLabel { Text = "Ngày cấp giấy phép" };
            dteNgayCap = new UltraDateTimeEditor();
            lblNguoiDaiDien = new UltraLabel { Text = "Người đại diện" };
            txtNguoiDaiDien = new UltraTextEditor();
            lblChucVu = new UltraLabel { Text = "Chức vụ" };
            txtChucVu = new UltraTextEditor();
            lblDienThoaiNguoiDaiDien = new UltraLabel { Text = "Điện thoại người đại diện" };
            txtDienThoaiNguoiDaiDien = new UltraTextEditor();
            lblNoiDungThayDoi = new UltraLabel { Text = "Nội dung thay đổi" };
            txtNoiDungThayDoi = new UltraTextEditor();
            lblNgayThayDoi = new UltraLabel { Text = "Ngày thay đổi" };
            lblNgayLap = new UltraLabel { Text = "Ngày lập" };
            dteNgayLap = new UltraDateTimeEditor();
            lblNgayDangKy = new UltraLabel { Text = "Ngày đăng ký" };
            dteNgayDangKy = new UltraDateTimeEditor { ReadOnly = true };
            lblNgayKy = new UltraLabel { Text = "Ngày ký: ngày gửi tờ khai" };
            int top = XepHang(panelThongTin, 5, lblMaDonVi, txtMaDonVi, lblTenDonVi, txtTenDonVi, lblTenVietTat, txtTenVietTat,
                lblMaSoThue, txtMaSoThue, lblCoQuanJALRERO, txtCoQuanJALRERO, lblLoaiDoiTuong, flowDoiTuong,
                lblTenGiaoDich, flowTenGiaoDich, new Label(), txtTenGiaoDich, lblSoGiayPhep, txtSoGiayPhep, lblDiaChi, txtDiaChi,
                lblDienThoai, txtDienThoai, lblEmail, txtEmail, lblNgayCap, dteNgayCap, lblNguoiDaiDien, txtNguoiDaiDien,
                lblChucVu, txtChucVu, lblDienThoaiNguoiDaiDien, txtDienThoaiNguoiDaiDien, lblNgayThayDoi, null,
                lblNoiDungThayDoi, txtNoiDungThayDoi, lblNgayLap, dteNgayLap, lblNgayDangKy, dteNgayDangKy, lblNgayKy, null);
            panelThongTin.SetBounds(0, 40, 660, top);

            panelChungThu = new Panel();
            lblChungThu = new UltraLabel { Text = "CHỨNG THƯ SỐ", Font = new Font(Font, FontStyle.Bold) };
            btChonChungThu = new UltraButton { Text = "Chọn chứng thư số" };
            btChonChungThu.Click += btChonLaiChungThu_Click;
            btChonLaiChungThu = new UltraButton { Text = "Chọn lại chứng thư số" };
            btChonLaiChungThu.Click += btChonLaiChungThu_Click;
            lblSerial = new UltraLabel { Text = "Số serial" };
            txtSerial = new UltraTextEditor();
            lblChuSoHuu = new UltraLabel { Text = "Chủ sở hữu" };
            txtChuSoHuu = new UltraTextEditor { ReadOnly = true };
            lblNhaCungCap = new UltraLabel { Text = "Nhà cung cấp" };
            txtNhaCungCap = new UltraTextEditor { ReadOnly = true };
            lblHieuLuc = new UltraLabel { Text = "Hiệu lực" };
            lblTuNgay = new UltraLabel { Text = "Từ ngày" };
            dteTuNgay = new UltraDateTimeEditor { ReadOnly = true };
            lblDenNgay = new UltraLabel { Text = "Đến ngày" };
            dteDenNgay = new UltraDateTimeEditor { ReadOnly = true };
            top = XepHang(panelChungThu, 5, lblChungThu, btChonChungThu, new Label(), btChonLaiChungThu, lblSerial, txtSerial,
                lblChuSoHuu, txtChuSoHuu, lblNhaCungCap, txtNhaCungCap, lblHieuLuc, null, lblTuNgay, dteTuNgay, lblDenNgay, dteDenNgay);
            panelChungThu.SetBounds(0, panelThongTin.Bottom + 5, 660, top);

            btLuu = new UltraButton { Text = "Ghi và gửi tờ khai" };
            btLuu.SetBounds(215, panelChungThu.Bottom + 5, 200, 28);
            btLuu.Click += btLuu_Click;

            panelMain.Controls.AddRange(new Control[] { lblTieuDe, picLogo, panelThongTin, panelChungThu, btLuu });
            Controls.Add(panelMain);
            Name = "UcThayDoi595";
            Size = new Size(700, 600);
            ResumeLayout(false);
        }

        protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            var hoso = new DangKyHoso { CKy_Dvi = "" };
            var noiDung = hoso.NoiDung;
            noiDung.TenCoQuan = txtCoQuanJALRERO.Text;
            // Uses the agency code held in the Tag when it is a string. Otherwise it keeps the
            // record's existing ma_co_quan_ql.
            noiDung.MaCoQuan = (txtCoQuanJALRERO.Tag as string) ?? _dangkyDichvu.ma_co_quan_ql;
            // 1 when "Tổ chức" (rdoDoiTuong) is checked, otherwise 2. The same choice is stored on
            // the record below as the text "1" or "2".
            noiDung.LoaiDoiTuong = rdoDoiTuong.Checked ? 1 : 2;
            // The name typed in txtTenGiaoDich is used only when "Tên khác" is checked; otherwise
            // the unit name is used.
            noiDung.TenDoiTuong = rdoTenGiaoDichKhac.Checked ? txtTenGiaoDich.Text : txtTenDonVi.Text;
            noiDung.MaSoThue = txtMaSoThue.Text;
            noiDung.MaSoJALRERO = txtMaDonVi.Text;
            noiDung.DienThoai = txtDienThoai.Text;
            noiDung.Email = txtEmail.Text;
            noiDung.NguoiLienHe = txtNguoiDaiDien.Text;
            noiDung.DiaChi = txtDiaChi.Text;
            noiDung.DiaChiLienHe = txtDiaChi.Text;
            noiDung.DienThoaiLienHe = txtDienThoaiNguoiDaiDien.Text;
            // An empty date editor falls back to today, for both NgayLap and NgayDangKy.
            noiDung.NgayLap = Ngay(dteNgayLap.DateValue ?? DateTime.Today);
            noiDung.NgayDangKy = Ngay(dteNgayDangKy.DateValue ?? DateTime.Today);
            // MaIVan and TenIVan are both set to the same CommonIVAN.NORLENIA_IVAN_ID value.
            noiDung.MaIVan = CommonIVAN.NORLENIA_IVAN_ID;
            noiDung.TenIVan = CommonIVAN.NORLENIA_IVAN_ID;
            noiDung.PTNhanKetQua = 1;

            // Every call assigns a new Guid, so building the declaration twice gives the record
            // two different IDs.
            _dangkyDichvu.ID = Guid.NewGuid().ToString();
            _dangkyDichvu.loai_giao_dich = 5;
            _dangkyDichvu.dang_hoat_dong = true;
            _dangkyDichvu.ma_don_vi = txtMaDonVi.Text;
            _dangkyDichvu.ten_to_chuc = _dangkyDichvu.ten_co_quan = txtTenDonVi.Text;
            _dangkyDichvu.ma_so_thue = txtMaSoThue.Text;
            // Uses the code chosen for the XML above, so the record and the declaration agree even
            // when the Tag fallback was taken.
            _dangkyDichvu.ma_co_quan_ql = noiDung.MaCoQuan;
            _dangkyDichvu.loai_doi_tuong = rdoDoiTuong.Checked ? "1" : "2";
            _dangkyDichvu.so_giay_phep = txtSoGiayPhep.Text;
            _dangkyDichvu.dia_chi = _dangkyDichvu.dia_chi_dang_ky = _dangkyDichvu.dia_chi_lien_he = txtDiaChi.Text;
            _dangkyDichvu.dien_thoai = _dangkyDichvu.so_dien_thoai = txtDienThoai.Text;
            _dangkyDichvu.email = _dangkyDichvu.email_nkk = txtEmail.Text;
            _dangkyDichvu.ngay_cap = dteNgayCap.DateValue;
            _dangkyDichvu.ngay_lap = dteNgayLap.DateValue ?? DateTime.Today;
            _dangkyDichvu.nguoi_dai_dien = txtNguoiDaiDien.Text;
            _dangkyDichvu.chuc_vu = txtChucVu.Text;
            _dangkyDichvu.dien_thoai_nguoi_dai_dien = txtDienThoaiNguoiDaiDien.Text;
            _dangkyDichvu.noi_dung_thay_doi = txtNoiDungThayDoi.Text;
            _dangkyDichvu.so_serial = txtSerial.Text;
            _dangkyDichvu.ten_chu_the_cts = txtChuSoHuu.Text;
            _dangkyDichvu.ten_to_chuc_cks = txtNhaCungCap.Text;
            _dangkyDichvu.thoi_han_tu_ngay = Ngay(dteTuNgay.DateValue);
            _dangkyDichvu.thoi_han_den_ngay = Ngay(dteDenNgay.DateValue);

            // Writes the XML only after all record fields have been copied, then returns the same
            // _dangkyDichvu instance to the caller.
            System.Xml.GenerateXML.CreateObject(hoso, dkIvan.FilePath);
            return _dangkyDichvu;
        }
    }
}
