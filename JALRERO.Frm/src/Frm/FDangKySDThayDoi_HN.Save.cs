/*
 * Checks the new-certificate fields and sends the changed service registration. OnSaveClick first
 * stops if the context flag XemGiaoDienCuHN is set, then calls ValidateData, records the outcome
 * in ValidData and only then calls Save. Save copies the "Moi" inputs into the loaded _model,
 * writes an XML envelope to a dated file, loads the certificate whose serial was entered, checks
 * that serial and signs the file into a ".signed.xml" copy. Only then does it push the content and
 * the signed file to the gateway. Every failing step shows its own message and returns false
 * before the next step runs.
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
    // Checks and the sending of the change over the fields of FDangKySDThayDoi_HN.cs; the steps follow the helpers of
    // FDangKySDThayDoi_HN.Helpers.cs (FDangKySDThayDoi_HN.Events.cs and .Designer.cs are other designs under the same name).
    public sealed partial class FDangKySDThayDoi_HN : Form
    {
        /// <summary>True when a field of the new certificate is missing (the failing controls are marked).</summary>
        private bool ValidateData()
        {
            try
            {
                // Only these six controls are required; the new address, phone, province and
                // update date are optional and are handled as such in Save.
                IDictionary<Control, InputType> mappings = new Dictionary<Control, InputType>
                {
                    { txtMaDonVi, InputType.RequiredInput },
                    { txtNguoiKyMoi, InputType.RequiredInput },
                    { txtCoQuanCapMoi, InputType.RequiredInput },
                    { txtSoSerialMoi, InputType.RequiredInput },
                    { dtpNgayHieuLucMoi, InputType.RequiredInput },
                    { dtpNgayHetHieuLucMoi, InputType.RequiredInput }
                };
                return ValidateHighlight.TextBox(mappings, true);
            }
            catch (Exception ex)
            {
                // An exception reports and returns true, so OnSaveClick treats the form as invalid
                // and Save is never reached.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return true;
            }
        }

        /// <summary>Builds the changed registration (Envelope), signs it with the new certificate and sends it to the gateway.</summary>
        private bool Save()
        {
            try
            {
                // Tax code, unit id, account and encrypted password for the envelope and the
                // gateway call are all read from this ThongTin.
                ThongTin thongTin = ObjectUtil.CloneObject<ThongTin>(CurrentContext.ThongTinChung);
                // Nothing is built or sent when no registration was loaded (_model is null) or the
                // user answers anything but Yes.
                if (_model == null || ZMessageNotify.YesNoQuestion("Bạn có muốn gửi thay đổi thông tin đăng ký sử dụng dịch vụ không?", "Xác nhận") != DialogResult.Yes)
                {
                    return false;
                }
                // dangKy refers to the same object as _model, so every assignment below already
                // changes _model, whatever the later steps return.
                dangky_dichvu dangKy = _model;
                dangKy.TenChuTheCTS = txtNguoiKyMoi.Text;
                dangKy.TenToChucCKS = txtCoQuanCapMoi.Text;
                dangKy.SoSerialCTS = txtSoSerialMoi.Text;
                // The DateTime casts rely on ValidateData having required both dates; a null value
                // would throw, and the catch below would return false.
                dangKy.ThoiHanTuNgay = (DateTime)dtpNgayHieuLucMoi.Value;
                dangKy.ThoiHanDenNgay = (DateTime)dtpNgayHetHieuLucMoi.Value;
                // Address and phone replace the old values only when new text was typed; otherwise
                // the loaded values are kept. The phone is passed through ConvertPhoneNumber
                // first.
                if (!string.IsNullOrEmpty(txtDiaChiMoi.Text)) dangKy.DiaChi = txtDiaChiMoi.Text;
                if (!string.IsNullOrEmpty(txtDienThoaiMoi.Text)) dangKy.SoDienThoai = ControlUtils.ConvertPhoneNumber(txtDienThoaiMoi.Text);
                dangKy.TenTinhCapCMND = cboTinhThanhMoi.Text;
                // Falls back to the current time when no update date was picked.
                dangKy.NgayDangKy = dtpNgayCapNhatMoi.Value == null ? DateTime.Now : (DateTime)dtpNgayCapNhatMoi.Value;
                dangKy.DangHoatDong = true;
                dangKy.madonvi = txtMaDonVi.Text;
                dangKy.masothue = thongTin.MaSoThue;
                dangKy.IdCongTy = thongTin.IdDonVi;
                // Each send gets a fresh DangKyID, so repeating a send never reuses an id.
                dangKy.DangKyID = Guid.NewGuid().ToString();

                // GetFilePath puts the file under ToKhai\<yyyyMMdd> with an HHmmss prefix; the
                // fresh Guid keeps two sends in the same second from sharing a name.
                string duongDanFile = GetFilePath(Guid.NewGuid() + ".xml");
                // Envelope writes the "THAYDOI" registration XML to that path; on false this
                // method returns without a message of its own.
                if (!new Envelope().Generate_DK_IVAN(dangKy, thongTin, "THAYDOI", duongDanFile))
                {
                    return false;
                }

                CertUtil certUtil = new CertUtil();
                string thongBao;
                // The certificate is looked up by the new serial; when the out message is empty, a
                // generic one is shown instead.
                if (!certUtil.GetCert(out thongBao, dangKy.SoSerialCTS))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(thongBao) ? "Không lấy được chứng thư số!" : thongBao);
                    return false;
                }
                // Also requires the returned certificate's serial to equal the entered one,
                // ignoring case, before anything is signed with it.
                if (!string.Equals(certUtil.SoSerialCTS, dangKy.SoSerialCTS, StringComparison.OrdinalIgnoreCase))
                {
                    ZMessageNotify.OkStop("Chứng thư số đang dùng không trùng với số serial mới");
                    return false;
                }
                // Example: "...\140509_x.xml" becomes "...\140509_x.signed.xml", because
                // ChangeExtension replaces only the last extension.
                string duongDanFileKy = Path.ChangeExtension(duongDanFile, ".signed.xml");
                // Signing counts as done only when the call returns 0 and the output file exists.
                if (SOLDAZO.SignXML.SimpleSignXML(duongDanFile, duongDanFileKy, certUtil.certificate, "sigid", "proid") != 0 || !File.Exists(duongDanFileKy))
                {
                    ZMessageNotify.OkStop("Ký hồ sơ thay đổi không thành công");
                    return false;
                }

                // Only the signed file's name, without its folder, is stored, and this happens
                // before the gateway content is built from dangKy.
                dangKy.tenfilehoso = Path.GetFileName(duongDanFileKy);
                EnumMessageReturn ketQua;
                // Only a null result is treated as failure; ketQua is not inspected here.
                if (ConnectGateway.GuiDangKyGiaoDichDienTu(thongTin.TaiKhoan, thongTin.MatKhauMaHoa,
                    IVan.GetDangKyDichVuContentHN(dangKy, "THAYDOI"), duongDanFileKy, out ketQua) == null)
                {
                    ZMessageNotify.OkError("Gửi thay đổi thông tin đăng ký không thành công");
                    return false;
                }
                _model = dangKy;
                ZMessageNotify.OkInformation("Gửi thay đổi thông tin đăng ký thành công");
                return true;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        private void OnLayChungThuClick(object sender, EventArgs e)
        {
            LoadCertificate();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            if (CurrentContext.ThongTinChung.XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().Show();
                return;
            }
            try
            {
                if (ValidateData())
                {
                    // ValidData is false after a failed check and true once the check passes,
                    // whether or not Save then succeeds.
                    ValidData = false;
                    return;
                }
                ValidData = true;
                Save();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
