/*
 * Shows a worker's personal details from an NsLaoDongModel in a WinForms user control and checks
 * them before saving. The constructor resolves the department service, builds the controls, and
 * fills every lookup combo from services or enum dropdowns. It then copies model fields into the
 * controls, first writing default values into some empty fields of the model itself. ValidateData
 * flags every empty required control, then checks the phone format, and shows one message box for
 * whichever check fails first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Model;
using JALRERO.Core595.DanhMuc;
namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcThongTin595 : UserControl
    {
        #region Khai bao
        /// <summary>
        /// The constructor's model; BindData writes defaults into this same instance. Assigning a
        /// new model later does not rebind the controls.
        /// </summary>
        public NsLaoDongModel _nsLaoDongModel { get; set; }
        InsPhongBan595Service _insPhongBan595Service;
        private ErrorProvider errorProvider;
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraComboEditor cboViTriLamViec;
        private UltraLabel ultraLabel2;
        private UltraComboEditor cboVung;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraTextEditor txtTen;
        private UltraComboEditor cboChucDanh;
        private UltraLabel ultraLabel5;
        private UltraComboEditor cboCapBac;
        private UltraComboEditor cboTinhLienHe;
        private UltraComboEditor cboHuyenLienHe;
        private UltraTextEditor txtNoiCapCMND;
        private UltraComboEditor cboSoJALRERO;
        private UltraComboEditor cboDanToc;
        private UltraTextEditor txtDiaChi;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel8;
        private UltraTextEditor txtHo;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel10;
        private UltraComboEditor cboGioiTinh;
        private UltraComboEditor cboQuocTich;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraComboEditor cboToQuan;
        private UltraComboEditor cboEmail;
        private UltraLabel ultraLabel13;
        private UltraTextEditor txtCMND;
        private UltraComboEditor cboPhongBan;
        private UltraLabel ultraLabel14;
        private UltraTextEditor txtDienThoai;
        private UltraComboEditor cboTinhKhaiSinh;
        private UltraLabel ultraLabel15;
        private UltraComboEditor cboMaViTri;
        private UltraLabel ultraLabel16;
        private UltraTextEditor txtNgayCapCMND;
        private UltraTextEditor txtGhiChu;
        private UltraLabel ultraLabel17;
        private UltraComboEditor cboHinhThucNhan;
        private UltraLabel ultraLabel18;
        #endregion
        #region Constructor
        public UcThongTin595(NsLaoDongModel nsLaoDongModel)
        {
            // Resolved first because LoadComboBoxData calls it to fetch the department list.
            _insPhongBan595Service = FX.Core.IoC.Resolve<InsPhongBan595Service>();
            errorProvider = new ErrorProvider();
            InitializeComponent();
            InitializeThongTinKhac();
            // Must be set before BindData, which reads it. A null model throws inside BindData's
            // try, so the user sees a message box rather than the constructor failing.
            _nsLaoDongModel = nsLaoDongModel;
            if (errorProvider != null) errorProvider.Clear();
            // Blinking is off while the controls are filled and set back to 5 once binding ends.
            errorProvider.BlinkRate = 0;
            // Combos are filled before BindData so the values it assigns can match loaded items.
            LoadComboBoxData();
            BindData();
            BindThongTinKhac();
            errorProvider.BlinkRate = 5;
        }
        #endregion
        #region Phương thức
        private void LoadComboBoxData()
        {
            try
            {
                cboGioiTinh.ValueList = UIValueList.GetValueListEnum<GioiTinh>();
                // Only departments for the session's MaJALRERO are listed.
                List<nsPhongBan595> listPhongBan = _insPhongBan595Service.LayDanhSachPhongBan(JALRERO.Frm.SessionObject.ConfigObject.MaJALRERO);

                // Province lists use "ma" as value and "ten" as display. The province service is
                // resolved and queried once for each of the three combos, so each gets its own
                // list.
                UICombo.SetDataSource(cboTinhKhaiSinh, FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboPhongBan, listPhongBan, "ID", "ten");
                UICombo.SetDataSource(cboTinhLienHe, FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboVung, FX.Core.IoC.Resolve<IdmVungLTTService>().GetAll(), "ma", "ten");
                // Enum-backed dropdowns use "id" rather than "ma" as the value member.
                UICombo.SetDataSource(cboViTriLamViec, FX.Core.Common.EnumDropDown.ViTriLamViec._DropDown().ToList(), "id", "ten");
                UICombo.SetDataSource(cboToQuan, FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboChucDanh, FX.Core.Common.EnumDropDown.ChucVu._DropDown().ToList(), "id", "ten");
                UICombo.SetDataSource(cboQuocTich, FX.Core.IoC.Resolve<IdmQuocGiaService>().GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboHinhThucNhan, FX.Core.IoC.Resolve<IdmHinhThucNhanService>().GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboDanToc, FX.Core.IoC.Resolve<IdmDanTocService>().GetAll(), "ma", "ten");
                // The session's department is only a starting value; BindData overwrites it with
                // the model's MaPhongBan.
                cboPhongBan.Value = JALRERO.Frm.SessionObject.ConfigObject.MaPhongBan;
            }
            catch (Exception ex)
            {
                // A failure skips the remaining combos, so they stay empty. The error is shown and
                // the constructor carries on.
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        
        private void BindData()
        {
            try
            { 
                // Missing values get defaults on the model itself: CCNS 0, GioiTinh 1, DanToc "1"
                // and a fixed QuocTich code. For example, a blank model ends with CCNS = 0, so
                // cboViTriLamViec selects the item whose id is 0, if one exists.
                if (_nsLaoDongModel.CCNS == null)
                {
                    _nsLaoDongModel.CCNS = 0;
                }
                if (_nsLaoDongModel.GioiTinh == null)
                {
                    _nsLaoDongModel.GioiTinh = 1;
                }
                if (string.IsNullOrEmpty(_nsLaoDongModel.DanToc))
                {
                    _nsLaoDongModel.DanToc = "1";
                }
                if (string.IsNullOrEmpty(_nsLaoDongModel.QuocTich))
                {
                    _nsLaoDongModel.QuocTich = "MA_QUOC_TICH";
                }
                // Turns a null ChucVu into an empty string. The value is empty either way, so it
                // changes only null.
                if (string.IsNullOrEmpty(_nsLaoDongModel.ChucVu))
                {
                    _nsLaoDongModel.ChucVu = string.Empty;
                }
                cboGioiTinh.Value = _nsLaoDongModel.GioiTinh;
                txtHo.Text = TachHo(_nsLaoDongModel.HoTen);
                txtTen.Text = TachTen(_nsLaoDongModel.HoTen);
                                txtCMND.Text = _nsLaoDongModel.CMND;
                cboPhongBan.Value = _nsLaoDongModel.MaPhongBan;
                cboDanToc.Value = _nsLaoDongModel.DanToc;
                                txtDienThoai.Value = _nsLaoDongModel.SoDienThoai;
                // CCNS drives the work-position combo, which is keyed by the enum "id".
                cboViTriLamViec.Value = _nsLaoDongModel.CCNS;
                cboVung.Value = _nsLaoDongModel.MavungLTT;
                txtNoiCapCMND.Value = _nsLaoDongModel.NoiCapCMND;
                txtNgayCapCMND.Text = _nsLaoDongModel.NgayCapCMND;
                cboChucDanh.Value = _nsLaoDongModel.ChucVu;
                cboQuocTich.Value = _nsLaoDongModel.QuocTich;
                cboSoJALRERO.Value = _nsLaoDongModel.MasoJALRERO;
                                                cboHinhThucNhan.Value = _nsLaoDongModel.HinhThucNhan;
                cboTinhLienHe.Value = _nsLaoDongModel.Matinh_NN;
                cboHuyenLienHe.Value = _nsLaoDongModel.Mahuyen_NN;
                txtDiaChi.Text = _nsLaoDongModel.Diachi_NN;
                cboTinhKhaiSinh.Value = _nsLaoDongModel.Matinh_KS;
                txtGhiChu.Text = _nsLaoDongModel.Ghichu;
            }
            catch (Exception ex)
            {
                // An exception leaves the later controls unbound, and the error is shown in a
                // message box.
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        /// <summary>
        /// Kiểm tra dữ liệu có hợp lệ 
        /// </summary>
        public bool ValidateData()
        {
            bool validateResult = false;
            // Removes marks left by an earlier call so only current problems show.
            errorProvider.Clear();
            // The non-short-circuit & runs every CheckControl, so each empty field gets its own
            // error mark. For example, with txtHo and cboVung both empty, both are marked and the
            // result is false. With && only txtHo would be marked.
            validateResult = CheckControl(txtHo)
                & CheckControl(txtTen)
                &
                CheckControl(cboViTriLamViec)
                & CheckControl(cboGioiTinh)
                & CheckControl(cboDanToc)
                & CheckControl(cboQuocTich)
                & CheckControl(cboPhongBan)
                & CheckControl(cboVung)
                & CheckControl(cboChucDanh)
                & CheckControl(txtDienThoai)
                ;
            if (!validateResult)
            {
                ZMessageNotify.OkInformation("Vui lòng nhập đầy đủ thông tin bắt buộc!", "Thông báo");
                return validateResult;
            }
            // The phone format is checked only after all required fields pass, so an empty phone
            // number never reaches IsPhoneNumber.
            if (!IsPhoneNumber(txtDienThoai.Text))
            {
                errorProvider.SetError(txtDienThoai, "Số điện thoại không hợp lệ!");
                ZMessageNotify.OkInformation("Số điện thoại không hợp lệ!", "Thông báo");
                return false;
            }
            return validateResult;
        }

        #endregion

        /// <summary>
        /// A combo passes only when SelectedItem is non-null, so a Value that matches no loaded
        /// item fails. A text editor passes when Text is non-empty, so whitespace counts as filled.
        /// Any other control type always passes.
        /// </summary>
        private bool CheckControl(Control control)
        {
           if (control is UltraComboEditor)
            {
                if (((UltraComboEditor)control).SelectedItem == null)
                {
                    errorProvider.SetError(control, "Vui lòng nhập dữ liệu cho trường");
                    return false;
                }
            }
            else if (control is UltraTextEditor)
            {
                if (string.IsNullOrEmpty(control.Text))
                {
                    errorProvider.SetError(control, "Vui lòng nhập dữ liệu cho trường");
                    return false;
                }
            }
            return true;
        }
    }
}
