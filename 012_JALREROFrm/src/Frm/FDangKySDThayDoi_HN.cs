using JALRERO.Core.Domain;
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

        protected readonly ValidateHighlight ValidateHighlight;
        private ErrorProvider errorProvider1 = new System.Windows.Forms.ErrorProvider();

        public bool ValidData { get; private set; }

        private dangky_dichvu _model = null;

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
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight(this, null);
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, enable: true);
            if (!GetCurrentUser().da_dang_ky)
            {
                btnSave.Enabled = false;
            }
            if (ValidateHighlight != null)
            {
                ValidateHighlight.IsValidated();
            }
            LoadData();
        }

        protected void LoadData()
        {
            ModelLoader loader = new ModelLoader();
            loader.Owner = this;
            loader.WaitingForm = new FLoading1();
            loader.DangKyDichVu = null;
            Thread thread = new Thread(loader.Load);
            thread.Start();
            loader.WaitingForm.ShowDialog(this);
            thread.Join();

            txtMaCoQuanJALRERO.Text = "";
            cboCoQuanJALRERO.DataSource = CQBHXHCL.LayDmCQBHXH();
            cboCoQuanJALRERO.DisplayMember = "ten";
            cboCoQuanJALRERO.ValueMember = "ID";

            var property = new PropertyDefault<dmTinhThanh>();
            cboTinhThanh.DataSource = TinhThanhCL.LayDmTinhThanh();
            cboTinhThanh.DisplayMember = property.NameProperty(o => o.ten);
            cboTinhThanh.ValueMember = property.NameProperty(o => o.ID);
            if (TinhThanhCL.LayDmTinhThanh().Count() > 0)
            {
                cboTinhThanh.SelectedIndex = 0;
            }

            cboTinhThanhMoi.DataSource = TinhThanhCL.LayDmTinhThanh();
            cboTinhThanhMoi.DisplayMember = property.NameProperty(o => o.ten);
            cboTinhThanhMoi.ValueMember = property.NameProperty(o => o.ID);
            if (TinhThanhCL.LayDmTinhThanh().Count() > 0)
            {
                cboTinhThanhMoi.SelectedIndex = 0;
            }

            txtMaCoQuanJALRERO.Text = GetCurrentUser().ma_co_quan;

            if (_model != null)
            {
                txtTenDonVi.Text = _model.ten_don_vi;
                cboCoQuanJALRERO.Value = _model.ma_co_quan_jalrero;
                txtDiaChi.Text = _model.dia_chi;
                txtNguoiLienHe.Text = _model.nguoi_lien_he;
                txtDienThoai.Text = _model.dien_thoai;
                dtpNgayHieuLuc.Value = _model.ngay_hl_ct_so;
                dtpNgayRaQD.Value = _model.ngay_ra_ct_so;
                txtNguoiKy.Text = _model.ho_ten_ct;
                txtSoSerial.Value = _model.so_serial_ct.Trim();
                dtpNgayCapNhat.Value = _model.ngay_hoan_thanh;
                txtMaDonVi.Text = _model.ma_don_vi;
                if (GetCurrentUser().da_dang_ky)
                {
                    dtpNgayHetHieuLuc.Value = _model.ngay_hhl_ct_so;
                    txtTenCoQuanCap.Text = _model.cq_cap_ct;
                    txtEmail.Text = _model.thu_dien_tu;
                    cboTinhThanh.Value = _model.ma_tinh;
                }
            }
            else
            {
                cboCoQuanJALRERO.Value = GetCurrentUser().ma_co_quan_jalrero;
                txtTenDonVi.Text = GetCurrentUser().ten_don_vi;
                txtMaDonVi.Text = GetCurrentUser().ma_don_vi;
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
                certUtil.GetCert(ref pSerial, "");
                if (certUtil.Cert != null)
                {
                    this.dtpNgayHieuLucMoi.Value = certUtil.ValidFrom;
                    this.dtpNgayHetHieuLucMoi.Value = certUtil.ValidTo;
                    this.txtSoSerialMoi.Text = certUtil.Serial;
                    this.txtCoQuanCapMoi.Text = certUtil.IssBy;
                    this.txtNguoiKyMoi.Text = certUtil.UserName;
                    this.txtMaSoThue.Text = GetCurrentUser().tax ?? "";
                    this.txtSoDinhDanh.Text = (GetCurrentUser().so_dinh_danh ?? "").Trim();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
