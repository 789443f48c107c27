/*
 * Shows a unit's current service registration next to fields for a new certificate, and supplies
 * the helpers that Save uses. The constructor builds the controls, attaches ValidateHighlight,
 * orders tab stops and then calls LoadData. LoadData runs a DangKyDichVuLoader on a worker thread
 * while a modal waiting form is open. It then binds the agency and province lists and copies
 * _model into the read-only "current" fields, or blanks them and disables saving when _model is
 * still null. LoadCertificate fills the "Moi" fields from a certificate the user picks, and
 * GetFilePath gives Save a dated output path.
 */
using System.Collections.Generic;
using FX.Core;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using JALRERO.Frm.Frm;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.Frm
{
    public sealed partial class FDangKySDThayDoi_HN : Form
    {
        #region Declaration

        /// <summary>
        /// Built in the constructor with this form; ValidateData uses it to check and mark the
        /// required controls.
        /// </summary>
        protected readonly ValidateHighlight ValidateHighlight;
        private ErrorProvider errorProvider1 = new System.Windows.Forms.ErrorProvider();

        /// <summary>
        /// Written only by OnSaveClick; true means the last check passed.
        /// </summary>
        public bool ValidData { get; private set; }

        /// <summary>
        /// The registration being changed. While it is null, Save returns at once, LoadData
        /// disables btnSave and LoadCertificate leaves the id number empty.
        /// </summary>
        private dangky_dichvu _model = null;

        /// <summary>
        /// Controls without the "Moi" suffix display the current registration filled by LoadData;
        /// those with it hold the new values that Save reads.
        /// </summary>
        private Panel panel1;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtMaCoQuanJALRERO;
        private UltraComboEditor cboCoQuanJALRERO;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraTextEditor txtTenDonVi;
        private UltraTextEditor txtMaDonVi;
        private UltraLabel ultraLabel5;
        private Panel panel2;
        private UltraLabel ultraLabel6;
        private UltraTextEditor txtDiaChi;
        private UltraLabel ultraLabel7;
        private UltraDateTimeEditor dtpNgayCapNhat;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraTextEditor txtNguoiLienHe;
        private UltraComboEditor cboTinhThanh;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel11;
        private UltraTextEditor txtDienThoai;
        private UltraDateTimeEditor dtpNgayHetHieuLuc;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraTextEditor txtEmail;
        private UltraDateTimeEditor dtpNgayHieuLuc;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraTextEditor txtTenCoQuanCap;
        private UltraDateTimeEditor dtpNgayRaQD;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        private UltraTextEditor txtSoSerial;
        private UltraTextEditor txtNguoiKy;
        private UltraLabel ultraLabel19;
        private Panel panel3;
        private UltraButton btnSave;
        private UltraLabel ultraLabel20;
        private UltraTextEditor txtNguoiKyMoi;
        private UltraLabel ultraLabel21;
        private UltraButton btnLayChungThu;
        private UltraComboEditor cboTinhThanhMoi;
        private UltraLabel ultraLabel22;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel24;
        private UltraDateTimeEditor dtpNgayCapNhatMoi;
        private UltraTextEditor txtCoQuanCapMoi;
        private UltraLabel ultraLabel25;
        private UltraLabel ultraLabel26;
        private UltraTextEditor txtDiaChiMoi;
        private UltraTextEditor txtSoSerialMoi;
        private UltraLabel ultraLabel27;
        private UltraLabel ultraLabel28;
        private UltraTextEditor txtDienThoaiMoi;
        private UltraLabel ultraLabel29;
        private UltraLabel ultraLabel30;
        private UltraDateTimeEditor dtpNgayHetHieuLucMoi;
        private UltraTextEditor txtSoDinhDanh;
        private UltraLabel ultraLabel31;
        private UltraLabel ultraLabel32;
        private UltraDateTimeEditor dtpNgayHieuLucMoi;
        private UltraTextEditor txtMaSoThue;
        private UltraLabel ultraLabel33;
        #endregion

        public FDangKySDThayDoi_HN()
        {
            // InitializeComponent must run first, because the validator, the tab ordering and
            // LoadData all work on the created controls.
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight(this, null);
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            LoadData();
        }

        protected void LoadData()
        {
            DangKyDichVuLoader loader = new DangKyDichVuLoader();
            loader.form = this;
            loader.waitingForm = new FLoading1();
            loader.dangkyDichvu = null;
            Thread thread = new Thread(loader.Load);
            // Starting the thread from Shown makes the loader run only once the waiting form is
            // visible. ShowDialog blocks until that form closes, and Join then waits for the
            // thread, so _model is read only after the loader finishes.
            loader.waitingForm.Shown += (s, e) => thread.Start();
            loader.waitingForm.ShowDialog(this);
            thread.Join();

            // This text is set again from the context further down, and the no-registration branch
            // clears it once more.
            txtMaCoQuanJALRERO.Text = "";
            // Bound by "ma", so it is selected through Value with _model.macoquanql or the
            // context's MaCQBHXH.
            cboCoQuanJALRERO.DataSource = CQBHXHCL.LayDmCQBHXH();
            cboCoQuanJALRERO.DisplayMember = "ten";
            cboCoQuanJALRERO.ValueMember = "ma";

            var property = new PropertyDefault<dmTinh>();
            List<dmTinh> tinhThanh = IoC.Resolve<IdmTinhService>().GetAll();
            cboTinhThanh.DataSource = tinhThanh;
            cboTinhThanh.DisplayMember = property.NameProperty(o => o.ten);
            cboTinhThanh.ValueMember = property.NameProperty(o => o.ID);
            // The first province is selected only when the list has entries, since SelectedIndex 0
            // is invalid on an empty list.
            if (tinhThanh.Count() > 0)
            {
                cboTinhThanh.SelectedIndex = 0;
            }

            // Both province combos are bound to the same list instance.
            cboTinhThanhMoi.DataSource = tinhThanh;
            cboTinhThanhMoi.DisplayMember = property.NameProperty(o => o.ten);
            cboTinhThanhMoi.ValueMember = property.NameProperty(o => o.ID);
            if (tinhThanh.Count() > 0)
            {
                cboTinhThanhMoi.SelectedIndex = 0;
            }

            txtMaCoQuanJALRERO.Text = CurrentContext.ThongTinChung.MaCQBHXH;

            if (_model != null)
            {
                txtTenDonVi.Text = _model.TenCongTy;
                cboCoQuanJALRERO.Value = _model.macoquanql;
                txtDiaChi.Text = _model.DiaChi;
                txtNguoiLienHe.Text = _model.NguoiGiaoDich;
                txtDienThoai.Text = _model.SoDienThoai;
                dtpNgayHieuLuc.Value = _model.ThoiHanTuNgay;
                dtpNgayRaQD.Value = _model.NgayDangKy;
                txtNguoiKy.Text = _model.TenChuTheCTS;
                // A null serial is shown as empty, and surrounding spaces are trimmed.
                txtSoSerial.Value = (_model.SoSerialCTS ?? "").Trim();
                dtpNgayCapNhat.Value = _model.NgayDangKy;
                txtMaDonVi.Text = _model.MaDonVi;
                // End date, issuer, email and province are shown only for an active registration;
                // otherwise those controls keep their state.
                if (_model.DangHoatDong)
                {
                    dtpNgayHetHieuLuc.Value = _model.ThoiHanDenNgay;
                    txtTenCoQuanCap.Text = _model.TenToChucCKS;
                    txtEmail.Text = _model.Email;
                    cboTinhThanh.Text = _model.TenTinhCapCMND;
                }
            }
            else
            {
                // The unit name, unit code and agency code set here are cleared a few lines below.
                // The net result is empty current fields, with only cboCoQuanJALRERO holding
                // MaCQBHXH and btnSave disabled.
                cboCoQuanJALRERO.Value = CurrentContext.ThongTinChung.MaCQBHXH;
                txtTenDonVi.Text = CurrentContext.ThongTinChung.TenDonVi;
                txtMaDonVi.Text = CurrentContext.ThongTinChung.MaDonVi;
                txtTenDonVi.Text = "";
                txtMaDonVi.Text = "";
                txtMaCoQuanJALRERO.Text = "";
                txtDiaChi.Text = "";
                txtNguoiLienHe.Text = "";
                txtDienThoai.Text = "";
                dtpNgayHieuLuc.Value = null;
                dtpNgayRaQD.Value = null;
                txtNguoiKy.Text = "";
                txtSoSerial.Value = "";
                dtpNgayCapNhat.Value = null;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Creates the folder when needed. Example: "a.xml" at 14:05:09 gives
        /// "&lt;StartupPath&gt;\ToKhai\&lt;yyyyMMdd&gt;\140509_a.xml". The folder date and the time
        /// prefix come from two separate clock readings.
        /// </summary>
        private string GetFilePath(string fileName)
        {
            DateTime now = DateTime.Now;
            string dateFolder = now.ToString("yyyyMMdd");
            string folder = Path.Combine(Application.StartupPath, "ToKhai", dateFolder);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            now = DateTime.Now;
            return string.Format("{0}\\{1}_{2}", folder, now.ToString("HHmmss"), fileName);
        }

        private void LoadCertificate()
        {
            try
            {
                string pSerial = string.Empty;

                System.CertUtil certUtil = new System.CertUtil();
                // Called with an empty serial, so GetCert does not look for a given serial. The
                // out string is ignored here, so a failure without an exception shows nothing.
                certUtil.GetCert(out pSerial, "");
                // Fields change only when a certificate was obtained; the new dates, serial,
                // issuer and holder come from it.
                if (certUtil.Cert != null)
                {
                    this.dtpNgayHieuLucMoi.Value = certUtil.TuNgay;
                    this.dtpNgayHetHieuLucMoi.Value = certUtil.DenNgay;
                    this.txtSoSerialMoi.Text = certUtil.SoSerialCTS;
                    this.txtCoQuanCapMoi.Text = certUtil.TenToChucCapCKS;
                    this.txtNguoiKyMoi.Text = certUtil.TenChuTheCTS;
                    this.txtMaSoThue.Text = CurrentContext.ThongTinChung.MaSoThue ?? "";
                    // The id number is the trimmed SoCMND of _model, or empty when no registration
                    // is loaded.
                    this.txtSoDinhDanh.Text = (_model != null ? _model.SoCMND ?? "" : "").Trim();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
