using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using JALRERO.Core595.XML.HosoDKLanDauHN;
using JALRERO.Frm.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.ModuleToKhai
{
    // Layout of the Hà Nội first-registration screen (the form has no designer file): the unit's fields that
    // senHSToGateWayGUID (.Send) sends, the lists NapComboBoxs fills, the attachment and the buttons of FDangKyLanDauHN_595.cs.
    public partial class FDangKyLanDauHN_595
    {
        private UltraComboEditor cbBoChuQuan;
        private UltraTextEditor txtMaSoThue;
        private UltraTextEditor txtMaJalreroTinh;
        private UltraTextEditor txtDiaChiDangKy;
        private UltraTextEditor txtEmail;
        private UltraTextEditor txtSoDienThoai;

        // The signed registration file and the certificate it is signed with (filled by TaoFileDangKy)
        private string pathFileGiayDangKy;
        private string tenChuTheCts;
        private string tenToChucCks;
        private string soSerial;
        private string thoiHanTuNgay;
        private string thoiHanDenNgay;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTieuDe = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(0, 70, 140),
                Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold), Text = "ĐĂNG KÝ THAM GIA GIAO DỊCH ĐIỆN TỬ LẦN ĐẦU (HÀ NỘI)" };
            this.panel2 = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            this.cbBoChuQuan = new UltraComboEditor { DropDownStyle = Infragistics.Win.DropDownStyle.DropDown, Tag = "-1" };
            this.txtMaSoThue = new UltraTextEditor { MaxLength = 14, Tag = "-1" };
            this.cbDonViTao = new UltraComboEditor { DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList };
            this.cbCoQuanJALRERO = new UltraComboEditor { DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList };
            this.txtMaJalreroTinh = new UltraTextEditor { Tag = "-1" };
            this.txtDiaChiDangKy = new UltraTextEditor { Tag = "-1" };
            this.txtEmail = new UltraTextEditor { Tag = "-1" };
            this.txtSoDienThoai = new UltraTextEditor { Tag = "-1" };
            this.txtInputFileNguoiGiamHo = new UltraTextEditor { ReadOnly = true };
            this.cbHoGiaDinh = new UltraComboEditor { Visible = false };
            this.btntainguoigiamho = new UltraButton { Text = "Chọn tệp..." };
            this.btnThemMoi = new UltraButton { Text = "Ký và gửi" };
            this.btnDong = new UltraButton { Text = "Đóng" };
            this.linkLabel1 = new LinkLabel { Text = "Tra cứu lịch sử đăng ký lần đầu", AutoSize = true };
            Control[] fields = { cbBoChuQuan, txtMaSoThue, cbDonViTao, cbCoQuanJALRERO, txtMaJalreroTinh, txtDiaChiDangKy, txtEmail, txtSoDienThoai, txtInputFileNguoiGiamHo };
            string[] names = { "Tên đơn vị (*)", "Mã số thuế (*)", "Khối đơn vị", "Cơ quan JALRERO", "Mã cơ quan JALRERO tỉnh (*)", "Địa chỉ đăng ký (*)",
                "Email (*)", "Số điện thoại (*)", "Giấy đăng ký (.pdf)" };
            UltraLabel[] labels = { ultraLabel1 = new UltraLabel(), ultraLabel2 = new UltraLabel(), ultraLabel3 = new UltraLabel(), ultraLabel4 = new UltraLabel(),
                ultraLabel5 = new UltraLabel(), ultraLabel6 = new UltraLabel(), ultraLabel7 = new UltraLabel(), ultraLabel8 = new UltraLabel(), ultraLabel9 = new UltraLabel() };
            for (int i = 0; i < fields.Length; i++)
            {
                labels[i].Text = names[i];
                labels[i].SetBounds(16, 19 + i * 32, 200, 20);
                fields[i].SetBounds(220, 16 + i * 32, i == fields.Length - 1 ? 330 : 420, 22);
                this.panel2.Controls.Add(labels[i]);
                this.panel2.Controls.Add(fields[i]);
            }
            this.btntainguoigiamho.SetBounds(556, 16 + (fields.Length - 1) * 32, 84, 24);
            this.linkLabel1.Location = new Point(16, 26 + fields.Length * 32);
            this.btnThemMoi.SetBounds(440, 20 + fields.Length * 32, 96, 28);
            this.btnDong.SetBounds(544, 20 + fields.Length * 32, 96, 28);
            this.panel2.Controls.AddRange(new Control[] { btntainguoigiamho, linkLabel1, btnThemMoi, btnDong, cbHoGiaDinh });
            this.btntainguoigiamho.Click += new EventHandler(this.btntainguoigiamho_Click);
            this.btnThemMoi.Click += new EventHandler(this.btnThemMoi_Click);
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkTraCuuLichSu_LinkClicked);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTieuDe);
            this.ClientSize = new Size(660, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FDangKyLanDauHN_595";
            this.Text = "Đăng ký lần đầu";
            this.Load += new EventHandler(this.LoadDanhMuc);
        }

        /// <summary>
        /// Builds the first-registration dossier (Hoso: the unit's NoiDung and the signed registration paper in base64), signs
        /// it with the unit's certificate into CKy_Dvi under &lt;program&gt;/FileKetQua/&lt;yyMMdd&gt;/, checks it against
        /// FileXSD/2021/DangKyLanDauHN.xsd and keeps its path for senHSToGateWayGUID.
        /// </summary>
        private bool TaoFileDangKy()
        {
            try
            {
                CertUtil certUtil = new CertUtil();
                string thongBao;
                if (!certUtil.GetCert(out thongBao, soSerial ?? ""))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(thongBao) ? "Không lấy được chứng thư số của đơn vị" : thongBao, "Thông báo");
                    return false;
                }
                tenChuTheCts = certUtil.TenChuTheCTS;
                tenToChucCks = certUtil.TenToChucCapCKS;
                soSerial = certUtil.SoSerialCTS;
                thoiHanTuNgay = certUtil.TuNgay.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                thoiHanDenNgay = certUtil.DenNgay.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                string thuMuc = Path.Combine(Application.StartupPath, "FileKetQua", DateTime.Now.ToString("yyMMdd"));
                Directory.CreateDirectory(thuMuc);
                string tenFile = StringUtil.TenFileTheoThoiGian(DateTime.Now) + Guid.NewGuid();
                Hoso hoSo = new Hoso { CKy_Dvi = "" };
                NoiDung noiDung = hoSo.NoiDung;
                noiDung.TenCoQuan = cbCoQuanJALRERO.Text;
                noiDung.MaCoQuan = txtMaJalreroTinh.Text.Trim();
                noiDung.LoaiDoiTuong = 1;
                noiDung.TenDoiTuong = cbBoChuQuan.Text.Trim();
                noiDung.MaSoThue = txtMaSoThue.Text.Trim();
                noiDung.DienThoai = noiDung.DienThoaiLienHe = txtSoDienThoai.Text.Trim();
                noiDung.Email = txtEmail.Text.Trim();
                noiDung.DiaChi = noiDung.DiaChiLienHe = txtDiaChiDangKy.Text.Trim();
                noiDung.NgayLap = noiDung.NgayDangKy = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                noiDung.MaIVan = noiDung.TenIVan = JALRERO.Frm.Models.CommonIVAN.NORLENIA_IVAN_ID;
                noiDung.PTNhanKetQua = 1;
                if (!string.IsNullOrEmpty(txtInputFileNguoiGiamHo.Text))
                {
                    string giayDangKy = Path.Combine(thuMuc, tenFile + ".pdf");
                    File.Copy(txtInputFileNguoiGiamHo.Text, giayDangKy, true);
                    string giayDangKyKy = certUtil.SignPdf(giayDangKy);
                    if (certUtil.SignResult != System.Security.eSignFileResult.VerifySuccess)
                    {
                        ThongBaoLoiKySo(System.Security.EKy.ky_loi);
                        return false;
                    }
                    byte[] noiDungFile = File.ReadAllBytes(giayDangKyKy);
                    noiDung.ToKhais.Add(new FileToKhai { MaToKhai = "GiayDangKy", MoTaToKhai = "Giấy đăng ký", TenFile = Path.GetFileName(giayDangKyKy),
                        LoaiFile = ".pdf", DoDaiFile = noiDungFile.LongLength, NoiDungFile = Convert.ToBase64String(noiDungFile) });
                }
                string duongDanFile = Path.Combine(thuMuc, tenFile + ".xml");
                System.Xml.GenerateXML.CreateObject(hoSo, duongDanFile);
                string duongDanFileKy = Path.Combine(thuMuc, tenFile + "_signed.xml");
                if (SOLDAZO.SignXML.SimpleSignXML(duongDanFile, duongDanFileKy, certUtil.certificate, "sigid", "proid", "/Hoso/CKy_Dvi") != 0 || !File.Exists(duongDanFileKy))
                {
                    ZMessageNotify.OkStop("Ký hồ sơ đăng ký không thành công", "Thông báo");
                    return false;
                }
                var schemas = new XmlSchemaSet();
                schemas.Add("", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GetXSD_DangKyLanDauHN()));
                var loi = new System.Collections.Generic.List<string>();
                XDocument.Load(duongDanFileKy).Validate(schemas, (s, e) => loi.Add(ProcessValidationXSDError(s as XElement, e)));
                loi.RemoveAll(string.IsNullOrEmpty);
                if (loi.Count > 0)
                {
                    ZMessageNotify.OkError("Hồ sơ đăng ký không đúng định dạng: " + string.Join("; ", loi), "Thông báo");
                    return false;
                }
                pathFileGiayDangKy = duongDanFileKy;
                return true;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }
    }
}
