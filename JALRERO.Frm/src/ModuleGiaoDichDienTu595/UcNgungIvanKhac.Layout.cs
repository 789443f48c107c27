/*
 * Lays out the screen for stopping electronic transactions through another IVAN, checks its
 * required fields, and turns it into a stop declaration plus a registration record.
 * InitializeComponent stacks label/editor pairs in pnWinformControl with XepHang and lines the
 * three buttons up beneath it. These are certificate choice, the Soát lỗi check, and save through
 * btLuu_Click. CreateXMLDangKy fills Hoso.NoiDung and _dangkyDichvu from the editors and writes
 * the Hoso as XML to dkIvan.FilePath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataObject;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Utils;
using NgungHoso = JALRERO.Core595.XML.Ngung.Hoso;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    /// <summary>
    /// Ngừng giao dịch điện tử qua IVAN khác: bố cục các control khai báo trong UcNgungIvanKhac.cs, và kiểm tra, thông báo,
    /// tờ khai ngừng (Hoso/NoiDung của JALRERO.Core595.XML.Ngung, loại giao dịch 6) theo cách UcNgungIvanKhac.Overrides làm trên
    /// các control mang tên khác (phần đó dùng tên control và model không khai báo ở đâu nên không được build).
    /// </summary>
    public partial class UcNgungIvanKhac
    {
        public UcNgungIvanKhac()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The buttons sit in one row at x 10–200, 215–315 and 325–525. The certificate button is
        /// held in no field, only in Controls. Neither signer radio starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            lblLoaiDichVu = new UltraLabel { Text = "TỜ KHAI NGỪNG GIAO DỊCH ĐIỆN TỬ QUA IVAN KHÁC", Font = new Font(Font, FontStyle.Bold) };
            lblLoaiDichVu.SetBounds(10, 10, 600, 22);
            pnPicDichVu = new Panel();
            pnPicDichVu.SetBounds(640, 5, 32, 32);

            pnWinformControl = new Panel();
            lblTenCoQuan = new UltraLabel { Text = "Tên đơn vị" };
            txTenCoQuan = new UltraTextEditor();
            ultraLabel5 = new UltraLabel { Text = "Mã số thuế" };
            txMaDoanhNghiep = new UltraTextEditor();
            ultraLabel3 = new UltraLabel { Text = "Cơ quan JALRERO quản lý" };
            txMaCoQuan = new UltraTextEditor { ReadOnly = true };
            ultraLabel17 = new UltraLabel { Text = "Loại đối tượng" };
            rblToChuc = new RadioButton { Text = "Tổ chức", AutoSize = true, Checked = true };
            rbCaNhan = new RadioButton { Text = "Cá nhân", AutoSize = true };
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel1.Controls.AddRange(new Control[] { rblToChuc, rbCaNhan });
            ultraLabel4 = new UltraLabel { Text = "Người ký" };
            rbChonChungThuSo = new RadioButton { Text = "Người đại diện", AutoSize = true };
            rbKhongChonChungThuSo = new RadioButton { Text = "Người khác", AutoSize = true };
            rbKhongChonChungThuSo.CheckedChanged += rbKyKhongChonChungThuSo_CheckedChanged;
            var flowNguoiKy = new FlowLayoutPanel();
            flowNguoiKy.Controls.AddRange(new Control[] { rbChonChungThuSo, rbKhongChonChungThuSo });
            ultraLabel7 = new UltraLabel { Text = "Đại diện cơ quan" };
            txDaiDienCoQuan = new UltraTextEditor();
            ultraLabel6 = new UltraLabel { Text = "Người đại diện đã khai" };
            txDaiDienCoQuan_Tmp = new UltraTextEditor { ReadOnly = true };
            ultraLabel15 = new UltraLabel { Text = "Chức vụ" };
            txChucVu = new UltraTextEditor();
            ultraLabel12 = new UltraLabel { Text = "Email" };
            txEmail = new UltraTextEditor();
            lblSoDienThoai = new UltraLabel { Text = "Điện thoại di động" };
            txDienThoai = new UltraTextEditor();
            ultraLabel26 = new UltraLabel { Text = "Người liên hệ" };
            txNguoiLienHe = new UltraTextEditor();
            ultraLabel14 = new UltraLabel { Text = "Người liên hệ (cố định)" };
            txNguoiLienHeCoDinh = new UltraTextEditor();
            ultraLabel16 = new UltraLabel { Text = "Điện thoại cố định" };
            txDienThoaiCoDinh = new UltraTextEditor();
            lblChuKySo = new UltraLabel { Text = "CHỨNG THƯ SỐ", Font = new Font(Font, FontStyle.Bold) };
            btSoatLoi = new UltraButton { Text = "Soát lỗi" };
            btSoatLoi.Click += (s, e) => ValidateData();
            ultraLabel11 = new UltraLabel { Text = "Số serial" };
            txSerial = new UltraTextEditor();
            ultraLabel8 = new UltraLabel { Text = "Họ tên chủ chứng thư" };
            txHoTen = new UltraTextEditor();
            ultraLabel9 = new UltraLabel { Text = "Số CMND/CCCD" };
            txSoCMND = new UltraTextEditor();
            ultraLabel21 = new UltraLabel { Text = "Hiệu lực từ ngày" };
            dtNgayBatBuocThamGiaTu = new UltraDateTimeEditor();
            ultraLabel2 = new UltraLabel { Text = "Đến ngày" };
            dtNgayBatBuocThamGiaDen = new UltraDateTimeEditor();
            lblTinhTrangGiayToCaNhan = new UltraLabel { Text = "Chọn chứng thư số để điền các ô trên." };
            pbChuKySo = new PictureBox();
            int top = XepHang(pnWinformControl, 5, lblTenCoQuan, txTenCoQuan, ultraLabel5, txMaDoanhNghiep, ultraLabel3, txMaCoQuan,
                ultraLabel17, flowLayoutPanel1, ultraLabel4, flowNguoiKy, ultraLabel7, txDaiDienCoQuan, ultraLabel6, txDaiDienCoQuan_Tmp,
                ultraLabel15, txChucVu, ultraLabel12, txEmail, lblSoDienThoai, txDienThoai, ultraLabel26, txNguoiLienHe,
                ultraLabel14, txNguoiLienHeCoDinh, ultraLabel16, txDienThoaiCoDinh, lblChuKySo, pbChuKySo,
                ultraLabel11, txSerial, ultraLabel8, txHoTen, ultraLabel9, txSoCMND, ultraLabel21, dtNgayBatBuocThamGiaTu,
                ultraLabel2, dtNgayBatBuocThamGiaDen, lblTinhTrangGiayToCaNhan, null);
            pnWinformControl.SetBounds(0, 40, 660, top);

            var chonChungThu = new UltraButton { Text = "Chọn chứng thư số" };
            chonChungThu.SetBounds(10, pnWinformControl.Bottom + 5, 190, 28);
            chonChungThu.Click += btChonLaiChungThu_Click;
            btSoatLoi.SetBounds(215, pnWinformControl.Bottom + 5, 100, 28);
            btDLIvanKhac = new UltraButton { Text = "Ghi và gửi tờ khai ngừng" };
            btDLIvanKhac.SetBounds(325, pnWinformControl.Bottom + 5, 200, 28);
            btDLIvanKhac.Click += btLuu_Click;

            Controls.AddRange(new Control[] { lblLoaiDichVu, pnPicDichVu, pnWinformControl, chonChungThu, btSoatLoi, btDLIvanKhac });
            AutoScroll = true;
            BackColor = Color.White;
            Name = "UcNgungIvanKhac";
            Size = new Size(700, 700);
            ResumeLayout(false);
        }

        protected override bool ValidateData()
        {
            try
            {
                // txChucVu, txDaiDienCoQuan and txSoCMND are not in the list, so they may stay
                // empty. txEmail is checked as an email address.
                IDictionary<Control, InputType> dict = new Dictionary<Control, InputType>
                {
                    { txTenCoQuan, InputType.Required }, { txMaDoanhNghiep, InputType.Required }, { txMaCoQuan, InputType.Required },
                    { txSerial, InputType.Required }, { txHoTen, InputType.Required }, { dtNgayBatBuocThamGiaTu, InputType.Required },
                    { dtNgayBatBuocThamGiaDen, InputType.Required }, { txNguoiLienHe, InputType.Required }, { txDienThoai, InputType.Required },
                    { txEmail, InputType.Email }
                };
                return ValidateHighlight.TextBox(dict, true);
            }
            catch (Exception ex)
            {
                // Any exception is shown and reported as failed validation.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        protected override DialogResult ThongBaoDangKy()
        {
            return ZMessageNotify.YesNoQuestion("Bạn có muốn tạo tờ khai này ?", "Thông báo");
        }

        protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
        {
            // Any value other than OkMessage takes the failure branch.
            if (enumMessageReturn != EnumMessageReturn.OkMessage)
            {
                ZMessageNotify.OkStop("Tạo tờ khai thất bại! Vui lòng kiểm tra lại", "Thông báo");
                return;
            }
            ZMessageNotify.OkInformation("Tạo tờ khai hoàn tất", "Thông báo");
        }

        public override string GetFile()
        {
            // This is a relative path, resolved against the current directory when it is opened.
            return Path.Combine("BoMaXML", "NgungDichVu595.xsd");
        }

        protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            var hoso = new NgungHoso { CKy_Dvi = "" };
            var noiDung = hoso.NoiDung;
            // TenCoQuan comes from the Tag and is null when the Tag is not a string. MaCoQuan is
            // the visible text.
            noiDung.TenCoQuan = txMaCoQuan.Tag as string;
            noiDung.MaCoQuan = txMaCoQuan.Text;
            // The value is 2 for an individual and 1 for an organization. loai_dv below follows
            // the same radio, with "DVIV1" or empty.
            noiDung.LoaiDoiTuong = rbCaNhan.Checked ? 2 : 1;
            noiDung.TenDoiTuong = txTenCoQuan.Text;
            noiDung.MaSoThue = txMaDoanhNghiep.Text;
            noiDung.MaSoJALRERO = CurrentContext.ThongTinChung.MaDonVi;
            noiDung.NgayLap = Ngay(DateTime.Today);
            noiDung.NgayDangKy = _dangkyDichvu.ngay_dang_ky;
            // The screen has no stop-date or reason editor, so the stop date is always today and
            // the reason is fixed.
            noiDung.NgayNgung = Ngay(DateTime.Today);
            noiDung.LyDoNgung = "Ngừng IVAN khác";

            // Each call assigns a new GUID, so a repeated save yields a new record id.
            _dangkyDichvu.ID = Guid.NewGuid().ToString();
            _dangkyDichvu.loai_giao_dich = 6;
            _dangkyDichvu.dang_hoat_dong = false;
            _dangkyDichvu.ma_don_vi = noiDung.MaSoJALRERO;
            _dangkyDichvu.ten_to_chuc = _dangkyDichvu.ten_co_quan = txTenCoQuan.Text;
            _dangkyDichvu.ma_so_thue = txMaDoanhNghiep.Text;
            _dangkyDichvu.ma_co_quan_ql = txMaCoQuan.Text;
            _dangkyDichvu.loai_dv = rbCaNhan.Checked ? "DVIV1" : "";
            _dangkyDichvu.nguoi_dai_dien = txDaiDienCoQuan.Text;
            _dangkyDichvu.chuc_vu = txChucVu.Text;
            _dangkyDichvu.email = _dangkyDichvu.email_nkk = txEmail.Text;
            _dangkyDichvu.dien_thoai = _dangkyDichvu.so_dien_thoai = txDienThoai.Text;
            _dangkyDichvu.nguoi_lien_he = txNguoiLienHe.Text;
            _dangkyDichvu.ho_ten_nlh_cd = txNguoiLienHeCoDinh.Text;
            _dangkyDichvu.serial = _dangkyDichvu.so_serial = txSerial.Text;
            _dangkyDichvu.ho_ten = _dangkyDichvu.ten_chu_the_cts = txHoTen.Text;
            _dangkyDichvu.so_cmnd = txSoCMND.Text;
            // DateValue is null when the editor is empty.
            _dangkyDichvu.ngay_batdau_bb = dtNgayBatBuocThamGiaTu.DateValue;
            _dangkyDichvu.ngay_ketthuc_bb = dtNgayBatBuocThamGiaDen.DateValue;
            _dangkyDichvu.ly_do_ngung = noiDung.LyDoNgung;
            _dangkyDichvu.ngay_ngung_dich_vu = noiDung.NgayNgung;

            System.Xml.GenerateXML.CreateObject(hoso, dkIvan.FilePath);
            return _dangkyDichvu;
        }
    }
}
