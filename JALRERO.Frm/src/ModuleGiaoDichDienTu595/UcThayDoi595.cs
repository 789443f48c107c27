/*
 * Fills a change-of-information registration form and plugs it into the hooks of UcDangKyBase.
 * LoadDuLieu reads the base class's _dangkyDichvu record and the shared CurrentContext into the
 * controls, and looks up the managing agency by code. The certificate button reads a signing
 * certificate, with optional token checks, into the certificate panel. ValidateData, the
 * confirmation and result prompts, and the schema path serve the inherited send flow that
 * btLuu_Click starts through Ghi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using JALRERO.Core595.DanhMuc;
using JALRERO.Data;
using DataObject;
using FX.Core;
using static FX.Core.IoC;
using JALRERO.Interfaces595;
using JALRERO.Data.Validate;
using LORSANIA.Data;
using norvovan.tokenutil;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
	public partial class UcThayDoi595 : UcDangKyBase
	{
		#region controls
		private IContainer components;
		private Panel panelMain;
		private UltraLabel lblTieuDe;
		private UltraTextEditor txtTenDonVi;
		private UltraLabel lblTenDonVi;
		private UltraLabel lblLoaiDoiTuong;
		private RadioButton rdoDoiTuongKhac;
		private UltraTextEditor txtSoGiayPhep;
		private UltraLabel lblSoGiayPhep;
		/// <summary>
		/// Holds the agency name in Text and, when the lookup in LoadDuLieu finds a match, the
		/// agency code in Tag.
		/// </summary>
		private UltraTextEditor txtCoQuanJALRERO;
		private RadioButton rdoDoiTuong;
		private UltraLabel lblCoQuanJALRERO;
		private UltraTextEditor txtTenGiaoDich;
		private UltraLabel lblTenGiaoDich;
		private UltraLabel lblMaDonVi;
		private UltraTextEditor txtTenVietTat;
		private UltraLabel lblTenVietTat;
		private FlowLayoutPanel flowTenGiaoDich;
		private RadioButton rdoTenGiaoDichKhac;
		private RadioButton rdoTenGiaoDichTheoDonVi;
		private UltraTextEditor txtDienThoaiNguoiDaiDien;
		private UltraLabel lblDienThoaiNguoiDaiDien;
		private UltraTextEditor txtMaSoThue;
		private UltraLabel lblMaSoThue;
		private UltraLabel lblNguoiDaiDien;
		private UltraTextEditor txtMaDonVi;
		private UltraTextEditor txtNguoiDaiDien;
		private UltraTextEditor txtNoiDungThayDoi;
		private UltraTextEditor txtChucVu;
		private UltraLabel lblChucVu;
		private UltraLabel lblNoiDungThayDoi;
		private UltraLabel lblNgayDangKy;
		private Panel panelThongTin;
		private UltraLabel lblDiaChi;
		private UltraTextEditor txtDiaChi;
		private UltraLabel lblDienThoai;
		private UltraLabel lblEmail;
		private UltraLabel lblNgayCap;
		private UltraTextEditor txtDienThoai;
		private UltraDateTimeEditor dteNgayCap;
		private UltraTextEditor txtEmail;
		private UltraLabel lblNgayLap;
		private UltraLabel lblNgayThayDoi;
		private UltraDateTimeEditor dteNgayDangKy;
		private UltraLabel lblNgayKy;
		private UltraDateTimeEditor dteNgayLap;
		private Panel panelChungThu;
		private UltraButton btChonChungThu;
		private UltraLabel lblChungThu;
		private UltraLabel lblChuSoHuu;
		private UltraTextEditor txtChuSoHuu;
		private UltraLabel lblHieuLuc;
		private UltraLabel lblDenNgay;
		private UltraDateTimeEditor dteDenNgay;
		private UltraButton btChonLaiChungThu;
		private UltraLabel lblSerial;
		private UltraTextEditor txtSerial;
		private UltraDateTimeEditor dteTuNgay;
		private UltraLabel lblNhaCungCap;
		private UltraTextEditor txtNhaCungCap;
		private UltraLabel lblTuNgay;
		private PictureBox picLogo;
		#endregion

		#region protected controls
        /// <summary>
        /// Token checks run only when the CheDoKySo app setting equals "1": token presence is
        /// checked before reading the certificate, and certificate validity after. A missing
        /// setting never equals "1", so both checks are skipped and only GetCert runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            CertUtil certUtil = null;
            string _text = null;
            try
            {
                MessageResult msg = default(MessageResult);
                bool kyQuaToken = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["CheDoKySo"]) == "1";
                if (kyQuaToken)
                {
                    msg = TokenUtil.CheckToken();
                    // A default MessageResult means the check passed; any other value aborts, and
                    // its enum description is shown as the message.
                    if (msg != default(MessageResult))
                    {
                        ZMessageNotify.OkError(JALRERO.Enum.EnumHelper.GetDescription(msg), "Thông báo!");
                        return;
                    }
                }
                certUtil = new CertUtil();
                _text = "";
                // GetCert is passed the tax code and the serial currently shown, so reselecting
                // starts from the existing certificate's serial.
                if (!certUtil.GetCert(txtMaSoThue.Text, out _text, txtSerial.Text))
                {
                    // An empty or whitespace error text from GetCert is replaced by a generic
                    // token-connection message, so the user always sees a reason.
                    _text = string.IsNullOrWhiteSpace(_text) ? "Không thể kết nối tới USB Token!" : _text;
                    ZMessageNotify.OkStop(_text, "Lỗi!");
                    return;
                }
                if (kyQuaToken)
                {
                    msg = TokenUtil.IsValidCertificate(certUtil.Certificate);
                    if (msg != default(MessageResult))
                    {
                        ZMessageNotify.OkError(JALRERO.Enum.EnumHelper.GetDescription(msg), "Thông báo!");
                        return;
                    }
                }
                // The controls change only when a certificate object was actually obtained;
                // otherwise the earlier values stay as they were.
                if (certUtil.Certificate != null)
                {
                    LoadCertToControl(certUtil);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        /// <summary>
        /// Rejects the change content only when it is non-empty and exactly "0", "-" or "...".
        /// Empty content and padded variants such as " 0" pass this check and go on to Ghi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void btLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtNoiDungThayDoi.Text))
                {
                    if (txtNoiDungThayDoi.Text == "0" || txtNoiDungThayDoi.Text == "-" || txtNoiDungThayDoi.Text == "...")
                    {
                        MessageBox.Show("Bạn phải nhập đầy đủ các thông tin trên tờ khai!", "Lỗi!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                Ghi();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        #endregion

        #region event
        /// <summary>
        /// Choosing the other-name option enables the field and clears it. Choosing the unit-name
        /// option disables it and copies the unit name in, so any text typed earlier is lost on
        /// each toggle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void rdoTenGiaoDichKhac_CheckedChanged(object sender, EventArgs e)
        {
            txtTenGiaoDich.Enabled = rdoTenGiaoDichKhac.Checked;
            txtTenGiaoDich.Text = rdoTenGiaoDichKhac.Checked ? "" : txtTenDonVi.Text;
        }
        #endregion

		#region override 
		/// <summary>
		/// Without a loaded record, the buttons and both panels are disabled and an error is shown.
		/// Otherwise they are re-enabled, so reloading after a failed load restores the form.
		/// </summary>
		protected override void LoadDuLieu()
		{
			dmCQBHXH ccJalreRo = null;
			if (_dangkyDichvu == null)
			{
				btChonChungThu.Enabled = false;
				btChonLaiChungThu.Enabled = false;
				panelThongTin.Enabled = false;
				panelChungThu.Enabled = false;
				MessageBox.Show("Người dùng chưa nhập hồ sơ thay đổi!", "Lỗi!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			btChonChungThu.Enabled = true;
			btChonLaiChungThu.Enabled = true;
			panelThongTin.Enabled = true;
			panelChungThu.Enabled = true;
			txtTenDonVi.Text = "";
			txtCoQuanJALRERO.Text = "";
			txtTenDonVi.Text = CurrentContext.ThongTinChung.TenDonVi;
			txtMaDonVi.Text = CurrentContext.ThongTinChung.MaDonVi;
			// A null unit name becomes "" before ToUpper, so no exception is thrown; the
			// abbreviation is always the upper-cased unit name.
			txtTenVietTat.Text = (CurrentContext.ThongTinChung.TenDonVi ?? "").ToUpper();
			txtMaSoThue.Text = _dangkyDichvu.ma_so_thue;
			// Matches on either the current code or the old code, so a record that still carries a
			// retired agency code resolves. With no match, the agency text stays empty from the
			// clearing above.
			ccJalreRo = Resolve<IdmCQBHXHService>().Query
				.Where(x => x.ma == _dangkyDichvu.ma_co_quan_ql || x.ma_cu == _dangkyDichvu.ma_co_quan_ql)
				.FirstOrDefault();
			if (ccJalreRo != null)
			{
				txtCoQuanJALRERO.Text = ccJalreRo.ten;
				txtCoQuanJALRERO.Tag = ccJalreRo.ma;
			}
			// The trade name defaults to the unit name, the same value the unit-name radio option
			// copies in.
			txtTenGiaoDich.Text = txtTenDonVi.Text;
			txtDiaChi.Text = _dangkyDichvu.dia_chi;
			txtDienThoai.Text = _dangkyDichvu.dien_thoai;
			txtEmail.Text = _dangkyDichvu.email;
			dteNgayCap.Value = _dangkyDichvu.ngay_cap;
			dteNgayLap.Value = _dangkyDichvu.ngay_lap;
			txtNoiDungThayDoi.Text = _dangkyDichvu.noi_dung_thay_doi;
			txtSoGiayPhep.Text = _dangkyDichvu.so_giay_phep;
			txtNguoiDaiDien.Text = (_dangkyDichvu.nguoi_dai_dien ?? "").ToUpper();
			txtChucVu.Text = _dangkyDichvu.chuc_vu;
			txtDienThoaiNguoiDaiDien.Text = _dangkyDichvu.dien_thoai_nguoi_dai_dien;
			dteNgayDangKy.Value = _dangkyDichvu.ngay_dang_ky;
			// Only "1" selects rdoDoiTuong; any other value, including null, selects
			// rdoDoiTuongKhac. The return keeps the second assignment from overriding the first.
			if (_dangkyDichvu.loai_doi_tuong == "1")
			{
				rdoDoiTuong.Checked = true;
				return;
			}
			rdoDoiTuongKhac.Checked = true;
		}

		/// <summary>
		/// Left empty, so this form has no language-dependent control changes.
		/// </summary>
		protected override void EnabledVN(bool isEnglish)
		{ }

		/// <summary>
		/// Copies the validity range, serial, subject and issuer, which fills the certificate
		/// fields that ValidateData requires.
		/// </summary>
		protected override void LoadCertToControl(CertUtil certUtil)
		{
			dteTuNgay.Value = certUtil.ValidFrom;
			dteDenNgay.Value = certUtil.ValidTo;
			txtSerial.Text = certUtil.SerialNumber;
			txtChuSoHuu.Text = certUtil.Subject;
			txtNhaCungCap.Text = certUtil.Issuer;
		}

		/// <summary>
		/// Lists 16 required controls, including all certificate fields, so nothing passes until a
		/// certificate has been loaded. The change content, licence number, representative name,
		/// trade name and registration date are not checked here. An exception is shown and counts
		/// as invalid.
		/// </summary>
		protected override bool ValidateData()
		{
			try
			{
				bool isValid = false;
				IDictionary<Control, InputType> controls = new Dictionary<Control, InputType>()
				{
					{ txtMaDonVi, InputType.Required },
					{ txtTenDonVi, InputType.Required },
					{ txtMaSoThue, InputType.Required },
					{ txtCoQuanJALRERO, InputType.Required },
					{ txtDiaChi, InputType.Required },
					{ txtDienThoai, InputType.Required },
					{ txtEmail, InputType.Required },
					{ dteNgayCap, InputType.Required },
					{ dteNgayLap, InputType.Required },
					{ txtChucVu, InputType.Required },
					{ txtDienThoaiNguoiDaiDien, InputType.Required },
					{ txtChuSoHuu, InputType.Required },
					{ txtSerial, InputType.Required },
					{ txtNhaCungCap, InputType.Required },
					{ dteDenNgay, InputType.Required },
					{ dteTuNgay, InputType.Required }
				};
				if (ValidateHighlight.TextBox(controls, true))
				{
					isValid = true;
				}
				return isValid;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex);
				return false;
			}
		}

		/// <summary>
		/// Asks a Yes/No question before the change declaration is sent.
		/// </summary>
		protected override DialogResult ThongBaoDangKy()
		{
			return ZMessageNotify.YesNoQuestion("Bạn có chắc chắn muốn gửi tờ khai thay đổi thông tin?", "Xác nhận");
		}

		/// <summary>
		/// Success shows an information message; every other enum value shows a failure message.
		/// </summary>
		protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
		{
			if (enumMessageReturn == EnumMessageReturn.Success)
			{
				ZMessageNotify.OkInformation("Gửi tờ khai thay đổi thông tin thành công!", "Lỗi!");
				return;
			}
			ZMessageNotify.OkStop("Gửi tờ khai thay đổi thông tin không thành công!", "Lỗi!");
		}

		/// <summary>
		/// Returns a relative path under BoMaXML; Path.Combine adds the platform separator, giving
		/// BoMaXML\DangKyDichVu595.xsd on Windows.
		/// </summary>
		public override string GetFile()
		{
			return Path.Combine("BoMaXML", "DangKyDichVu595.xsd");
		}
		#endregion
    }
}
