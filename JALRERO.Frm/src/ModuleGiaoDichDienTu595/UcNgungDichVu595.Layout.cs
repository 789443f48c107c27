/*
 * Lays out the stop-service declaration screen in code and turns its inputs into a stop
 * declaration and the stored registration record. InitializeComponent stacks label/editor pairs
 * into two panels with XepHang. XepHang's return value becomes each panel's height, so each later
 * block is placed from the Bottom of the one before it. CreateXMLDangKy copies the form into
 * Hoso.NoiDung and _dangkyDichvu, then writes the Hoso as XML to dkIvan.FilePath.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataObject;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Model;
using NgungHoso = JALRERO.Core595.XML.Ngung.Hoso;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    /// <summary>
    /// Ngừng giao dịch điện tử: bố cục các control khai báo trong UcNgungDichVu595.cs (không phần nào có) và tờ khai
    /// ngừng (Hoso/NoiDung của JALRERO.Core595.XML.Ngung, loại giao dịch 6) mà UcDangKyBase ký và gửi.
    /// </summary>
    public partial class UcNgungDichVu595
    {
        private Infragistics.Win.Misc.UltraButton btLuu;

        public UcNgungDichVu595()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The build order matters: panelLoaiNgung is placed at panel1.Bottom + 5 and btLuu at
        /// panelLoaiNgung.Bottom + 5. If XepHang returned 400, panel1 would span 40–440 and the
        /// second panel would start at 445. The note label lbGiayToDinhKem has no editor, so it is
        /// passed with null as its partner.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            lbl_Desc = new UltraLabel { Text = "TỜ KHAI NGỪNG GIAO DỊCH ĐIỆN TỬ", Font = new Font(Font, FontStyle.Bold) };
            lbl_Desc.SetBounds(10, 10, 600, 22);
            txt_FileName = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            txt_FileName.SetBounds(640, 5, 32, 32);

            panel1 = new Panel();
            lbl_MaDonVi = new UltraLabel { Text = "Mã đơn vị" };
            txt_MaDonVi = new UltraTextEditor { ReadOnly = true };
            lbl_CoQuanQL = new UltraLabel { Text = "Cơ quan JALRERO quản lý" };
            txt_CoQuanQL = new UltraTextEditor { ReadOnly = true };
            lbl_MaDangKy = new UltraLabel { Text = "Mã đăng ký" };
            txt_MaDangKy = new UltraTextEditor { ReadOnly = true };
            lbl_SoDienThoai = new UltraLabel { Text = "Số điện thoại đơn vị" };
            txt_SoDienThoai = new UltraTextEditor();
            lbl_SoDienThoaiNhan = new UltraLabel { Text = "Số điện thoại nhận tin" };
            rdoSoDienThoaiDangKy = new RadioButton { Text = "Số đã đăng ký", AutoSize = true, Checked = true };
            rdoSoDienThoaiKhac = new RadioButton { Text = "Số khác", AutoSize = true };
            rdoSoDienThoaiKhac.CheckedChanged += rdoSoDienThoaiKhac_CheckedChanged;
            pnlSoDienThoaiNhan = new FlowLayoutPanel();
            pnlSoDienThoaiNhan.Controls.AddRange(new Control[] { rdoSoDienThoaiDangKy, rdoSoDienThoaiKhac });
            lbl_SoDienThoaiKhac = new UltraLabel { Text = "Số điện thoại khác" };
            txt_SoDienThoaiKhac = new UltraTextEditor { Enabled = false };
            lbl_Email = new UltraLabel { Text = "Email" };
            txt_Email = new UltraTextEditor();
            lbl_DiaChi = new UltraLabel { Text = "Địa chỉ" };
            txt_DiaChi = new UltraTextEditor();
            lbl_NguoiLienHe = new UltraLabel { Text = "Người liên hệ" };
            txt_NguoiLienHe = new UltraTextEditor();
            lbl_DiDong = new UltraLabel { Text = "Di động" };
            txt_DiDong = new UltraTextEditor();
            lbl_EmailLienHe = new UltraLabel { Text = "Email liên hệ" };
            txt_EmailLienHe = new UltraTextEditor();
            lbl_DiaChiLienHe = new UltraLabel { Text = "Địa chỉ liên hệ" };
            txt_DiaChiLienHe = new UltraTextEditor();
            lbl_GiayToDungChung = new UltraLabel { Text = "CHỨNG THƯ SỐ", Font = new Font(Font, FontStyle.Bold) };
            btnChonLaiChungThu = new UltraButton { Text = "Chọn lại chứng thư số" };
            btnChonLaiChungThu.Click += btChonLaiChungThu_Click;
            lbl_SoSerial = new UltraLabel { Text = "Số serial" };
            txt_SoSerial = new UltraTextEditor();
            lbl_TenChuThe = new UltraLabel { Text = "Tên chủ thể" };
            txt_TenChuThe = new UltraTextEditor { ReadOnly = true };
            lbl_NhaCungCap = new UltraLabel { Text = "Nhà cung cấp" };
            txt_NhaCungCap = new UltraTextEditor { ReadOnly = true };
            lbl_TuNgay = new UltraLabel { Text = "Hiệu lực từ ngày" };
            dtTuNgay = new UltraDateTimeEditor { ReadOnly = true };
            lbl_DenNgay = new UltraLabel { Text = "Đến ngày" };
            dtDenNgay = new UltraDateTimeEditor { ReadOnly = true };
            int top = XepHang(panel1, 5, lbl_MaDonVi, txt_MaDonVi, lbl_CoQuanQL, txt_CoQuanQL, lbl_MaDangKy, txt_MaDangKy,
                lbl_SoDienThoai, txt_SoDienThoai, lbl_SoDienThoaiNhan, pnlSoDienThoaiNhan, lbl_SoDienThoaiKhac, txt_SoDienThoaiKhac,
                lbl_Email, txt_Email, lbl_DiaChi, txt_DiaChi, lbl_NguoiLienHe, txt_NguoiLienHe, lbl_DiDong, txt_DiDong,
                lbl_EmailLienHe, txt_EmailLienHe, lbl_DiaChiLienHe, txt_DiaChiLienHe, lbl_GiayToDungChung, btnChonLaiChungThu,
                lbl_SoSerial, txt_SoSerial, lbl_TenChuThe, txt_TenChuThe, lbl_NhaCungCap, txt_NhaCungCap,
                lbl_TuNgay, dtTuNgay, lbl_DenNgay, dtDenNgay);
            panel1.SetBounds(0, 40, 660, top);

            panelLoaiNgung = new Panel();
            lbl_LoaiNgung = new UltraLabel { Text = "Loại ngừng" };
            rdoNgungTamThoi = new RadioButton { Text = "Tạm ngừng", AutoSize = true };
            rdoNgungHan = new RadioButton { Text = "Ngừng hẳn", AutoSize = true, Checked = true };
            var flowLoaiNgung = new FlowLayoutPanel();
            flowLoaiNgung.Controls.AddRange(new Control[] { rdoNgungTamThoi, rdoNgungHan });
            lbl_NgayNgung = new UltraLabel { Text = "Ngày ngừng" };
            dtNgayNgung = new UltraDateTimeEditor { Value = DateTime.Today };
            lbl_LyDo = new UltraLabel { Text = "Lý do ngừng" };
            cboLyDo = new UltraComboEditor();
            cboLyDo.Items.Add("Ngừng sử dụng dịch vụ");
            cboLyDo.Items.Add("Chuyển sang nhà cung cấp dịch vụ khác");
            cboLyDo.Items.Add("Lý do khác");
            lbl_LyDoKhac = new UltraLabel { Text = "Lý do khác" };
            txt_LyDoKhac = new UltraTextEditor();
            lbGiayToDinhKem = new UltraLabel { Text = "Tờ khai được ký bằng chứng thư số đã đăng ký trước khi gửi." };
            top = XepHang(panelLoaiNgung, 5, lbl_LoaiNgung, flowLoaiNgung, lbl_NgayNgung, dtNgayNgung, lbl_LyDo, cboLyDo,
                lbl_LyDoKhac, txt_LyDoKhac, lbGiayToDinhKem, null);
            panelLoaiNgung.SetBounds(0, panel1.Bottom + 5, 660, top);

            btLuu = new UltraButton { Text = "Ghi và gửi tờ khai ngừng" };
            btLuu.SetBounds(215, panelLoaiNgung.Bottom + 5, 200, 28);
            btLuu.Click += btLuu_Click;

            Controls.AddRange(new Control[] { lbl_Desc, txt_FileName, panel1, panelLoaiNgung, btLuu });
            AutoScroll = true;
            BackColor = Color.White;
            Name = "UcNgungDichVu595";
            Size = new Size(700, 600);
            ResumeLayout(false);
        }

        protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            // For example, combo text "Lý do khác" with other text "X" gives "Lý do khác - X".
            // Blank or whitespace-only other text leaves the combo text alone.
            string lyDo = string.IsNullOrWhiteSpace(txt_LyDoKhac.Text) ? cboLyDo.Text : cboLyDo.Text + " - " + txt_LyDoKhac.Text;
            var hoso = new NgungHoso { CKy_Dvi = "" };
            var noiDung = hoso.NoiDung;
            noiDung.TenCoQuan = txt_CoQuanQL.Text;
            // LoadDuLieu stores the matched agency's current code in the Tag, even when the match
            // was on ma_cu. With no match the Tag is null and the record's own code is used. The
            // chosen code is written back to ma_co_quan_ql below.
            noiDung.MaCoQuan = (txt_CoQuanQL.Tag as string) ?? _dangkyDichvu.ma_co_quan_ql;
            noiDung.LoaiDoiTuong = 1;
            noiDung.TenDoiTuong = CurrentContext.ThongTinChung.TenDonVi;
            noiDung.MaSoThue = _dangkyDichvu.ma_so_thue;
            noiDung.MaSoJALRERO = txt_MaDonVi.Text;
            noiDung.NgayLap = Ngay(DateTime.Today);
            noiDung.NgayDangKy = _dangkyDichvu.ngay_dang_ky;
            noiDung.NgayNgung = Ngay(dtNgayNgung.DateValue ?? DateTime.Today);
            noiDung.LyDoNgung = lyDo;

            // Each call assigns a fresh GUID, so every submission gets a new record id.
            _dangkyDichvu.ID = Guid.NewGuid().ToString();
            _dangkyDichvu.loai_giao_dich = 6;
            _dangkyDichvu.dang_hoat_dong = false;
            _dangkyDichvu.ma_co_quan_ql = noiDung.MaCoQuan;
            // "1" means temporary and "2" permanent. LoadDuLieu treats only "1" as temporary.
            _dangkyDichvu.loai_ngung = rdoNgungTamThoi.Checked ? "1" : "2";
            _dangkyDichvu.ngay_ngung = dtNgayNgung.DateValue ?? DateTime.Today;
            _dangkyDichvu.ngay_ngung_dich_vu = noiDung.NgayNgung;
            _dangkyDichvu.ly_do_ngung = lyDo;
            // Choosing the other-number radio clears txt_SoDienThoaiKhac, so the user must type
            // that number in.
            _dangkyDichvu.so_dien_thoai = rdoSoDienThoaiKhac.Checked ? txt_SoDienThoaiKhac.Text : txt_SoDienThoai.Text;
            _dangkyDichvu.email = _dangkyDichvu.email_nkk = txt_Email.Text;
            _dangkyDichvu.dia_chi = _dangkyDichvu.dia_chi_dang_ky = txt_DiaChi.Text;
            _dangkyDichvu.dia_chi_lien_he = txt_DiaChiLienHe.Text;
            _dangkyDichvu.nguoi_lien_he = txt_NguoiLienHe.Text;
            _dangkyDichvu.so_di_dong = txt_DiDong.Text;
            _dangkyDichvu.so_serial = txt_SoSerial.Text;
            _dangkyDichvu.ten_chu_the = _dangkyDichvu.ten_chu_the_cts = txt_TenChuThe.Text;
            _dangkyDichvu.nha_cung_cap = _dangkyDichvu.ten_to_chuc_cks = txt_NhaCungCap.Text;
            _dangkyDichvu.tu_ngay = dtTuNgay.DateValue;
            _dangkyDichvu.den_ngay = dtDenNgay.DateValue;

            System.Xml.GenerateXML.CreateObject(hoso, dkIvan.FilePath);
            return _dangkyDichvu;
        }
    }
}
