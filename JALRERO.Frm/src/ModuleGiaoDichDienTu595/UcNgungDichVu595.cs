using System;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Data.Validate;
using JALRERO.Utils;
using DataObject;
using JALRERO.Core595.DanhMuc;
using System.Collections.Generic;
using FX.Core;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcNgungDichVu595 : UcDangKyBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lbl_SoSerial;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_SoSerial;
        private Infragistics.Win.Misc.UltraLabel lbl_TenChuThe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_TenChuThe;
        private Infragistics.Win.Misc.UltraLabel lbl_NhaCungCap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_NhaCungCap;
        private Infragistics.Win.Misc.UltraLabel lbl_TuNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtTuNgay;
        private Infragistics.Win.Misc.UltraLabel lbl_DenNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDenNgay;
        private Infragistics.Win.Misc.UltraLabel lbl_SoDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_SoDienThoai;
        private Infragistics.Win.Misc.UltraLabel lbl_MaDangKy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_MaDangKy;
        private Infragistics.Win.Misc.UltraLabel lbl_CoQuanQL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_CoQuanQL;
        private Infragistics.Win.Misc.UltraLabel lbl_MaDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_MaDonVi;
        private Infragistics.Win.Misc.UltraLabel lbl_SoDienThoaiNhan;
        private System.Windows.Forms.FlowLayoutPanel pnlSoDienThoaiNhan;
        private System.Windows.Forms.RadioButton rdoSoDienThoaiKhac;
        private System.Windows.Forms.RadioButton rdoSoDienThoaiDangKy;
        private Infragistics.Win.Misc.UltraLabel lbl_SoDienThoaiKhac;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_SoDienThoaiKhac;
        private Infragistics.Win.Misc.UltraLabel lbl_Email;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_Email;
        private Infragistics.Win.Misc.UltraLabel lbl_DiaChi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_DiaChi;
        private Infragistics.Win.Misc.UltraLabel lbl_NguoiLienHe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_NguoiLienHe;
        private Infragistics.Win.Misc.UltraLabel lbl_EmailLienHe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_EmailLienHe;
        private Infragistics.Win.Misc.UltraLabel lbl_DiDong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_DiDong;
        private Infragistics.Win.Misc.UltraLabel lbl_DiaChiLienHe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_DiaChiLienHe;
        private Infragistics.Win.Misc.UltraLabel lbl_LoaiNgung;
        private System.Windows.Forms.RadioButton rdoNgungTamThoi;
        private System.Windows.Forms.RadioButton rdoNgungHan;
        private Infragistics.Win.Misc.UltraButton btnChonLaiChungThu;
        private Infragistics.Win.Misc.UltraLabel lbl_NgayNgung;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayNgung;
        private Infragistics.Win.Misc.UltraLabel lbl_LyDo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboLyDo;
        private Infragistics.Win.Misc.UltraLabel lbl_LyDoKhac;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_LyDoKhac;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lbl_Desc;
        private System.Windows.Forms.Panel panelLoaiNgung;
        private Infragistics.Win.Misc.UltraLabel lbl_GiayToDungChung;
        private Infragistics.Win.Misc.UltraLabel lbGiayToDinhKem;
        private System.Windows.Forms.PictureBox txt_FileName;

        protected void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            try
            {
                norvovan.tokenutil.MessageResult result = norvovan.tokenutil.MessageResult.TOKEN_VALID;

                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["EmailCSSK"]) == "ON")
                {
                    result = norvovan.tokenutil.TokenUtil.CheckToken();

                    if (result != norvovan.tokenutil.MessageResult.TOKEN_VALID)
                    {
                        ZMessageNotify.OkError(JALRERO.Enum.EnumHelper.GetDescription(result), "Thông báo");
                        return;
                    }
                }

                System.CertUtil certUtil = new System.CertUtil();

                string listCertPublic = "";

                if (!certUtil.GetCert(CurrentContext.ThongTinChung.MaSoThue, out listCertPublic, txt_SoSerial.Text))
                {
                    ZMessageNotify.OkStop(String.IsNullOrEmpty(listCertPublic) ? "Đơn vị sử dụng tin nhắn. Hãy vô hiệu hóa trước khi ký." : listCertPublic,
                       "Thông báo");
                    return;
                }

                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["EmailCSSK"]) == "ON")
                {
                    result = norvovan.tokenutil.TokenUtil.IsValidCertificate(certUtil.Certificate);

                    if (result != norvovan.tokenutil.MessageResult.TOKEN_VALID)
                    {
                        ZMessageNotify.OkError(JALRERO.Enum.EnumHelper.GetDescription(result), "Thông báo");
                        return;
                    }
                }

                if (certUtil.Certificate != null)
                    LoadCertToControl(certUtil);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        protected void btLuu_Click(object sender, EventArgs e)
        {
            try
            {
                Ghi();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        private void rdoSoDienThoaiKhac_CheckedChanged(object sender, EventArgs e)
        {
            this.txt_SoDienThoaiKhac.Enabled = rdoSoDienThoaiKhac.Checked;
            this.txt_SoDienThoaiKhac.Text = rdoSoDienThoaiKhac.Checked ? "" : txt_SoDienThoai.Text;
        }

        protected override void LoadDuLieu()
        {
            if (this._dangkyDichvu != null)
            {
                this.btnChonLaiChungThu.Enabled = true;
                this.panel1.Enabled = true;
                this.panelLoaiNgung.Enabled = true;

                this.txt_SoDienThoai.Text = "";
                this.txt_CoQuanQL.Text = "";
                this.txt_SoDienThoai.Text = CurrentContext.ThongTinChung.DienThoai;
                this.txt_EmailLienHe.Text = CurrentContext.ThongTinChung.Email;
                this.txt_DiaChiLienHe.Text = (CurrentContext.ThongTinChung.DiaChi ?? "").Trim();
                this.txt_MaDonVi.Text = this._dangkyDichvu.ma_don_vi;

                dmCQBHXH strMuc = (from m in ((JALRERO.Interfaces595.IdmCQBHXHService)IoC.Resolve<JALRERO.Interfaces595.IdmCQBHXHService>()).Query
                                   where m.ma == this._dangkyDichvu.ma_co_quan_ql || m.ma_cu == this._dangkyDichvu.ma_co_quan_ql
                                   select m).FirstOrDefault<JALRERO.Core595.DanhMuc.dmCQBHXH>();
                if (strMuc != null)
                {
                    this.txt_CoQuanQL.Text = strMuc.ten;
                    this.txt_CoQuanQL.Tag = strMuc.ma;
                }

                this.txt_SoSerial.Text = this._dangkyDichvu.so_serial;
                this.txt_TenChuThe.Text = this._dangkyDichvu.ten_chu_the;
                this.txt_NhaCungCap.Text = this._dangkyDichvu.nha_cung_cap;
                this.dtTuNgay.Value = this._dangkyDichvu.tu_ngay;
                this.dtDenNgay.Value = this._dangkyDichvu.den_ngay;
                this.txt_Email.Text = this._dangkyDichvu.email;
                this.txt_MaDangKy.Text = this._dangkyDichvu.ma_dang_ky;
                this.txt_DiaChi.Text = (this._dangkyDichvu.dia_chi ?? "").Trim();
                this.txt_NguoiLienHe.Text = this._dangkyDichvu.nguoi_lien_he;
                this.txt_DiDong.Text = this._dangkyDichvu.so_di_dong;

                if (this._dangkyDichvu.loai_ngung == "1")
                    rdoNgungTamThoi.Checked = true;
                else
                    rdoNgungHan.Checked = true;

                this.dtNgayNgung.Value = this._dangkyDichvu.ngay_ngung;
                this.txt_SoDienThoaiKhac.Text = this.txt_SoDienThoai.Text;
            }
            else
            {
                this.btnChonLaiChungThu.Enabled = false;
                this.panel1.Enabled = false;
                this.panelLoaiNgung.Enabled = false;

                MessageBox.Show("Không có thông tin đăng ký dịch vụ", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void EnabledVN(bool enabled)
        {

            this.lbl_EmailLienHe.Enabled = enabled;
            this.txt_EmailLienHe.Enabled = enabled;
            this.txt_DiaChiLienHe.Enabled = enabled;
            this.txt_DiaChi.Enabled = enabled;
            this.txt_SoDienThoaiKhac.Enabled = enabled;
            this.rdoSoDienThoaiKhac.Enabled = enabled;
            this.rdoSoDienThoaiDangKy.Enabled = enabled;
            this.txt_NguoiLienHe.Enabled = enabled;
            this.txt_DiDong.Enabled = enabled;
            this.rdoNgungTamThoi.Enabled = enabled;
            this.rdoNgungHan.Enabled = enabled;

        }

        protected override void LoadCertToControl(System.CertUtil certUtil)
        {
            this.dtDenNgay.Value = certUtil.GetExpirationDate();
            this.dtTuNgay.Value = certUtil.GetSignDate();
            this.txt_NhaCungCap.Text = certUtil.GetIssuerName();
            this.txt_TenChuThe.Text = certUtil.GetSubjectDisplayName();
            this.txt_SoSerial.Text = certUtil.GetSerialNumber();

        }

        protected override bool ValidateData()
        {
            try
            {
                bool enable = false;

                IDictionary<Control, InputType> txtDict = new Dictionary<Control, InputType>();

                txtDict.Add(txt_SoDienThoai, InputType.Nomal_Not_Space);
                txtDict.Add(txt_MaDonVi, InputType.Nomal_Not_Space);
                txtDict.Add(txt_CoQuanQL, InputType.Nomal_Not_Space);
                txtDict.Add(txt_SoSerial, InputType.Nomal_Not_Space);
                txtDict.Add(txt_TenChuThe, InputType.Nomal_Not_Space);
                txtDict.Add(txt_NhaCungCap, InputType.Nomal_Not_Space);
                txtDict.Add(dtTuNgay, InputType.Nomal_Not_Space);
                txtDict.Add(dtDenNgay, InputType.Nomal_Not_Space);
                txtDict.Add(cboLyDo, InputType.Nomal_Not_Space);
                txtDict.Add(txt_Email, InputType.Email);

                if (ValidateHighlight.TextBox(txtDict, true))
                {
                    enable = true;
                }

                return enable;
            }
            catch (Exception e)
            {
                ShowLogWinForm.ShowException_MessageBox(e);
                return false;
            }
        }

        protected override DialogResult ThongBaoDangKy()
        {
            return ZMessageNotify.YesNoQuestion("Quý khách có chắc chắn gửi thông tin ngừng sử dụng thẻ đến cơ quan Bảo hiểm xã hội nơi tham gia bảo hiểm?", "Xác nhận");
        }

        protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
        {
            if (enumMessageReturn == EnumMessageReturn.Success)
            {
                ZMessageNotify.OkInformation("Đã gửi yêu cầu ngưng sử dụng thẻ thành công!. Vui lòng theo dõi tình trạng giao dịch tại Trạng thái đăng ký",
                   "Thông báo");
            }
            else
            {
                ZMessageNotify.OkStop("Bạn vui lòng kiểm tra kết quả đăng ký sử dụng dịch vụ",
                   "Thông báo");
            }
        }

        public override string GetFile()
        {
#if FILE_DS_UY_QUYEN // ConstUpdate.Helper exists nowhere, and nothing writes FileDSToUyQuyen: the stop's send checks its file against this schema
            return ConstUpdate.Helper.GetValue(@"Software\JALRERO", "FileDSToUyQuyen", "");
#else
            return System.IO.Path.Combine("BoMaXML", "NgungDichVu595.xsd");
#endif
        }
    }
}
