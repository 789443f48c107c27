/*
 * Drives the stop request on this screen. The constructor builds the layout, orders tab stops and
 * calls TaoDuLieu; HienThiDangKyDichVu fills the fields and enables sending only for an active
 * registration; ValidateData requires three fields. Save then asks for confirmation and marks the
 * held registration as stopped. It writes an XML file into a per-day folder, loads the certificate
 * by the registered serial and insists its serial matches. It signs to a separate _signed.xml file
 * and posts that through ConnectGateway, returning true only after the gateway answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using JALRERO.Data.Validate;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Utils;

namespace JALRERO.Frm.Frm
{
    // Constructor, checks and the sending of the stop request over the fields of .4/.UI; the steps follow the helpers
    // of FDangKyNgung_HN.Helpers.cs (FDangKyNgung_HN.cs and .SignSend.cs are other designs under the same name).
    public partial class FDangKyNgung_HN : FControl
    {
        /// <summary>The unit's registration held by the gateway (null when the unit has none).</summary>
        private dangky_dichvu dangkyDichvu;

        /// <summary>
        /// InitializeLayout comes first, so the fields in pnlMain exist when controls are ordered
        /// by TabIndex and when TaoDuLieu runs.
        /// </summary>
        public FDangKyNgung_HN()
        {
            InitializeLayout();
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            TaoDuLieu();
        }

        private void HienThiDangKyDichVu(dangky_dichvu dangKy)
        {
            loadData(dangKy);
            // The button is enabled only when a registration exists and is still active: null
            // gives disabled, and DangHoatDong false gives disabled.
            btnGhi.Enabled = dangKy != null && dangKy.DangHoatDong;
        }

        /// <summary>True when the reason for stopping is missing (the failing control is marked).</summary>
        protected override bool ValidateData()
        {
            try
            {
                // Unit code, certificate serial and reason are each RequiredInput. The result of
                // ValidateHighlight.TextBox is returned unchanged.
                IDictionary<Control, InputType> inputMappings = new Dictionary<Control, InputType>
                {
                    { txtMaDonVi, InputType.RequiredInput },
                    { txtSoSerialCTS, InputType.RequiredInput },
                    { txtGhiChu, InputType.RequiredInput }
                };
                return ValidateHighlight.TextBox(inputMappings, true);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                // An exception during the check is shown and reported as true.
                return true;
            }
        }

        /// <summary>Builds the stop file (DK_IVAN, or Envelope for Hà Nội), signs it with the registered certificate and sends it.</summary>
        protected override bool Save()
        {
            try
            {
                ThongTin thongTin = ObjectUtil.CloneObject<ThongTin>(CurrentContext.ThongTinChung);
                // The || short-circuits: with no registration, the confirmation is never shown and
                // the user gets the not-sent message. Any answer other than Yes also returns
                // false.
                if (dangkyDichvu == null || ZMessageNotify.YesNoInformation("Bạn có muốn gửi đăng ký ngừng sử dụng dịch vụ không?", "Xác nhận") != DialogResult.Yes)
                {
                    ZMessageNotify.OkStop("Hồ sơ đăng ký chưa được gửi!", "Thông báo");
                    return false;
                }
                // dangKy is the same object as the dangkyDichvu field. DangHoatDong = false and
                // the other assignments therefore change the held registration immediately, before
                // file creation, signing or sending has succeeded.
                dangky_dichvu dangKy = dangkyDichvu;
                dangKy.TenCongTy = txtTenCoQuan.Text;
                dangKy.DangHoatDong = false;
                dangKy.LyDoNgung = txtGhiChu.Text;
                dangKy.NgayNgungDichVu = DateTime.Now;
                dangKy.tenfilehoso = "";
                dangKy.madonvi = txtMaDonVi.Text;
                dangKy.TenCoQuanJALRERO = txtCQBHXHQL.Text;
                if (string.IsNullOrEmpty(dangKy.DangKyID))
                {
                    // A new GUID is assigned only when the registration has no ID yet; an existing
                    // ID is kept.
                    dangKy.DangKyID = Guid.NewGuid().ToString();
                }

                // Output goes under the application's startup folder in FileKetQua, then a
                // subfolder named by the current two-digit year, month and day. The folder is
                // created on first use each day.
                string thuMuc = Path.Combine(Application.StartupPath, "FileKetQua", DateTime.Now.ToString("yyMMdd"));
                if (!Directory.Exists(thuMuc))
                {
                    Directory.CreateDirectory(thuMuc);
                }
                // The timestamp text followed by a fresh GUID keeps names unique even when two
                // saves fall in the same second. The signed copy below reuses this base name with
                // _signed appended.
                string tenFile = StringUtil.TenFileTheoThoiGian(DateTime.Now) + Guid.NewGuid();
                string duongDanFile = Path.Combine(thuMuc, tenFile + ".xml");
                // DiaBanHN chooses the generator: Envelope.Generate_NG_IVAN for Hà Nội, otherwise
                // DK_IVAN writing to FilePath. Both must return true and actually leave the file
                // on disk.
                bool taoFile = thongTin.DiaBanHN
                    ? new Envelope().Generate_NG_IVAN(dangKy, thongTin, "NGUNG", duongDanFile)
                    : new DK_IVAN { FilePath = duongDanFile }.Generate_DK_IVAN_NGUNG(dangKy, thongTin, "NGUNG");
                if (!taoFile || !File.Exists(duongDanFile))
                {
                    ZMessageNotify.OkStop("Không khởi tạo được file xml để gửi thông tin hồ sơ!");
                    return false;
                }

                CertUtil certUtil = new CertUtil();
                string thongBao;
                // The certificate is looked up by the serial stored on the registration. If the
                // lookup fails, its own message is shown when non-empty, otherwise a fixed one.
                if (!certUtil.GetCert(out thongBao, dangKy.SoSerialCTS))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(thongBao) ? "Không lấy được chứng thư số!" : thongBao);
                    return false;
                }
                // The serial comparison ignores case, so hex serials that differ only in letter
                // case still match.
                if (!string.Equals(certUtil.SoSerialCTS, dangKy.SoSerialCTS, StringComparison.OrdinalIgnoreCase))
                {
                    ZMessageNotify.OkStop("Chứng thư số đang dùng không trùng với số serial đã đăng ký");
                    return false;
                }
                string duongDanFileKy = Path.Combine(thuMuc, tenFile + "_signed.xml");
                // SimpleSignXML must return 0 and the signed file must exist; anything else stops
                // the save. The unsigned file is left in place.
                if (SOLDAZO.SignXML.SimpleSignXML(duongDanFile, duongDanFileKy, certUtil.certificate, "sigid", "proid") != 0 || !File.Exists(duongDanFileKy))
                {
                    ZMessageNotify.OkStop("Ký hồ sơ đăng ký ngừng không thành công");
                    return false;
                }

                // tenfilehoso is set to the signed file's name before the message content is
                // built.
                dangKy.tenfilehoso = Path.GetFileName(duongDanFileKy);
                string noiDung = thongTin.DiaBanHN ? IVan.GetDangKyDichVuContentHN(dangKy, "NGUNG") : IVan.GetDangKyDichVuContent(dangKy, "NGUNG");
                EnumMessageReturn ketQua;
                // Only a null return from the gateway counts as failure; ketQua is not examined.
                if (ConnectGateway.GuiDangKyGiaoDichDienTu(thongTin.TaiKhoan, thongTin.MatKhauMaHoa, noiDung, duongDanFileKy, out ketQua) == null)
                {
                    ZMessageNotify.OkStop("Gửi đăng ký ngừng sử dụng dịch vụ không thành công");
                    return false;
                }
                ZMessageNotify.OkInformation("Bạn đã gửi đăng ký ngừng sử dụng dịch vụ thành công!");
                return true;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                // Any exception is shown and the save reports false.
                return false;
            }
        }

        private void OnGhiClick(object sender, EventArgs e)
        {
            Ghi();
        }
    }
}
