/*
 * Edits one unit-level TK3-TS record through a single-panel form with no grid. LoadInfo fills the
 * editors from the passed or stored TK3TS_NoiDung_595, or prefills them from the current unit when
 * nothing is stored. ValidateData checks that all thirteen editors are filled. SaveData copies the
 * editors back into a new record and passes it to the TK3-TS service's Update with no row list.
 * Each of these three methods reads or writes the same set of editors, so a field added to one
 * must be added to all three.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Data.Validate;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// Header-only form: all of its data lives in the editors placed by InitializeComponent.
    /// </summary>
    public class tkTK3 : UcBase595
    {
        public tkTK3(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            _model = new TK3TS_Model_595_Service(dotKeKhai);
            base._model = _model;
        }

        /// <summary>
        /// Hides the inherited _model with a typed one. The constructor assigns both, so base-class
        /// code and this class reach the same service.
        /// </summary>
        private TK3TS_Model_595_Service _model = null;
        private System.ComponentModel.IContainer components = null;

        protected override void LoadInfo(object data)
        {
            try
            {
                // A null argument means "load what the service has stored". A non-null argument
                // must already be a TK3TS_NoiDung_595, or the cast throws into the catch below.
                var model = (JALRERO.Core595.Domain.TK3_TS.TK3TS_NoiDung_595)((data == null) ? ((BaseModel)_model).LoadInfo() : data);
                if (model != null)
                {
                    // The fields live on the NoiDung view of the record, the same view SaveData
                    // writes through.
                    var _contract = model as JALRERO.Core595.Domain.TK3_TS.NoiDung;
                    txtSoSo.Text = _contract.MaDonVi;
                    txtTenDonVi.Text = _contract.TenDonVi;
                    txtMaSoThue.Text = _contract.MaSoThue;
                    txtDiaChi.Text = _contract.DiaChi;
                    txtDiaChiDKKD.Text = _contract.DiaChiDKKD;
                    // The economic-type code is trimmed so it matches the combo's values; the
                    // prefill path below trims the unit's code in the same way.
                    cbbLoaiHinhKT.Value = _contract.LoaiHinh.Trim();
                    txtDienThoai.Text = _contract.DienThoai;
                    txtEmail.Text = _contract.Email;
                    txtSoQuyetDinh.Text = _contract.SoQuyetDinh;
                    txtNoiQuyetDinh.Text = _contract.NoiCapQuyetDinh;
                    cbbPTDH.Value = _contract.PhuongThucDong;
                    txtNoiDung.Text = _contract.NoiDungs;
                    txtHoSoKemTheo.Text = _contract.HoSoKemTheo;
                    // Returning here keeps the saved values from being overwritten by the unit
                    // defaults below.
                    return;
                }

                // No stored record: the unit's own details are used, and its address is reused for
                // the business-registration address.
                txtSoSo.Text = CurrentContext.ThongTinChung.MaDonVi;
                txtTenDonVi.Text = CurrentContext.ThongTinChung.TenDonVi;
                txtMaSoThue.Text = CurrentContext.ThongTinChung.MaSoThue;
                txtDiaChi.Text = CurrentContext.ThongTinChung.DiaChi;
                txtDiaChiDKKD.Text = CurrentContext.ThongTinChung.DiaChi;
                cbbLoaiHinhKT.Value = CurrentContext.ThongTinChung.MaLoaiHinhKD.Trim();
                txtDienThoai.Text = CurrentContext.ThongTinChung.DienThoai;
                txtEmail.Text = CurrentContext.ThongTinChung.Email;
                // The decision number, issuing body, payment method, content and attachments have
                // no unit default and are cleared.
                txtSoQuyetDinh.Text = null;
                txtNoiQuyetDinh.Text = null;
                cbbPTDH.Value = null;
                txtNoiDung.Text = null;
                txtHoSoKemTheo.Text = null;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user (not only logged), and the form keeps whatever
                // values were already set.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        public override bool ValidateData()
        {
            try
            {
                // All thirteen editors are checked with InputType.TextBox, including the two combo
                // editors, so each must hold a value.
                IDictionary<Control, InputType> _dic = new Dictionary<Control, InputType>();
                _dic.Add(txtSoSo, InputType.TextBox);
                _dic.Add(txtTenDonVi, InputType.TextBox);
                _dic.Add(txtMaSoThue, InputType.TextBox);
                _dic.Add(txtDiaChi, InputType.TextBox);
                _dic.Add(txtDiaChiDKKD, InputType.TextBox);
                _dic.Add(cbbLoaiHinhKT, InputType.TextBox);
                _dic.Add(txtDienThoai, InputType.TextBox);
                _dic.Add(txtEmail, InputType.TextBox);
                _dic.Add(txtSoQuyetDinh, InputType.TextBox);
                _dic.Add(txtNoiQuyetDinh, InputType.TextBox);
                _dic.Add(cbbPTDH, InputType.TextBox);
                _dic.Add(txtNoiDung, InputType.TextBox);
                _dic.Add(txtHoSoKemTheo, InputType.TextBox);
                return Highlight.TextBox(_dic, true);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                // If the check itself throws, the exception is shown and true is returned.
                return true;
            }
        }

        public override bool SaveData()
        {
            // A fresh record is built on every save, so only what the editors hold is sent.
            // LoadHinh calls ToString on cbbLoaiHinhKT.Value, and the (int?) unboxing needs
            // cbbPTDH.Value to be an int or null; any other boxed type throws
            // InvalidCastException.
            var chungTu = new JALRERO.Core595.Domain.TK3_TS.TK3TS_NoiDung_595();
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).MaDonVi = txtSoSo.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).TenDonVi = txtTenDonVi.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).MaSoThue = txtMaSoThue.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).DiaChi = txtDiaChi.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).DiaChiDKKD = txtDiaChiDKKD.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).LoaiHinh = cbbLoaiHinhKT.Value.ToString();
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).DienThoai = txtDienThoai.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).Email = txtEmail.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).SoQuyetDinh = txtSoQuyetDinh.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).NoiCapQuyetDinh = txtNoiQuyetDinh.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).PhuongThucDong = (int?)cbbPTDH.Value;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).NoiDungs = txtNoiDung.Text;
            ((JALRERO.Core595.Domain.TK3_TS.NoiDung)chungTu).HoSoKemTheo = txtHoSoKemTheo.Text;
            // Update receives IdDelete and the record as its info argument, with null for the row
            // list. The model's message in str is discarded.
            string str = "";
            return ((BaseModel)_model).Update(_model.IdDelete, null, chungTu, null, out str, null);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose and only when it
            // exists; the base then disposes its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cbbLoaiHinhKT = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtNoiQuyetDinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoQuyetDinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChiDKKD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label23 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new Infragistics.Win.Misc.UltraLabel();
            this.label16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNoiDung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtHoSoKemTheo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new Infragistics.Win.Misc.UltraLabel();
            this.lbll = new Infragistics.Win.Misc.UltraLabel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbPTDH = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.lblm = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLoaiHinhKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiQuyetDinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoQuyetDinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChiDKKD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoSoKemTheo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPTDH)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cbbLoaiHinhKT);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNoiQuyetDinh);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoQuyetDinh);
            this.ultraPanel1.ClientArea.Controls.Add(this.label15);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDiaChiDKKD);
            this.ultraPanel1.ClientArea.Controls.Add(this.label3);
            this.ultraPanel1.ClientArea.Controls.Add(this.label23);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtEmail);
            this.ultraPanel1.ClientArea.Controls.Add(this.label17);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoSo);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtMaSoThue);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTenDonVi);
            this.ultraPanel1.ClientArea.Controls.Add(this.label24);
            this.ultraPanel1.ClientArea.Controls.Add(this.label16);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDiaChi);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNoiDung);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDienThoai);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtHoSoKemTheo);
            this.ultraPanel1.ClientArea.Controls.Add(this.label22);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbll);
            this.ultraPanel1.ClientArea.Controls.Add(this.label8);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbbPTDH);
            this.ultraPanel1.ClientArea.Controls.Add(this.label11);
            this.ultraPanel1.ClientArea.Controls.Add(this.label12);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblm);
            this.ultraPanel1.ClientArea.Controls.Add(this.label4);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1135, 570);
            this.ultraPanel1.TabIndex = 73;
            // 
            // cbbLoaiHinhKT
            // 
            this.cbbLoaiHinhKT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.TextVAlignAsString = "Middle";
            this.cbbLoaiHinhKT.Appearance = appearance1;
            this.cbbLoaiHinhKT.Location = new System.Drawing.Point(781, 152);
            this.cbbLoaiHinhKT.Margin = new System.Windows.Forms.Padding(4);
            this.cbbLoaiHinhKT.Name = "cbbLoaiHinhKT";
            this.cbbLoaiHinhKT.Size = new System.Drawing.Size(289, 31);
            this.cbbLoaiHinhKT.TabIndex = 75;
            // 
            // txtNoiQuyetDinh
            // 
            this.txtNoiQuyetDinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance2.TextVAlignAsString = "Middle";
            this.txtNoiQuyetDinh.Appearance = appearance2;
            this.txtNoiQuyetDinh.Location = new System.Drawing.Point(781, 250);
            this.txtNoiQuyetDinh.Margin = new System.Windows.Forms.Padding(4);
            this.txtNoiQuyetDinh.Name = "txtNoiQuyetDinh";
            this.txtNoiQuyetDinh.Size = new System.Drawing.Size(289, 31);
            this.txtNoiQuyetDinh.TabIndex = 25;
            // 
            // txtSoQuyetDinh
            // 
            this.txtSoQuyetDinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance3.TextVAlignAsString = "Middle";
            this.txtSoQuyetDinh.Appearance = appearance3;
            this.txtSoQuyetDinh.Location = new System.Drawing.Point(303, 250);
            this.txtSoQuyetDinh.Margin = new System.Windows.Forms.Padding(4);
            this.txtSoQuyetDinh.Name = "txtSoQuyetDinh";
            this.txtSoQuyetDinh.Size = new System.Drawing.Size(255, 31);
            this.txtSoQuyetDinh.TabIndex = 23;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.label15.Appearance = appearance4;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(691, 253);
            this.label15.Margin = new System.Windows.Forms.Padding(4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 25);
            this.label15.TabIndex = 59;
            this.label15.Text = "Cơ quan ban hành quyết định (nếu có):";
            // 
            // txtDiaChiDKKD
            // 
            this.txtDiaChiDKKD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance5.TextVAlignAsString = "Middle";
            this.txtDiaChiDKKD.Appearance = appearance5;
            this.txtDiaChiDKKD.Location = new System.Drawing.Point(303, 348);
            this.txtDiaChiDKKD.Margin = new System.Windows.Forms.Padding(4);
            this.txtDiaChiDKKD.Name = "txtDiaChiDKKD";
            this.txtDiaChiDKKD.Size = new System.Drawing.Size(768, 31);
            this.txtDiaChiDKKD.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance6;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 351);
            this.label3.Margin = new System.Windows.Forms.Padding(4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 25);
            this.label3.TabIndex = 74;
            this.label3.Text = "Địa chỉ đăng ký kinh doanh:";
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.label23.Appearance = appearance7;
            this.label23.Location = new System.Drawing.Point(5, 241);
            this.label23.Margin = new System.Windows.Forms.Padding(4);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(277, 48);
            this.label23.TabIndex = 58;
            this.label23.Text = "Số quyết định thay đổi (nếu có):";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance8.TextVAlignAsString = "Middle";
            this.txtEmail.Appearance = appearance8;
            this.txtEmail.Location = new System.Drawing.Point(781, 202);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(289, 31);
            this.txtEmail.TabIndex = 20;
            // 
            // label17
            // 
            appearance9.TextHAlignAsString = "Right";
            this.label17.Appearance = appearance9;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(4);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5);
            this.label17.Size = new System.Drawing.Size(1135, 48);
            this.label17.TabIndex = 70;
            this.label17.Text = "Áp dụng đối với đối tượng là người LĐ tham gia JALRERO bắt buộc làm việc theo hợp đồ" +
    "ng lao động tại các doanh nghiệp, cơ quan, đơn vị";
            // 
            // txtSoSo
            // 
            this.txtSoSo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance10.TextVAlignAsString = "Middle";
            this.txtSoSo.Appearance = appearance10;
            this.txtSoSo.Location = new System.Drawing.Point(303, 103);
            this.txtSoSo.Margin = new System.Windows.Forms.Padding(4);
            this.txtSoSo.Name = "txtSoSo";
            this.txtSoSo.Size = new System.Drawing.Size(255, 31);
            this.txtSoSo.TabIndex = 10;
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance11.TextVAlignAsString = "Middle";
            this.txtMaSoThue.Appearance = appearance11;
            this.txtMaSoThue.Location = new System.Drawing.Point(303, 152);
            this.txtMaSoThue.Margin = new System.Windows.Forms.Padding(4);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(255, 31);
            this.txtMaSoThue.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance12.ForeColor = System.Drawing.Color.Black;
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.label1.Appearance = appearance12;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(149, 493);
            this.label1.Margin = new System.Windows.Forms.Padding(4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 25);
            this.label1.TabIndex = 68;
            this.label1.Text = "Kèm theo chứng từ gốc:";
            // 
            // txtTenDonVi
            // 
            this.txtTenDonVi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance13.TextVAlignAsString = "Middle";
            this.txtTenDonVi.Appearance = appearance13;
            this.txtTenDonVi.Location = new System.Drawing.Point(303, 56);
            this.txtTenDonVi.Margin = new System.Windows.Forms.Padding(4);
            this.txtTenDonVi.Name = "txtTenDonVi";
            this.txtTenDonVi.Size = new System.Drawing.Size(768, 31);
            this.txtTenDonVi.TabIndex = 8;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance14.ForeColor = System.Drawing.Color.Black;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.label24.Appearance = appearance14;
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(64, 404);
            this.label24.Margin = new System.Windows.Forms.Padding(4);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(218, 25);
            this.label24.TabIndex = 67;
            this.label24.Text = "Loại tờ khai:";
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance15.ForeColor = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.label16.Appearance = appearance15;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(565, 106);
            this.label16.Margin = new System.Windows.Forms.Padding(4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(196, 25);
            this.label16.TabIndex = 66;
            this.label16.Text = "Phương thức đóng:";
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance16.TextVAlignAsString = "Middle";
            this.txtDiaChi.Appearance = appearance16;
            this.txtDiaChi.Location = new System.Drawing.Point(303, 299);
            this.txtDiaChi.Margin = new System.Windows.Forms.Padding(4);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(768, 31);
            this.txtDiaChi.TabIndex = 14;
            // 
            // txtNoiDung
            // 
            this.txtNoiDung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance17.TextVAlignAsString = "Middle";
            this.txtNoiDung.Appearance = appearance17;
            this.txtNoiDung.AutoSize = false;
            this.txtNoiDung.Location = new System.Drawing.Point(303, 404);
            this.txtNoiDung.Margin = new System.Windows.Forms.Padding(4);
            this.txtNoiDung.Multiline = true;
            this.txtNoiDung.Name = "txtNoiDung";
            this.txtNoiDung.Size = new System.Drawing.Size(768, 64);
            this.txtNoiDung.TabIndex = 42;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance18.TextVAlignAsString = "Middle";
            this.txtDienThoai.Appearance = appearance18;
            this.txtDienThoai.Location = new System.Drawing.Point(303, 202);
            this.txtDienThoai.Margin = new System.Windows.Forms.Padding(4);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(255, 31);
            this.txtDienThoai.TabIndex = 18;
            // 
            // txtHoSoKemTheo
            // 
            this.txtHoSoKemTheo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance19.TextVAlignAsString = "Middle";
            this.txtHoSoKemTheo.Appearance = appearance19;
            this.txtHoSoKemTheo.AutoSize = false;
            this.txtHoSoKemTheo.Location = new System.Drawing.Point(303, 493);
            this.txtHoSoKemTheo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHoSoKemTheo.Multiline = true;
            this.txtHoSoKemTheo.Name = "txtHoSoKemTheo";
            this.txtHoSoKemTheo.Size = new System.Drawing.Size(768, 64);
            this.txtHoSoKemTheo.TabIndex = 44;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance20.ForeColor = System.Drawing.Color.Black;
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Middle";
            this.label22.Appearance = appearance20;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(652, 205);
            this.label22.Margin = new System.Windows.Forms.Padding(4);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(109, 25);
            this.label22.TabIndex = 56;
            this.label22.Text = "Email (nếu có):";
            // 
            // lbll
            // 
            this.lbll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance21.ForeColor = System.Drawing.Color.Black;
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            this.lbll.Appearance = appearance21;
            this.lbll.AutoSize = true;
            this.lbll.Location = new System.Drawing.Point(170, 205);
            this.lbll.Margin = new System.Windows.Forms.Padding(4);
            this.lbll.Name = "lbll";
            this.lbll.Size = new System.Drawing.Size(112, 25);
            this.lbll.TabIndex = 55;
            this.lbll.Text = "Điện thoại liên lạc:";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.TextHAlignAsString = "Right";
            appearance22.TextVAlignAsString = "Middle";
            this.label8.Appearance = appearance22;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(628, 155);
            this.label8.Margin = new System.Windows.Forms.Padding(4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 25);
            this.label8.TabIndex = 54;
            this.label8.Text = "Loại hình KT:";
            // 
            // cbbPTDH
            // 
            this.cbbPTDH.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance23.TextVAlignAsString = "Middle";
            this.cbbPTDH.Appearance = appearance23;
            this.cbbPTDH.Location = new System.Drawing.Point(781, 103);
            this.cbbPTDH.Margin = new System.Windows.Forms.Padding(4);
            this.cbbPTDH.Name = "cbbPTDH";
            this.cbbPTDH.Size = new System.Drawing.Size(289, 31);
            this.cbbPTDH.TabIndex = 45;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance24.ForeColor = System.Drawing.Color.Black;
            appearance24.TextHAlignAsString = "Right";
            appearance24.TextVAlignAsString = "Middle";
            this.label11.Appearance = appearance24;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(170, 302);
            this.label11.Margin = new System.Windows.Forms.Padding(4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 25);
            this.label11.TabIndex = 53;
            this.label11.Text = "Địa chỉ trụ sở sản xuất, kinh doanh:";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance25.ForeColor = System.Drawing.Color.Black;
            appearance25.TextHAlignAsString = "Right";
            appearance25.TextVAlignAsString = "Middle";
            this.label12.Appearance = appearance25;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(185, 155);
            this.label12.Margin = new System.Windows.Forms.Padding(4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 25);
            this.label12.TabIndex = 52;
            this.label12.Text = "Mã số thuế (tại nơi đăng ký kinh doanh):";
            // 
            // lblm
            // 
            this.lblm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance26.ForeColor = System.Drawing.Color.Black;
            appearance26.TextHAlignAsString = "Right";
            appearance26.TextVAlignAsString = "Middle";
            this.lblm.Appearance = appearance26;
            this.lblm.AutoSize = true;
            this.lblm.Location = new System.Drawing.Point(195, 106);
            this.lblm.Margin = new System.Windows.Forms.Padding(4);
            this.lblm.Name = "lblm";
            this.lblm.Size = new System.Drawing.Size(87, 25);
            this.lblm.TabIndex = 51;
            this.lblm.Text = "Số sổ JALRERO, số tờ khai JALRERO tại ĐV:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance27.ForeColor = System.Drawing.Color.Black;
            appearance27.TextHAlignAsString = "Right";
            appearance27.TextVAlignAsString = "Middle";
            this.label4.Appearance = appearance27;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(186, 59);
            this.label4.Margin = new System.Windows.Forms.Padding(4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 25);
            this.label4.TabIndex = 50;
            this.label4.Text = "Tên đơn vị (đóng BH):";
            // 
            // tkTK3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(853, 449);
            this.Controls.Add(this.ultraPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tkTK3";
            this.Size = new System.Drawing.Size(1135, 570);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbLoaiHinhKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiQuyetDinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoQuyetDinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChiDKKD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoSoKemTheo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPTDH)).EndInit();
            this.ResumeLayout(false);

        }

#endregion

        /// <summary>
        /// Designer controls. The labels only caption the editors, while the editors below them are
        /// the ones that LoadInfo, ValidateData and SaveData read and write.
        /// </summary>
        private UltraLabel label24;
        private UltraLabel label1;
        private UltraLabel lbll;
        private UltraLabel label23;
        private UltraLabel label22;
        private UltraLabel lblm;
        private UltraLabel label4;
        private UltraLabel label3;
        private UltraLabel label15;
        private UltraLabel label16;
        private UltraLabel label17;
        private UltraLabel label12;
        private UltraLabel label11;
        private UltraLabel label8;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiDung;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHoSoKemTheo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiQuyetDinh;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbPTDH;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoQuyetDinh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChiDKKD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbLoaiHinhKT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoThue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenDonVi;
    }
}
