using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataObject;
using FX.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using DangKyHoso = JALRERO.Core595.XML.DangKy.Hoso;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    /// <summary>
    /// Đăng ký sử dụng giao dịch điện tử: bố cục các control khai báo trong UcDangKySD595.cs, và nạp, kiểm tra, thông báo,
    /// tờ khai đăng ký (Hoso/NoiDung của JALRERO.Core595.XML.DangKy, loại giao dịch 4) theo cách UcDangKySD595.Overrides/.XmlDangKy làm
    /// trên các control mang tên khác (hai phần đó dùng tên control không khai báo ở đâu nên không được build).
    /// </summary>
    public partial class UcDangKySD595
    {
        private UltraButton btLuu;

        public UcDangKySD595()
        {
            InitializeComponent();
        }

        private static string GetResourceString(int id)
        {
            return RuntimeSupport.HiddenStrings.Get(id);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ultraLabel23 = new UltraLabel { Text = "TỜ KHAI ĐĂNG KÝ SỬ DỤNG PHƯƠNG THỨC GIAO DỊCH ĐIỆN TỬ", Font = new Font(Font, FontStyle.Bold) };
            ultraLabel23.SetBounds(10, 10, 600, 22);
            pictureBox1 = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            pictureBox1.SetBounds(640, 5, 32, 32);

            panel1 = new Panel();
            ultraLabel20 = new UltraLabel { Text = "THÔNG TIN ĐƠN VỊ", Font = new Font(Font, FontStyle.Bold) };
            ultraLabel6 = new UltraLabel { Text = "Mã đơn vị" };
            ultraTextEditor4 = new UltraTextEditor { ReadOnly = true };
            ultraLabel7 = new UltraLabel { Text = "Tên đơn vị" };
            ultraTextEditor5 = new UltraTextEditor();
            ultraLabel9 = new UltraLabel { Text = "Mã số thuế" };
            ultraTextEditor6 = new UltraTextEditor();
            ultraLabel10 = new UltraLabel { Text = "Tên giao dịch" };
            radioButton2 = new RadioButton { Text = "Theo tên đơn vị", AutoSize = true, Checked = true };
            radioButton1 = new RadioButton { Text = "Tên khác", AutoSize = true };
            radioButton1.CheckedChanged += radioButton1_CheckedChanged;
            var flowTenGiaoDich = new FlowLayoutPanel();
            flowTenGiaoDich.Controls.AddRange(new Control[] { radioButton2, radioButton1 });
            ultraLabel11 = new UltraLabel { Text = "Tên giao dịch khác" };
            ultraTextEditor7 = new UltraTextEditor { Enabled = false };
            ultraLabel8 = new UltraLabel { Text = "Tỉnh/thành phố" };
            ultraComboEditor1 = new UltraComboEditor();
            ultraComboEditor1.ValueChanged += cboTinh_ValueChanged;
            ultraLabel19 = new UltraLabel { Text = "Cơ quan JALRERO quản lý" };
            ultraComboEditor2 = new UltraComboEditor();
            ultraLabel12 = new UltraLabel { Text = "Địa chỉ" };
            ultraTextEditor8 = new UltraTextEditor();
            ultraLabel13 = new UltraLabel { Text = "Điện thoại" };
            ultraTextEditor9 = new UltraTextEditor();
            ultraLabel14 = new UltraLabel { Text = "Email" };
            ultraTextEditor10 = new UltraTextEditor();
            ultraLabel15 = new UltraLabel { Text = "Người liên hệ" };
            ultraTextEditor11 = new UltraTextEditor();
            ultraLabel16 = new UltraLabel { Text = "Người đại diện" };
            ultraTextEditor12 = new UltraTextEditor();
            ultraLabel17 = new UltraLabel { Text = "Di động" };
            ultraTextEditor13 = new UltraTextEditor();
            ultraLabel18 = new UltraLabel { Text = "Nhận kết quả" };
            radioButton3 = new RadioButton { Text = "Qua cổng giao dịch", AutoSize = true, Checked = true };
            radioButton4 = new RadioButton { Text = "Qua email", AutoSize = true };
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel1.Controls.AddRange(new Control[] { radioButton3, radioButton4 });
            int top = XepHang(panel1, 5, ultraLabel20, null, ultraLabel6, ultraTextEditor4, ultraLabel7, ultraTextEditor5,
                ultraLabel9, ultraTextEditor6, ultraLabel10, flowTenGiaoDich, ultraLabel11, ultraTextEditor7,
                ultraLabel8, ultraComboEditor1, ultraLabel19, ultraComboEditor2, ultraLabel12, ultraTextEditor8,
                ultraLabel13, ultraTextEditor9, ultraLabel14, ultraTextEditor10, ultraLabel15, ultraTextEditor11,
                ultraLabel16, ultraTextEditor12, ultraLabel17, ultraTextEditor13, ultraLabel18, flowLayoutPanel1);
            panel1.SetBounds(0, 40, 660, top);

            panel2 = new Panel();
            ultraLabel21 = new UltraLabel { Text = "CHỨNG THƯ SỐ", Font = new Font(Font, FontStyle.Bold) };
            btChonLaiChungThu = new UltraButton { Text = "Chọn chứng thư số" };
            btChonLaiChungThu.Click += btChonLaiChungThu_Click;
            ultraLabel1 = new UltraLabel { Text = "Số serial" };
            ultraTextEditor1 = new UltraTextEditor();
            ultraLabel2 = new UltraLabel { Text = "Nhà cung cấp" };
            ultraTextEditor2 = new UltraTextEditor { ReadOnly = true };
            ultraLabel3 = new UltraLabel { Text = "Chủ sở hữu" };
            ultraTextEditor3 = new UltraTextEditor { ReadOnly = true };
            ultraLabel4 = new UltraLabel { Text = "Hiệu lực từ ngày" };
            ultraDateTimeEditor1 = new UltraDateTimeEditor { ReadOnly = true };
            ultraLabel5 = new UltraLabel { Text = "Đến ngày" };
            ultraDateTimeEditor2 = new UltraDateTimeEditor { ReadOnly = true };
            ultraLabel22 = new UltraLabel { Text = "Tờ khai được ký bằng chứng thư số này trước khi gửi." };
            top = XepHang(panel2, 5, ultraLabel21, btChonLaiChungThu, ultraLabel1, ultraTextEditor1, ultraLabel2, ultraTextEditor2,
                ultraLabel3, ultraTextEditor3, ultraLabel4, ultraDateTimeEditor1, ultraLabel5, ultraDateTimeEditor2, ultraLabel22, null);
            panel2.SetBounds(0, panel1.Bottom + 5, 660, top);

            btLuu = new UltraButton { Text = "Ghi và gửi tờ khai đăng ký" };
            btLuu.SetBounds(215, panel2.Bottom + 5, 200, 28);
            btLuu.Click += btLuu_Click;
            btnHuyDangKy = new UltraButton { Text = "Nạp lại" };
            btnHuyDangKy.SetBounds(425, panel2.Bottom + 5, 100, 28);
            btnHuyDangKy.Click += (s, e) => LoadForm();

            Controls.AddRange(new Control[] { ultraLabel23, pictureBox1, panel1, panel2, btLuu, btnHuyDangKy });
            AutoScroll = true;
            BackColor = Color.White;
            Name = "UcDangKySD595";
            Size = new Size(700, 700);
            ResumeLayout(false);
        }

        /// <summary>Chọn tỉnh: danh sách cơ quan JALRERO của tỉnh đó.</summary>
        private void cboTinh_ValueChanged(object sender, EventArgs e)
        {
            var tinh = ultraComboEditor1.SelectedItem == null ? null : ultraComboEditor1.SelectedItem.ListObject as dmTinh;
            ultraComboEditor2.DataSource = (listDMCQBHXH ?? new List<dmCQBHXH>()).Where(x => tinh == null || x.ma_tinh == tinh.ma).ToList();
            ultraComboEditor2.DisplayMember = "ten";
        }

        /// <summary>Nạp thông tin đơn vị, hoặc của lần đăng ký đã có (khóa lại khi đã đăng ký).</summary>
        protected override void LoadDuLieu()
        {
            try
            {
                var donVi = CurrentContext.ThongTinChung;
                listDMCQBHXH = IoC.Resolve<IdmCQBHXHService>().Query.OrderBy(x => x.ma).ToList();
                string maCoQuan = _dangkyDichvu != null ? _dangkyDichvu.ma_co_quan_ql : donVi.MaCQBHXH;
                dmCQBHXH coQuan = listDMCQBHXH.FirstOrDefault(x => x.ma == maCoQuan || x.ma_cu == maCoQuan);
                List<dmTinh> lstTinh = IoC.Resolve<IdmTinhService>().GetAll().OrderBy(x => x.ten).ToList();
                ultraComboEditor1.DataSource = lstTinh;
                ultraComboEditor1.DisplayMember = "ten";
                ultraComboEditor1.SelectedIndex = coQuan == null ? -1 : lstTinh.FindIndex(x => x.ma == coQuan.ma_tinh);
                cboTinh_ValueChanged(ultraComboEditor1, EventArgs.Empty);
                var coQuanTinh = (List<dmCQBHXH>)ultraComboEditor2.DataSource;
                ultraComboEditor2.SelectedIndex = coQuan == null ? -1 : coQuanTinh.IndexOf(coQuan);

                ultraTextEditor4.Text = donVi.MaDonVi;
                ultraTextEditor5.Text = donVi.TenDonVi;
                ultraTextEditor13.Text = (donVi.DiDong ?? "").Trim();
                if (_dangkyDichvu != null)
                {
                    ultraTextEditor6.Text = _dangkyDichvu.ma_so_thue;
                    ultraTextEditor1.Text = _dangkyDichvu.so_serial;
                    ultraTextEditor2.Text = _dangkyDichvu.ten_to_chuc_cks;
                    ultraTextEditor3.Text = _dangkyDichvu.ten_chu_the_cts;
                    ultraDateTimeEditor1.Value = _dangkyDichvu.tu_ngay;
                    ultraDateTimeEditor2.Value = _dangkyDichvu.den_ngay;
                    ultraTextEditor8.Text = _dangkyDichvu.dia_chi_dang_ky;
                    ultraTextEditor9.Text = (_dangkyDichvu.so_dien_thoai ?? "").Trim();
                    ultraTextEditor10.Text = _dangkyDichvu.email;
                    ultraTextEditor11.Text = _dangkyDichvu.nguoi_lien_he;
                    ultraTextEditor12.Text = _dangkyDichvu.nguoi_dai_dien;
                    radioButton4.Checked = _dangkyDichvu.nhan_ket_qua == "2";
                }
                else
                {
                    ultraTextEditor6.Text = donVi.MaSoThue;
                    ultraTextEditor8.Text = donVi.DiaChi;
                    ultraTextEditor9.Text = (donVi.DienThoai ?? "").Trim();
                    ultraTextEditor10.Text = donVi.Email ?? "";
                    ultraTextEditor11.Text = donVi.NguoiKy;
                    ultraTextEditor12.Text = donVi.NguoiKy;
                    radioButton2.Checked = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>Đã đăng ký thì khóa thông tin đơn vị (a = chưa đăng ký).</summary>
        protected override void EnabledVN(bool a)
        {
            panel1.Enabled = a;
            btChonLaiChungThu.Enabled = a;
            btLuu.Enabled = a;
        }

        protected override void LoadCertToControl(CertUtil certUtil)
        {
            ultraTextEditor1.Text = certUtil.SerialNumber;
            ultraTextEditor2.Text = certUtil.Issuer;
            ultraTextEditor3.Text = certUtil.Subject;
            ultraDateTimeEditor1.Value = certUtil.ValidFrom;
            ultraDateTimeEditor2.Value = certUtil.ValidTo;
        }

        protected override bool ValidateData()
        {
            try
            {
                IDictionary<Control, InputType> dic = new Dictionary<Control, InputType>
                {
                    { ultraTextEditor4, InputType.Required }, { ultraTextEditor5, InputType.Required }, { ultraTextEditor6, InputType.Required },
                    { ultraComboEditor2, InputType.Required }, { ultraTextEditor8, InputType.Required }, { ultraTextEditor9, InputType.Required },
                    { ultraTextEditor11, InputType.Required }, { ultraTextEditor1, InputType.Required }, { ultraTextEditor2, InputType.Required },
                    { ultraTextEditor3, InputType.Required }, { ultraDateTimeEditor1, InputType.Required }, { ultraDateTimeEditor2, InputType.Required },
                    { ultraTextEditor10, InputType.Email }
                };
                return ValidateHighlight.TextBox(dic, true);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        protected override DialogResult ThongBaoDangKy()
        {
            return ZMessageNotify.YesNoQuestion("Dữ liệu đã hợp lệ! Bạn có muốn gửi tờ khai đăng ký sử dụng phương thức giao dịch điện tử với cơ quan JALRERO không?",
                "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
        }

        protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
        {
            if (enumMessageReturn == EnumMessageReturn.OK)
            {
                ZMessageNotify.OkInformation("Gửi tờ khai đăng ký sử dụng phương thức giao dịch điện tử với cơ quan JALRERO thành công!",
                    "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
            }
            else
                ZMessageNotify.OkStop("Gửi tờ khai đăng ký sử dụng phương thức giao dịch điện tử với cơ quan JALRERO không thành công",
                    "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
        }

        public override string GetFile()
        {
            return Path.Combine("BoMaXML", "DangKyDichVu595.xsd");
        }

        protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            var coQuan = ultraComboEditor2.SelectedItem == null ? null : ultraComboEditor2.SelectedItem.ListObject as dmCQBHXH;
            var hoso = new DangKyHoso { CKy_Dvi = "" };
            var noiDung = hoso.NoiDung;
            noiDung.TenCoQuan = ultraComboEditor2.Text;
            noiDung.MaCoQuan = coQuan != null ? coQuan.ma : CurrentContext.ThongTinChung.MaCQBHXH;
            noiDung.LoaiDoiTuong = 1;
            noiDung.TenDoiTuong = radioButton1.Checked ? ultraTextEditor7.Text : ultraTextEditor5.Text;
            noiDung.MaSoThue = ultraTextEditor6.Text;
            noiDung.MaSoJALRERO = ultraTextEditor4.Text.ToUpper();
            noiDung.DienThoai = ultraTextEditor9.Text;
            noiDung.Email = ultraTextEditor10.Text;
            noiDung.NguoiLienHe = ultraTextEditor11.Text;
            noiDung.DiaChi = ultraTextEditor8.Text;
            noiDung.DiaChiLienHe = ultraTextEditor8.Text;
            noiDung.DienThoaiLienHe = ultraTextEditor13.Text;
            noiDung.NgayLap = Ngay(DateTime.Today);
            noiDung.NgayDangKy = Ngay(DateTime.Today);
            noiDung.MaIVan = JALRERO.Frm.Models.CommonIVAN.NORLENIA_IVAN_ID;
            noiDung.TenIVan = JALRERO.Frm.Models.CommonIVAN.NORLENIA_IVAN_ID;
            noiDung.PTNhanKetQua = radioButton4.Checked ? 2 : 1;

            _dangkyDichvu.ID = _dangkyDichvu.ma_dang_ky = Guid.NewGuid().ToString();
            _dangkyDichvu.loai_giao_dich = 4;
            _dangkyDichvu.loai_doi_tuong = noiDung.LoaiDoiTuong.ToString();
            _dangkyDichvu.dang_hoat_dong = true;
            _dangkyDichvu.ma_don_vi = noiDung.MaSoJALRERO;
            _dangkyDichvu.ten_to_chuc = _dangkyDichvu.ten_co_quan = ultraTextEditor5.Text;
            _dangkyDichvu.ma_so_thue = noiDung.MaSoThue;
            _dangkyDichvu.ma_co_quan_ql = noiDung.MaCoQuan;
            _dangkyDichvu.dia_chi = _dangkyDichvu.dia_chi_dang_ky = _dangkyDichvu.dia_chi_lien_he = ultraTextEditor8.Text;
            _dangkyDichvu.dien_thoai = _dangkyDichvu.so_dien_thoai = ultraTextEditor9.Text;
            _dangkyDichvu.email = _dangkyDichvu.email_nkk = ultraTextEditor10.Text;
            _dangkyDichvu.nguoi_lien_he = ultraTextEditor11.Text;
            _dangkyDichvu.nguoi_dai_dien = ultraTextEditor12.Text;
            _dangkyDichvu.so_di_dong = ultraTextEditor13.Text;
            _dangkyDichvu.nhan_ket_qua = noiDung.PTNhanKetQua.ToString();
            _dangkyDichvu.so_serial = ultraTextEditor1.Text;
            _dangkyDichvu.ten_to_chuc_cks = _dangkyDichvu.nha_cung_cap = ultraTextEditor2.Text;
            _dangkyDichvu.ten_chu_the_cts = _dangkyDichvu.ten_chu_the = ultraTextEditor3.Text;
            _dangkyDichvu.tu_ngay = ultraDateTimeEditor1.DateValue;
            _dangkyDichvu.den_ngay = ultraDateTimeEditor2.DateValue;
            _dangkyDichvu.thoi_han_tu_ngay = Ngay(_dangkyDichvu.tu_ngay);
            _dangkyDichvu.thoi_han_den_ngay = Ngay(_dangkyDichvu.den_ngay);
            _dangkyDichvu.ngay_dang_ky = noiDung.NgayDangKy;

            System.Xml.GenerateXML.CreateObject(hoso, dkIvan.FilePath);
            return _dangkyDichvu;
        }
    }
}
