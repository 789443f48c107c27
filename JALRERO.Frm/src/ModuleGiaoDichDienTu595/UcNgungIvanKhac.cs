/*
 * Event handlers and base overrides that fill this control. Choosing a certificate runs a token
 * check, GetCert and certificate validation, with both checks applying only when the Product app
 * setting is "JALRERO", and then passes the certificate to LoadCertToControl. LoadDuLieu fills the
 * fields in one of two ways: from CurrentContext.ThongTinChung when _dangkyDichvu is null, or from
 * the existing _dangkyDichvu record otherwise. txDaiDienCoQuan_Tmp keeps the representative's name
 * so that txDaiDienCoQuan can be cleared and restored as the certificate radio buttons change.
 * Saving delegates to Ghi.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using JALRERO.Core.Domain;
using System.Web;
using JALRERO.Utils;
using JALRERO.Enum;
using System.Web.Script.Serialization;
using Ionic.Zip;
using JALRERO.Core595.DanhMuc;
using JALRERO.Utils.Sign;
using JALRERO.Interfaces595;
using DataObject;
using norvovan.tokenutil;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
//------

using JALRERO.Core595;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcNgungIvanKhac : UcDangKyBase
    {
        /// <summary>
        /// This container is released by Dispose in the overrides part of this class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btDLIvanKhac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txHoTen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txSoCMND;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txSerial;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayBatBuocThamGiaTu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayBatBuocThamGiaDen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// Holds the name from ThongTinChung.NguoiDaiDien so that
        /// rbKyKhongChonChungThuSo_CheckedChanged can put it back into txDaiDienCoQuan.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txDaiDienCoQuan_Tmp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txMaDoanhNghiep;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txTenCoQuan;
        private Infragistics.Win.Misc.UltraLabel lblTenCoQuan;
        /// <summary>
        /// When checked, txDaiDienCoQuan becomes read-only and empty; rbChonChungThuSo is the
        /// opposite choice.
        /// </summary>
        private System.Windows.Forms.RadioButton rbKhongChonChungThuSo;
        private System.Windows.Forms.RadioButton rbChonChungThuSo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txDaiDienCoQuan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txEmail;
        private Infragistics.Win.Misc.UltraLabel lblSoDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txDienThoai;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txNguoiLienHe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txChucVu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txNguoiLienHeCoDinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txDienThoaiCoDinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private System.Windows.Forms.RadioButton rbCaNhan;
        private System.Windows.Forms.RadioButton rblToChuc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txMaCoQuan;
        private Infragistics.Win.Misc.UltraButton btSoatLoi;
        private System.Windows.Forms.Panel pnWinformControl;
        private Infragistics.Win.Misc.UltraLabel lblTinhTrangGiayToCaNhan;
        private System.Windows.Forms.Panel pnPicDichVu;
        private Infragistics.Win.Misc.UltraLabel lblLoaiDichVu;
        private Infragistics.Win.Misc.UltraLabel lblChuKySo;
        private System.Windows.Forms.PictureBox pbChuKySo;

        /// <summary>
        /// Stops at the first failed step with a message and leaves the controls as they were.
        /// Controls change only when a certificate is found, passes the checks and is non-null.
        /// </summary>
        protected void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            try
            {
                CertUtil myCert = null;
                string message = null;

                // Starts as TOKEN_VALID so that, when the Product setting is not "JALRERO", both
                // token checks are skipped and the flow goes straight to GetCert. A missing
                // setting also compares unequal.
                MessageResult result = MessageResult.TOKEN_VALID;
                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["Product"]) == "JALRERO")
                {
                    result = TokenUtil.CheckToken();
                    if (result != MessageResult.TOKEN_VALID)
                    {
                        // The message text is the description attribute of the returned
                        // MessageResult value.
                        ZMessageNotify.OkError(EnumHelper.GetDescription<MessageResult>(result), "Thông báo");
                        return;
                    }
                }

                myCert = new CertUtil();
                message = "";
                // Looks up the certificate by the current tax code and the serial typed in
                // txSerial. On failure the returned message is shown, or a default text if it is
                // empty.
                if (!myCert.GetCert(CurrentContext.ThongTinChung.MaSoThue, out message, txSerial.Text))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(message) ? "Không tìm thấy chứng thư số" : message, "Thông báo");
                    return;
                }

                // This validation runs on the certificate just returned by GetCert, so it happens
                // only after the lookup has succeeded.
                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["Product"]) == "JALRERO")
                {
                    result = TokenUtil.IsValidCertificate(myCert.Certificate);
                    if (result != MessageResult.TOKEN_VALID)
                    {
                        ZMessageNotify.OkError(EnumHelper.GetDescription<MessageResult>(result), "Thông báo");
                        return;
                    }
                }

                // A null Certificate ends the handler quietly, without a message.
                if (myCert.Certificate != null)
                    LoadCertToControl(myCert);
            }
            catch (Exception ex)
            {
                // Exceptions are shown and not rethrown, so the form stays open.
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        protected void btLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // All save work happens in Ghi. This handler only turns its exceptions into a
                // message box.
                Ghi();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }
        /// <summary>
        /// The read-only state and the text follow the radio button together. Unchecking it always
        /// refills the field from txDaiDienCoQuan_Tmp, so anything typed into txDaiDienCoQuan is
        /// overwritten.
        /// </summary>
        private void rbKyKhongChonChungThuSo_CheckedChanged(Object sender, EventArgs e)
        {
            txDaiDienCoQuan.ReadOnly = rbKhongChonChungThuSo.Checked;
            txDaiDienCoQuan.Text = rbKhongChonChungThuSo.Checked ? "" : txDaiDienCoQuan_Tmp.Text;
        }

        #region override base

        /// <summary>
        /// Context values such as the representative, position and landline phone are filled first,
        /// for both paths. A null _dangkyDichvu means a new registration and is filled from
        /// ThongTinChung. Otherwise the stored record supplies most fields.
        /// </summary>
        protected override void LoadDuLieu()
        {
            txDaiDienCoQuan_Tmp.Text = "";
            txMaCoQuan.Text = "";
            txDaiDienCoQuan_Tmp.Text = CurrentContext.ThongTinChung.NguoiDaiDien;
            txChucVu.Text = CurrentContext.ThongTinChung.ChucVu;
            // ?? "" keeps Trim from throwing when the context value is null.
            txDienThoaiCoDinh.Text = (CurrentContext.ThongTinChung.DienThoaiCoDinh ?? "").Trim();
            txDaiDienCoQuan.Text = txDaiDienCoQuan_Tmp.Text;

            if (_dangkyDichvu == null)
            {
                // Matches the agency code against either the current code (ma) or the old code
                // (ma_cu), taking the first match. If nothing matches, txMaCoQuan keeps the empty
                // text set above and its Tag is not changed.
                var macqbhxh = FX.Core.IoC.Resolve<IdmCQBHXHService>().Query
                    .Where(t => (t.ma == CurrentContext.ThongTinChung.MaCQBHXH) || (t.ma_cu == CurrentContext.ThongTinChung.MaCQBHXH))
                    .FirstOrDefault();
                if (macqbhxh != null)
                {
                    txMaCoQuan.Text = macqbhxh.ma;
                    txMaCoQuan.Tag = macqbhxh.ten;
                }
                txTenCoQuan.Text = CurrentContext.ThongTinChung.TenDonVi;
                txMaDoanhNghiep.Text = CurrentContext.ThongTinChung.MaSoThue;
                txNguoiLienHe.Text = CurrentContext.ThongTinChung.NguoiLienHe;
                txNguoiLienHeCoDinh.Text = CurrentContext.ThongTinChung.NguoiLienHe;
                txEmail.Text = CurrentContext.ThongTinChung.Email ?? "";
                txDienThoai.Text = (CurrentContext.ThongTinChung.DienThoai ?? "").Trim();
                // The two lines after this apply the same rule as
                // rbKyKhongChonChungThuSo_CheckedChanged directly, so the representative field is
                // set without depending on an event.
                rbChonChungThuSo.Checked = true;
                txDaiDienCoQuan.ReadOnly = rbKhongChonChungThuSo.Checked;
                txDaiDienCoQuan.Text = rbKhongChonChungThuSo.Checked ? "" : txDaiDienCoQuan_Tmp.Text;
                txChucVu.Text = CurrentContext.ThongTinChung.ChucVu;
                txDienThoaiCoDinh.Text = (CurrentContext.ThongTinChung.DienThoaiCoDinh ?? "").Trim();
                return;
            }

            txTenCoQuan.Text = _dangkyDichvu.ten_co_quan;
            // Same lookup as the new-registration path, but using the record's ma_co_quan_ql. Tag
            // receives the agency name and Text receives the current code, even when the record
            // held an old code.
            var cqbhxh = FX.Core.IoC.Resolve<IdmCQBHXHService>().Query
                .Where(t => (t.ma == _dangkyDichvu.ma_co_quan_ql) || (t.ma_cu == _dangkyDichvu.ma_co_quan_ql))
                .FirstOrDefault();
            if (cqbhxh != null)
            {
                txMaCoQuan.Text = cqbhxh.ma;
                txMaCoQuan.Tag = cqbhxh.ten;
            }
            txHoTen.Text = _dangkyDichvu.ho_ten;
            txSoCMND.Text = _dangkyDichvu.so_cmnd;
            txSerial.Text = _dangkyDichvu.serial;
            // The required-participation dates come from the record here. In LoadCertToControl
            // they come from the certificate's validity period instead.
            dtNgayBatBuocThamGiaTu.Value = _dangkyDichvu.ngay_batdau_bb;
            dtNgayBatBuocThamGiaDen.Value = _dangkyDichvu.ngay_ketthuc_bb;
            txEmail.Text = _dangkyDichvu.email;
            txMaDoanhNghiep.Text = _dangkyDichvu.ma_so_thue;
            txDienThoai.Text = (_dangkyDichvu.dien_thoai ?? "").Trim();
            txNguoiLienHe.Text = _dangkyDichvu.nguoi_lien_he;
            txNguoiLienHeCoDinh.Text = _dangkyDichvu.ho_ten_nlh_cd;
            // The position and landline phone always come from the current context, even when
            // editing a stored record.
            txChucVu.Text = CurrentContext.ThongTinChung.ChucVu ?? "";
            txDienThoaiCoDinh.Text = (CurrentContext.ThongTinChung.DienThoaiCoDinh ?? "").Trim();

            // Only the exact value "DVIV1" selects rbCaNhan. Any other value, including null,
            // selects rblToChuc.
            if (_dangkyDichvu.loai_dv == "DVIV1")
            {
                rbCaNhan.Checked = true;
            }
            else
            {
                rblToChuc.Checked = true;
            }
        }
        protected override void EnabledVN(bool enabled)
        {
        }

        protected override void LoadCertToControl(CertUtil certUtil)
        {
            // The certificate's ValidTo goes into the "to" editor and ValidFrom into the "from"
            // editor. Serial, ID number and name are taken from the certificate as well.
            dtNgayBatBuocThamGiaDen.Value = certUtil.ValidTo;
            dtNgayBatBuocThamGiaTu.Value = certUtil.ValidFrom;
            txSerial.Text = certUtil.SerialNumber;
            txSoCMND.Text = certUtil.SoCMND;
            txHoTen.Text = certUtil.HoTen;
        }
        #endregion
    }

}
