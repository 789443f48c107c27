/*
 * Drives the Hà Nội e-service registration form. The constructor lays out the controls and loads
 * the unit's registration. ValidateData marks missing required fields and adds the identity fields
 * for Hà Nội units. Save turns the fields and the login context into a dangky_dichvu, writes it as
 * an XML envelope under FileKetQua and signs it with the certificate matching the typed serial. It
 * then sends the signed file to the gateway, and only a successful send replaces _dangKyDichVu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Data.Validate;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils;

namespace JALRERO.Frm
{
    // Constructor, checks and the sending of the registration, over the fields the handlers of .2/.4 use; their
    // steps follow the helpers of FDangKySD_HN.Proxies.cs (FDangKySD_HN.cs is another design under the same name).
    public partial class FDangKySD_HN : Form
    {
        public bool ValidData { get; private set; }
        /// <summary>
        /// Created together with the form; ValidateData uses it to check the mapped controls and
        /// mark the ones that fail.
        /// </summary>
        protected readonly ValidateHighlight ValidateHighlight;
        /// <summary>The unit's registration held by the gateway (null when the unit has none yet).</summary>
        private dangky_dichvu _dangKyDichVu;

        public FDangKySD_HN()
        {
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight(this, null);
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            // ShowDialog inside LoadData blocks, so the constructor returns only after the waiting
            // form closes.
            LoadData();
        }

        /// <summary>Reads the unit's registration from the gateway behind the waiting form, then fills the controls.</summary>
        protected void LoadData()
        {
            DangKyDichVuLoader loader = new DangKyDichVuLoader { Owner = this, waitingForm = new FLoading1() };
            // The thread starts on Shown, so the waiting form already exists when the loader hands
            // work to it, and IsBackground keeps the thread from holding the process open.
            loader.waitingForm.Shown += (s, e) => new Thread(loader.LoadDangKyDichVu) { IsBackground = true }.Start();
            loader.waitingForm.ShowDialog(this);
        }

        /// <summary>True when a required field is missing (the failing controls are marked).</summary>
        protected bool ValidateData()
        {
            try
            {
                IDictionary<Control, InputType> inputMappings = new Dictionary<Control, InputType>
                {
                    { txtMaDonVi, InputType.RequiredInput },
                    { txtTenDonVi, InputType.RequiredInput },
                    { txtTenChuTheCTS, InputType.RequiredInput },
                    { txtSoSerialCTS, InputType.RequiredInput },
                    { dtThoiHanTu, InputType.RequiredInput },
                    { dtThoiHanDen, InputType.RequiredInput },
                    { txtEmail, InputType.RequiredInput },
                    { txtSoDienThoai, InputType.RequiredInput }
                };
                // Hà Nội units must also fill in the contact person, ID number and issue date;
                // cboNoiCapCMND is never required.
                if (CurrentContext.ThongTinChung.DiaBanHN)
                {
                    inputMappings.Add(txtNguoiGiaoDich, InputType.RequiredInput);
                    inputMappings.Add(txtSoCMND, InputType.RequiredInput);
                    inputMappings.Add(dtNgayCapCMND, InputType.RequiredInput);
                }
                return ValidateHighlight.TextBox(inputMappings, true);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                // An exception is shown and reported as true, the same result as a missing field.
                return true;
            }
        }

        /// <summary>Builds the registration file (Envelope), signs it with the unit's certificate and sends it to the gateway.</summary>
        protected bool Save()
        {
            try
            {
                ThongTin thongTin = ObjectUtil.CloneObject<ThongTin>(CurrentContext.ThongTinChung);
                dangky_dichvu dangKy = new dangky_dichvu();
                dangKy.TenCongTy = txtTenDonVi.Text;
                dangKy.MaDonVi = txtMaDonVi.Text;
                // The agency code comes from the Tag filled at load, not from the displayed name;
                // a Tag that is not a string gives null.
                dangKy.CoQuanJALREROQuanLy = txtCoQuanQuanLy.Tag as string;
                dangKy.TenChuTheCTS = txtTenChuTheCTS.Text;
                dangKy.TenToChucCKS = txtTenToChucCKS.Text;
                dangKy.SoSerialCTS = txtSoSerialCTS.Text;
                dangKy.ThoiHanTuNgay = (DateTime)dtThoiHanTu.Value;
                dangKy.ThoiHanDenNgay = (DateTime)dtThoiHanDen.Value;
                dangKy.Email = txtEmail.Text;
                dangKy.SoDienThoai = ControlUtils.ConvertPhoneNumber(Convert.ToString(txtSoDienThoai.Value));
                dangKy.NgayDangKy = DateTime.Now;
                dangKy.DangHoatDong = true;
                dangKy.NgayNgungDichVu = DateTime.Now;
                dangKy.LyDoNgung = "";
                dangKy.tenfilehoso = "";
                dangKy.madonvi = txtMaDonVi.Text;
                dangKy.masothue = thongTin.MaSoThue;
                dangKy.macoquanql = thongTin.MaCQBHXH;
                dangKy.IdCongTy = thongTin.IdDonVi;
                if (thongTin.DiaBanHN)
                {
                    dangKy.NguoiGiaoDich = txtNguoiGiaoDich.Text;
                    dangKy.SoCMND = txtSoCMND.Text;
                    dangKy.NgayCapCMND = (DateTime)dtNgayCapCMND.Value;
                    dangKy.TenTinhCapCMND = cboNoiCapCMND.Text;
                }
                // Each call makes a new GUID, so each send carries a distinct registration id.
                dangKy.DangKyID = Guid.NewGuid().ToString();

                // Files go under StartupPath/FileKetQua/yyMMdd, one folder per day;
                // CreateDirectory also creates FileKetQua when it is missing.
                string thuMuc = Path.Combine(Application.StartupPath, "FileKetQua", DateTime.Now.ToString("yyMMdd"));
                if (!Directory.Exists(thuMuc))
                {
                    Directory.CreateDirectory(thuMuc);
                }
                // The time-based name plus a fresh GUID stops two saves made at the same instant
                // from sharing a file name.
                string tenFile = StringUtil.TenFileTheoThoiGian(DateTime.Now) + Guid.NewGuid();
                string duongDanFile = Path.Combine(thuMuc, tenFile + ".xml");
                // Envelope writes the unsigned XML to duongDanFile, and a false result stops here
                // without a message.
                if (!new Envelope().Generate_DK_IVAN(dangKy, thongTin, "DANGKY", duongDanFile))
                {
                    return false;
                }

                CertUtil certUtil = new CertUtil();
                string thongBao;
                // GetCert is given the typed serial; on false, its message replaces the default
                // text when one is set.
                if (!certUtil.GetCert(out thongBao, dangKy.SoSerialCTS))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(thongBao) ? "Không lấy được chứng thư số của đơn vị" : thongBao);
                    return false;
                }
                // The certificate found must carry the form's serial, compared without regard to
                // letter case, so abc12 matches ABC12.
                if (!string.Equals(certUtil.SoSerialCTS, dangKy.SoSerialCTS, StringComparison.OrdinalIgnoreCase))
                {
                    ZMessageNotify.OkStop("Chứng thư số đang dùng không trùng với số serial đăng ký");
                    return false;
                }
                string duongDanFileKy = Path.Combine(thuMuc, tenFile + "_signed.xml");
                // Signing counts as done only when SimpleSignXML returns 0 and the signed file
                // exists; the signed copy sits next to the unsigned one with a _signed suffix.
                if (SOLDAZO.SignXML.SimpleSignXML(duongDanFile, duongDanFileKy, certUtil.certificate, "sigid", "proid") != 0 || !File.Exists(duongDanFileKy))
                {
                    ZMessageNotify.OkStop("Ký hồ sơ đăng ký không thành công");
                    return false;
                }

                // Set before the content is built, so the registration that is sent names the
                // signed file.
                dangKy.tenfilehoso = Path.GetFileName(duongDanFileKy);
                EnumMessageReturn ketQua;
                string soHoSo = ConnectGateway.GuiDangKyGiaoDichDienTu(thongTin.TaiKhoan, thongTin.MatKhauMaHoa,
                    IVan.GetDangKyDichVuContentHN(dangKy, "DANGKY"), duongDanFileKy, out ketQua);
                // A null case number means the send failed.
                if (soHoSo == null)
                {
                    ZMessageNotify.OkError("Gửi hồ sơ đăng ký không thành công");
                    return false;
                }
                _dangKyDichVu = dangKy;
                ZMessageNotify.OkInformation("Gửi hồ sơ đăng ký thành công");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of an empty date editor above, ends in a
                // message and false.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }
    }
}
