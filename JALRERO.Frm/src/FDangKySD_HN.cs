/*
 * Form that collects a service-registration entry, checks the required inputs, signs the entry
 * with the user's certificate and sends it to the tax service. The shared
 * GlobalVariables.ThongTinDV.BanHanhMoi flag picks the variant: it decides whether btnDangKy
 * shows, which controls ValidateData requires, and whether Save goes past filling Entry. Save runs
 * in a fixed order: it asks for confirmation, fills Entry, writes the envelope XML into a folder
 * under the startup path, loads and signs it, writes the signed copy, and uploads it with
 * ServicesClient, then reports on the first element of the reply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Application;
using System.Xml;
using System.Collections.Generic;
using JALRERO.Frm.Models;
using JALRERO.Utils;
using JALRERO.Data;
using JALRERO.Data.Validate;
using System.Threading;
using JALRERO.Frm.Controls;
using Ionic.Zip;
using System.IO;
using Newtonsoft.Json;

namespace JALRERO.Frm
{
    public partial class FDangKySD_HN : Form
    {
        #region Members
        /// <summary>
        /// Set by the save-click handler: true once ValidateData has passed and Save has started,
        /// false after a failed check.
        /// </summary>
        public bool ValidData { get; private set; }
        protected readonly ValidateHighlight ValidateHighlight;
        /// <summary>
        /// Created on the first Save that gets past the confirmation and reused afterwards, so each
        /// later save overwrites the fields of the same object.
        /// </summary>
        private dangky_dichvu Entry;
        private ErrorProvider errorProvider = new ErrorProvider();
        private IContainer components = null;
        private Panel panelMain;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtMaKetNoi;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraCheckEditor chkXacNhan;
        private UltraTextEditor txtSoDonVi;
        private UltraComboEditor cbLoaiHoSo;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraTextEditor txtGhiChu;
        private UltraDateTimeEditor dtNgayDangKy;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel7;
        private UltraTextEditor txtSoChungTu;
        private UltraTextEditor txtMaDonVi;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraTextEditor txtSoSeri;
        private Panel panelButton;
        private UltraButton btnDangKy;
        private UltraLabel ultraLabel10;
        private UltraTextEditor txtSoHoSo;
        private UltraLabel ultraLabel11;
        private UltraTextEditor txtKyDauTien;
        private UltraLabel ultraLabel12;
        private UltraButton btnDong;
        private UltraDateTimeEditor txtNgayLap;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraTextEditor txtNoiDung;
        private UltraTextEditor txtMaHCSN;
        private UltraTextEditor txtMaTinh;
        private UltraDateTimeEditor txtThoiGianHoaDon;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        #endregion

        public FDangKySD_HN()
        {
            InitializeComponent();

            // ValidateHighlight must exist before RegisterEvents runs below and before any
            // ValidateData call, because both use it.
            this.ValidateHighlight = new ValidateHighlight(this, null);
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            // Appends the version text to whatever title the designer set.
            this.Text = this.Text + CommonFunction.GetVersionTitle(CommonFunction.GetVersion());
            // Without BanHanhMoi the register button is hidden and SetControlState receives false.
            if (!GlobalVariables.ThongTinDV.BanHanhMoi) btnDangKy.Visible = false;
            SetControlState(GlobalVariables.ThongTinDV.BanHanhMoi);
            if (this.ValidateHighlight != null) this.ValidateHighlight.RegisterEvents();

            // LoadData shows a waiting form modally, so the constructor does not return until that
            // form is closed.
            LoadData();
        }

        /// <summary>
        /// Kiểm tra ràng buộc dữ liệu
        /// </summary>
        /// <returns></returns>
        protected bool ValidateData()
        {
            try
            {
                bool resultToolTip = false;
                IDictionary<Control, InputType> inputMappings;
                // BanHanhMoi adds the serial number and unit code as required inputs and the
                // content box as optional. The other nine controls are required in both variants.
                if (GlobalVariables.ThongTinDV.BanHanhMoi)
                {
                    inputMappings = new Dictionary<Control, InputType>
                    {
                        {txtMaKetNoi, InputType.RequiredInput},
                        {txtSoDonVi, InputType.RequiredInput},
                        {txtSoChungTu, InputType.RequiredInput},
                        {txtSoHoSo, InputType.RequiredInput},
                        {txtMaTinh, InputType.RequiredInput},
                        {txtMaHCSN, InputType.RequiredInput},
                        {txtNgayLap, InputType.RequiredInput},
                        {txtThoiGianHoaDon, InputType.RequiredInput},
                        {txtKyDauTien, InputType.RequiredInput},
                        {txtSoSeri, InputType.RequiredInput},
                        {txtMaDonVi, InputType.RequiredInput},
                        {txtNoiDung, InputType.OptionalInput}
                    };
                }
                else
                {
                    inputMappings = new Dictionary<Control, InputType>
                    {
                        {txtMaKetNoi, InputType.RequiredInput},
                        {txtSoDonVi, InputType.RequiredInput},
                        {txtSoChungTu, InputType.RequiredInput},
                        {txtSoHoSo, InputType.RequiredInput},
                        {txtMaTinh, InputType.RequiredInput},
                        {txtMaHCSN, InputType.RequiredInput},
                        {txtNgayLap, InputType.RequiredInput},
                        {txtThoiGianHoaDon, InputType.RequiredInput},
                        {txtKyDauTien, InputType.RequiredInput}
                    };
                }

                // TextBox checks every mapped control and highlights the ones that fail. Its true
                // result is passed straight back, and the caller treats true as a failed check.
                if (this.ValidateHighlight.TextBox(inputMappings, true)) resultToolTip = true;
                return resultToolTip;
            }
            catch (Exception ex)
            {
                // After an exception this returns false, which OnSaveClick treats the same as a
                // passed check, so the save continues into Save.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        /// <summary>
        /// Tải thông tin mở mẫu biểu đã lưu từ trước
        /// </summary>
        protected void LoadData()
        {
            #region Tải thông tin mở mẫu biểu đã lưu từ trước
            var waitingForm = new FLoading1();

            var thread = new Thread(() =>
            {
            });
            thread.Start();
            // ShowDialog blocks here, with this form as owner, until the waiting form is closed.
            waitingForm.ShowDialog(this);
            #endregion
        }

        /// <summary>
        /// Lưu thông tin nhập vào form
        /// </summary>
        protected bool Save()
        {
            try
            {
                // The password change further down is made on thongTin, the object CloneObject
                // returns, and not on GlobalVariables.ThongTinDV directly.
                var thongTin = ObjectUtil.CloneObject<ThongTin>(GlobalVariables.ThongTinDV);

                // Declining the confirmation ends the save with true and leaves Entry unchanged.
                if (System.Windows.Forms.ZMessageNotify.YesNoQuestion("", @"Gửi hồ sơ lên cơ quan Thuế") != DialogResult.Yes) return true;

                if (Entry == null) Entry = new dangky_dichvu();
                Entry.ma_ket_noi = txtMaKetNoi.Text;
                Entry.so_don_vi = txtSoDonVi.Text;
                // Value.ToString() throws when the editor has no value. That error, like a failed
                // int.Parse below, lands in the final catch, and Save still returns true.
                Entry.so_chung_tu = txtSoChungTu.Value.ToString();
                Entry.so_ho_so = txtSoHoSo.Text;
                Entry.ma_tinh = txtMaTinh.Text;
                Entry.ma_hcsn = txtMaHCSN.Text;
                Entry.ngay_lap = (DateTime)txtNgayLap.Value;
                Entry.thoi_gian_hoa_don = (DateTime)txtThoiGianHoaDon.Value;
                Entry.noi_dung = txtNoiDung.Text;
                // int.Parse throws FormatException for text that is not a whole number, for
                // example text with a letter in it.
                Entry.ky_dau_tien = int.Parse(txtKyDauTien.Value.ToString());
                Entry.ngay_tao = DateTime.Now;
                Entry.trang_thai = true;
                // ngay_hieu_luc takes the same invoice time as thoi_gian_hoa_don. ma_dang_ky below
                // copies the unit number from txtSoDonVi.
                Entry.ngay_hieu_luc = (DateTime)txtThoiGianHoaDon.Value;
                Entry.ghi_chu = "";
                Entry.ten_file = "";
                Entry.ma_dang_ky = txtSoDonVi.Text;
                // Tax code, name and address come from the shared ThongTinDV, not from the form.
                // Before signing, ma_so_thue is compared with the tax code in the certificate.
                Entry.ma_so_thue = GlobalVariables.ThongTinDV.MaSoThue;
                Entry.ten_don_vi = GlobalVariables.ThongTinDV.TenDonVi;
                Entry.dia_chi = GlobalVariables.ThongTinDV.DiaChi;

                // Without BanHanhMoi the save stops here with true: Entry is filled, but no file
                // is built, signed or sent.
                if (!GlobalVariables.ThongTinDV.BanHanhMoi) return true;

                Entry.so_seri = txtSoSeri.Text;
                Entry.ma_don_vi = txtMaDonVi.Text;
                Entry.ngay_dang_ky = (DateTime)dtNgayDangKy.Value;
                Entry.loai_ho_so = cbLoaiHoSo.Text;
                // Each save gets a fresh GUID, so sending the same Entry again gives it a new
                // transaction id.
                Entry.ma_giao_dich = Guid.NewGuid().ToString();
                // Decrypts the cloned password and encrypts it again, so the envelope carries it
                // in the form EncryptUtil.Encrypt produces.
                thongTin.MatKhau = EncryptUtil.Encrypt(EncryptUtil.Decrypt(thongTin.MatKhau));

                #region Tạo file hồ sơ
                DateTime ngayGui = DateTime.Now;
                string tenThuMuc = ngayGui.ToString("");
                // The same stamp and GUID also name the signed file, so the unsigned and signed
                // files of one save share them.
                string tienTo = DateTimeUtil.ToFileStamp(DateTime.Now);
                Guid fileGuid = Guid.NewGuid();
                string thuMuc = string.Concat(System.Windows.Forms.Application.StartupPath, "", tenThuMuc);
                if (!Directory.Exists(thuMuc)) Directory.CreateDirectory(thuMuc);
                string tenFile = string.Concat(tienTo, fileGuid, "");
                string duongDanFile = string.Concat(thuMuc, "", tenFile);

                // Envelope writes Entry and the cloned info to the file first. Normalize then
                // rewrites that file before it is loaded for signing.
                new Envelope().WriteFile(Entry, thongTin, "", duongDanFile);
                XmlFileHelper.Normalize(duongDanFile);

                XmlDocument xmlDoc = new XmlDocument();
                // Insignificant whitespace is dropped on load, so the document that gets signed is
                // the same one saved below.
                xmlDoc.PreserveWhitespace = false;
                // A null XmlResolver stops the reader from fetching external DTDs or entities
                // while it loads.
                using (var xmlReader = new XmlTextReader(duongDanFile) { XmlResolver = null })
                    xmlDoc.Load(xmlReader);
                XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                declaration.Encoding = "";
                declaration.Standalone = "";
                #endregion

                #region Ký hồ sơ
                var pkcsSigner = new CertUtil();
                string resultLoi = "";
                // The signing stage checks four things in order: a certificate was found, its tax
                // code matches Entry.ma_so_thue, the file and province numbers are filled, and
                // XmlSigner.Sign returns non-null. Each failure shows a stop message and returns
                // false.
                if (!pkcsSigner.GetCert(ref resultLoi, ""))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop(string.IsNullOrEmpty(resultLoi) ? "" : resultLoi, "");
                    return false;
                }
                if (pkcsSigner.MaSoThue != Entry.ma_so_thue)
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("", "");
                    return false;
                }
                if (string.IsNullOrEmpty(txtSoHoSo.Text) || string.IsNullOrEmpty(txtMaTinh.Text))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("", "");
                    return false;
                }
                if (XmlSigner.Sign(xmlDoc, pkcsSigner.Certificate, "", "") == null)
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("", "");
                    return false;
                }

                string tenFileKy = string.Concat(tienTo, fileGuid, "");
                string duongDanFileKy = string.Concat(Path.GetDirectoryName(duongDanFile), "", tenFileKy);
                // UTF8Encoding(false) writes no byte-order mark. The writer is closed before the
                // file checks below, so the content is flushed to disk by then.
                XmlTextWriter writer = new XmlTextWriter(duongDanFileKy, new System.Text.UTF8Encoding(false));
                xmlDoc.Save(writer);
                writer.Close();

                // Any failed check on the signed file returns false silently, and nothing is sent.
                if (!Directory.Exists(Path.GetDirectoryName(duongDanFileKy))) return false;
                if (!File.Exists(duongDanFileKy)) return false;
                if (Path.GetExtension(duongDanFileKy) != "") return false;
                #endregion

                #region Gửi hồ sơ
                // ten_file records the unsigned file's name before Entry is serialized as the
                // request content.
                Entry.ten_file = tenFile;
                string noiDung = Entry.ToXmlString("");
                byte[] duLieuFile = File.ReadAllBytes(new FileInfo(duongDanFileKy).FullName);
                object[] ketQua = null;
                // SendRequest fills ketQua by reference. The bytes of the signed file go with the
                // request as its attachment.
                ServicesClient.InstandceServices().SendRequest("", GlobalVariables.ThongTinDV.MaDonVi,
                    GlobalVariables.ThongTinDV.TenDangNhap, "", "", noiDung, duLieuFile, ref ketQua);

                // Only ketQua[0] is read. One substring match shows the success notice and another
                // shows an error; a null reply or any other text shows the generic error.
                if (ketQua != null && ketQua[0].ToString().IndexOf("") != -1)
                {
                    System.Windows.Forms.ZMessageNotify.OkInformation("", "");
                }
                else if (ketQua != null && ketQua[0].ToString().IndexOf("") != -1)
                {
                    System.Windows.Forms.ZMessageNotify.OkError("", "");
                }
                else
                {
                    System.Windows.Forms.ZMessageNotify.OkError("", "");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors from every stage end up here. The message box is the only report, and the
                // method still returns true.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
            return true;
        }
    }
}
