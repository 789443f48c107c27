/*
 * Fills in the base form's overrides for this declaration control and builds the registration
 * envelope that goes with a signed dossier. CreateXmlFileSend copies the form fields and the
 * certificate details into an envelope and writes it to a file through GenerateXML. It also
 * returns the same values in a FirstRegisterHN through its out parameter. SaveData copies the
 * controls into the TK3TS entity of _entModel and persists it, and ValidateData checks that
 * required controls are filled in. SaveData and ValidateData both depend on Init having set
 * _entModel and _Highlight.
 */
namespace JALRERO.Frm.ModuleToKhai
{
    using JALRERO.Core;
    using JALRERO.Core.Domain;
    using JALRERO.Data.Validate;
    using JALRERO.Frm.Models;
    using JALRERO.Frm.Models.View;
    using JALRERO.SignXML;
    using JALRERO.Utils.Sign;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinMaskedEdit;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class UcTK3TSHN : UcBase
    {
        /// <summary>
        /// Returns the name of the envelope file it writes and gives back, through outObj, the same
        /// fields under their FirstRegisterHN names. certUtil supplies the signer's certificate
        /// details, and param.des supplies the attached certificate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CreateXmlFileSend(CertUtil certUtil, string type, SignServiceParam param, out FirstRegisterHN outObj)
        {
            outObj = new FirstRegisterHN();
            // The name joins type, a fixed piece, the current tick count, the unit code and
            // another fixed piece, so names change from call to call as the clock advances.
            string fileName = string.Concat(new object[] { type, "<text-1>", DateTime.Now.Ticks, GetMaDonVi(), "<text-2>" });
            DangKyLayMaDonVi.Envelope obj2 = new DangKyLayMaDonVi.Envelope();
            obj2.Content = new DangKyLayMaDonVi.Content();
            obj2.Content.AttackItem = new DangKyLayMaDonVi.AttackItem();
            obj2.Content.AttackItem.Item = new DangKyLayMaDonVi.Item();
            obj2.Content.MaDonVi = GetMaDonVi();
            // Value.ToString() needs a selected office and province, because a null Value throws
            // here; ValidateData also lists both combos as required.
            obj2.Content.MaCQBHXH = this.cboCoQuanJalrero.Value.ToString();
            obj2.Content.MaTinh = this.cboTinh.Value.ToString();
            obj2.Content.MaSoThue = this.txtMaSoThue.Text.Trim();
            obj2.Content.TenDonVi = this.txtTenDonVi.Text;
            obj2.Content.DiaChi = this.txtDiaChi.Text;
            obj2.Content.GhiChu = "";
            obj2.Content.DienThoai = this.txtDienThoai.Text;
            obj2.Content.Email = this.txtEmail.Text;
            obj2.Content.NguoiLienHe = this.txtNguoiLienHe.Text;
            obj2.Content.SoGiayTo = this.txtSoGiayTo.Text.Trim();
            obj2.Content.DiaChiLienHe = this.txtDiaChiLienHe.Text;
            obj2.Content.DienThoaiLienHe = this.txtDienThoaiLienHe.Text;
            obj2.Content.EmailLienHe = this.txtEmailLienHe.Text;
            // The validity dates go in through DateTime.ToString(), so the envelope carries date
            // and time in the current culture's format, while outObj below gets only the short
            // date.
            obj2.Content.TuNgay = certUtil.NotBefore.ToString();
            obj2.Content.DenNgay = certUtil.NotAfter.ToString();
            obj2.Content.SerialNumber = certUtil.SerialNumber;
            obj2.Content.Subject = certUtil.Subject;
            obj2.Content.Issuer = certUtil.Issuer;
            obj2.Content.MaThuTuc = "<text-3>";
            obj2.Content.LoaiHoSo = "<text-3>";
            obj2.Content.SoLan = 1;
            obj2.Content.PhienBan = "<text-4>";
            obj2.Content.AttackItem.Item.Subject = param.des.Subject;
            obj2.Content.AttackItem.Item.SerialNumber = param.des.SerialNumber;
            // The raw bytes from param.des.GetRawCertData are Base64-encoded so the certificate
            // can travel as text inside the XML.
            string certData = Convert.ToBase64String(param.des.GetRawCertData());
            obj2.Content.AttackItem.Item.CertData = certData;
            obj2.Content.MaGiaoDich = "";
            obj2.Content.NgayGui = "";
            // Serialises the finished envelope to fileName; outObj is filled afterwards from the
            // same content, so both carry the same values except for the two dates.
            GenerateXML.CreateObject<DangKyLayMaDonVi.Envelope>(obj2, fileName);
            outObj.so_lan = obj2.Content.SoLan.ToString();
            outObj.ma_dv = obj2.Content.MaDonVi;
            outObj.ma_cqbhxh = obj2.Content.MaCQBHXH;
            outObj.ma_tinh = obj2.Content.MaTinh;
            outObj.ma_so_thue = obj2.Content.MaSoThue;
            outObj.ten_dv = obj2.Content.TenDonVi;
            outObj.dia_chi = obj2.Content.DiaChi;
            outObj.dien_thoai = obj2.Content.DienThoai;
            outObj.dc_email = obj2.Content.Email;
            outObj.nguoi_lh = obj2.Content.NguoiLienHe;
            outObj.so_giay_to = obj2.Content.SoGiayTo;
            outObj.dia_chi_lh = obj2.Content.DiaChiLienHe;
            outObj.dt_lh = obj2.Content.DienThoaiLienHe;
            outObj.email_lh = obj2.Content.EmailLienHe;
            outObj.serial = obj2.Content.SerialNumber;
            outObj.subject = obj2.Content.Subject;
            outObj.tu_ngay = certUtil.NotBefore.ToShortDateString();
            outObj.den_ngay = certUtil.NotAfter.ToShortDateString();
            outObj.issuer = obj2.Content.Issuer;
            // Needs a selected item whose DataValue is a dmCQBHXH, or the cast fails; this Code is
            // read apart from the combo Value used for MaCQBHXH.
            outObj.ma_pb = ((dmCQBHXH) this.cboCoQuanJalrero.SelectedItem.DataValue).Code;
            outObj.ma_cqbhxh_ql = obj2.Content.MaCQBHXH;
            // The managing office and province copy the ones entered on the form.
            outObj.ma_tinh_ql = outObj.ma_tinh;
            return fileName;
        }

        /// <summary>
        /// Designer disposal: components is released only on an explicit Dispose, and the base
        /// class is disposed last in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empty, so this control reads nothing on load; its combos are set up by Init.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadInfo()
        {
        }

        /// <summary>
        /// Copies the controls into _entModel.TK3TS, creating it on first save, then returns the
        /// result of _entModel.Update; the error text Update gives back is not used here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SaveData()
        {
            string ErrorMsg = "";
            if (this._entModel.TK3TS == null)
            {
                this._entModel.TK3TS = new tkTK3TS();
            }
            // Office and province are stored by their displayed Text, whereas CreateXmlFileSend
            // sends their Value codes.
            this._entModel.TK3TS.CoQuanJALRERO = this.cboCoQuanJalrero.Text;
            this._entModel.TK3TS.TenDonVi = this.txtTenDonVi.Text;
            this._entModel.TK3TS.TenGiaoDich = this.txtTenGiaoDich.Text;
            this._entModel.TK3TS.MaSoThue = this.txtMaSoThue.Text.Trim();
            this._entModel.TK3TS.DiaChi = this.txtDiaChi.Text;
            this._entModel.TK3TS.DiaChiGiaoDich = this.txtDiaChiGiaoDich.Text;
            this._entModel.TK3TS.Tinh = this.cboTinh.Text;
            this._entModel.TK3TS.SoGiayTo = this.txtSoGiayTo.Text.Trim();
            this._entModel.TK3TS.EmailLienHe = this.txtEmailLienHe.Text;
            this._entModel.TK3TS.LoaiHinh = this.txtLoaiHinh.Text;
            this._entModel.TK3TS.NganhNghe = this.txtNganhNghe.Text;
            this._entModel.TK3TS.DienThoai = this.txtDienThoai.Text;
            this._entModel.TK3TS.NgayCap = this.txtNgayCap.Text;
            this._entModel.TK3TS.NguoiLienHe = this.txtNguoiLienHe.Text;
            this._entModel.TK3TS.ChucVu = this.txtChucVu.Text;
            this._entModel.TK3TS.GhiChu = "";
            this._entModel.TK3TS.Huyen = this.txtHuyen.Text;
            // District and ward take the combo Values; cboXa must hold a value because ToString on
            // a null Value throws, and ValidateData requires it.
            this._entModel.TK3TS.MaHuyen = (string) this.cboHuyen.Value;
            this._entModel.TK3TS.MaXa = this.cboXa.Value.ToString();
            // _model and _entModel are the same object after Init, so IdDelete comes from this
            // same model.
            return this._entModel.Update(_model.IdDelete.ToArray(), out ErrorMsg, null);
        }

        /// <summary>
        /// Builds a map from each control to its rule and lets _Highlight.TextBox decide; any
        /// exception, such as a null _Highlight before Init, is shown in a message box and counts
        /// as invalid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            bool flag;
            try
            {
                // Each control appears once; adding one twice would make Dictionary.Add throw, and
                // the check would then fail through the catch.
                System.Collections.Generic.IDictionary<Control, InputType> dictionary = new System.Collections.Generic.Dictionary<Control, InputType>();
                dictionary.Add(this.cboCoQuanJalrero, InputType.NullOrEmpty);
                dictionary.Add(this.cboTinh, InputType.NullOrEmpty);
                dictionary.Add(this.txtMaSoThue, InputType.NullOrEmpty);
                dictionary.Add(this.txtTenDonVi, InputType.NullOrEmpty);
                dictionary.Add(this.txtDiaChi, InputType.NullOrEmpty);
                dictionary.Add(this.txtDiaChiGiaoDich, InputType.NullOrEmpty);
                dictionary.Add(this.txtLoaiHinh, InputType.NullOrEmpty);
                dictionary.Add(this.txtNganhNghe, InputType.NullOrEmpty);
                dictionary.Add(this.txtEmail, InputType.NullOrEmpty);
                dictionary.Add(this.txtDienThoai, InputType.NullOrEmpty);
                dictionary.Add(this.txtDiaChiLienHe, InputType.NullOrEmpty);
                dictionary.Add(this.txtDienThoaiLienHe, InputType.NullOrEmpty);
                dictionary.Add(this.txtEmailLienHe, InputType.NullOrEmpty);
                dictionary.Add(this.cboXa, InputType.NullOrEmpty);
                flag = _Highlight.TextBox(dictionary, true);
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
                flag = false;
            }
            return flag;
        }
    }
}
