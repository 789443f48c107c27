/*
 * Fills and saves the general-information form for the unit held in Unit. LoadAllForm applies the
 * validator, binds the fiscal-year, business-type and province combos, and then copies Unit's
 * fields into the editors through GetDonviByID. The combos are bound first so that the values
 * GetDonviByID assigns can match bound items. btnLuu_Click runs ValidateValue and, only if it
 * passes, Them_Sua_ThongTin. That method sends an OrganizationBase built from six fields to
 * Client.CheckMaCQBHXH and writes them back into Unit only when the check returns true. Each load
 * step catches its own exception and shows it in a message box instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataObject;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Core.Domain;
using JALRERO.Enum;
using JALRERO.Services.CacheLayer;
using JALRERO.Frm.ModuleHeThong;

namespace JALRERO.Frm.Frm
{
    public partial class ThongTinChung : UcBaseThongTin
	{
        /// <summary>
        /// Highlight validator. The load steps skip Validate_Load when it is null, but
        /// ValidateValue calls it directly, so saving requires it to be set.
        /// </summary>
        private readonly ValidateHighlight _validate;
        private ErrorProvider errorProvider;
        private IContainer components;
        private UltraTextEditor txtDiaChi;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtTenDonVi;
        private UltraTextEditor txtSoGiayPhep;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtFax;
        private UltraTextEditor txtNguoiLienHe;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraTextEditor txtMaDonVi;
        private UltraLabel ultraLabel5;
        private UltraTextEditor txtEmail;
        private UltraTextEditor txtDienThoai;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel17;
        private UltraTextEditor txtNganHang;
        private UltraLabel ultraLabel18;
        private UltraTextEditor txtSoTaiKhoan;
        private UltraLabel ultraLabel19;
        private UltraTextEditor txtNgayThamGiaJALRERO;
        private UltraLabel ultraLabel20;
        private UltraTextEditor txtMaSoThue;
        private UltraComboEditor cbbCQBHXH;
        private UltraComboEditor cbbLoaiHinhKD;
        private UltraComboEditor cbbTinhTP;
        private UltraComboEditor cbbNamTaiChinh;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraLabel ultraLabel21;
        private UltraTextEditor txtMaCoQuanBH;
        private UltraLabel ultraLabel22;
        private UltraComboEditor ultraComboEditor1;
        private UltraButton ultraButton1;
        private UltraMaskedEdit mskMaCapDonVi;
        private UltraMaskedEdit mskMaQuanHuyen;
        private UltraLabel ultraLabel23;

        public object SelectMaDv { get; private set; }
        /// <summary>
        /// Result of the last ValidateValue call; the private setter means only this class updates
        /// it.
        /// </summary>
        public bool ValidData { get; private set; }

        /// <summary>
        /// Order matters: the three combo loaders run before GetDonviByID so its assignments find
        /// bound items. GetDonviByID calls Validate_Load again, so with a validator present it runs
        /// twice per load.
        /// </summary>
        public void LoadAllForm()
        {
            try
            {
                if (_validate != null)
                {
                    //gan validate
                    Validate_Load(_validate);
                }
                Load_cbbNamTaiChinh();
                Load_cbbLoaiHinhKD();
                Load_cbbThanhPho();
                GetDonviByID();
            }

            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }


        public void Load_cbbThanhPho()
        {
            try
            {
                // The province list is bound before either handler is attached, so binding it does
                // not reach cbbTinhTP_ValueChanged.
                BindingHelper.BindCombo_NoEvent_NotAll(cbbTinhTP, TinhThanhCL.LayDmTinhThanh());
                cbbTinhTP.ValueMember = "MaTinh";
                cbbTinhTP.DisplayMember = "HienThiTinh";

                // Handlers are added on every call, so calling Load_cbbThanhPho more than once
                // subscribes them again and each change then runs the handler once per
                // subscription.
                cbbCQBHXH.ValueChanged += cbbCQBHXH_ValueChanged;
                cbbTinhTP.ValueChanged += cbbTinhTP_ValueChanged;

                // A province is preselected only for a unit with a non-empty ID and a stored
                // TinhID; otherwise the combo stays unselected.
                if (!string.IsNullOrEmpty(Unit.ID))
                {
                    if (!string.IsNullOrEmpty(Unit.TinhID))
                    {
                        cbbTinhTP.Value = Unit.TinhID;
                    }
                }

                // The agency combo is bound after its handler is attached. GetDonviByID later
                // assigns its Value, and that change fills txtMaCoQuanBH through
                // cbbCQBHXH_ValueChanged.
                BindingHelper.BindCombo_NoEvent_NotAll(cbbCQBHXH, CQBHXHCL.LayDmCQBHXH());
                cbbCQBHXH.ValueMember = "GiaTri";
                cbbCQBHXH.DisplayMember = "HienThi";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Mirrors the chosen agency into txtMaCoQuanBH. A null or empty selection returns early
        /// and leaves the text box unchanged.
        /// </summary>
        private void cbbCQBHXH_ValueChanged(object sender, System.EventArgs e)
        {
            if (cbbCQBHXH.Value == null || string.IsNullOrEmpty(cbbCQBHXH.Value.ToString()))
            {
                return;
            }
            // For LoaiQuanLy LOAI_A or LOAI_B, the box shows the MaCQBHXH of the agency found by
            // the selected key, and a failed lookup keeps the old text. For any other type the raw
            // combo value is shown, so a selected value "X" puts "X" in the box.
            if (Unit.LoaiQuanLy == "LOAI_A" || Unit.LoaiQuanLy == "LOAI_B")
            {
                var ActiveCQBHXH = (dmCQBHXH)CQBHXHCL.LayCQBHXHTheoMa(cbbCQBHXH.Value.ToString());
                if (ActiveCQBHXH != null)
                {
                    txtMaCoQuanBH.Text = ActiveCQBHXH.MaCQBHXH;
                }
            }
            else
            {
                txtMaCoQuanBH.Text = (string)cbbCQBHXH.Value;
            }
        }

        private void cbbTinhTP_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Copies Unit into the editors. Only a null ID stops here, after the validator reset,
        /// whereas Load_cbbThanhPho tests the ID with IsNullOrEmpty.
        /// </summary>
        public void GetDonviByID()
        {
            try
            {
                if (_validate != null)
                {
                    Validate_Load(_validate);
                }
                if (Unit.ID == null)
                {
                    return;
                }
                txtDienThoai.Text = Unit.DienThoai;
                txtEmail.Text = Unit.Email;
                if (!string.IsNullOrEmpty(Unit.NamTaiChinh))
                {
                    // NamTaiChinh is stored as text and parsed to match the combo's values, so "5"
                    // becomes 5. Non-numeric text throws; the exception is caught below and the
                    // fields after this one are not filled.
                    cbbNamTaiChinh.Value = int.Parse(Unit.NamTaiChinh);
                }
                txtMaDonVi.Text = Unit.MaDonVi;
                txtMaSoThue.Text = Unit.MaSoThue;
                // The masked editors get trimmed text, with null treated as empty, so stored
                // padding is not copied into the mask.
                mskMaCapDonVi.Text = (Unit.MaCapDonVi ?? string.Empty).Trim();
                txtNgayThamGiaJALRERO.Text = Unit.NgayThamGiaJALRERO;
                mskMaQuanHuyen.Text = (Unit.MaQuanHuyen ?? string.Empty).Trim();
                txtNguoiLienHe.Text = Unit.NguoiLienHe;
                txtSoTaiKhoan.Text = Unit.SoTaiKhoan;
                txtNganHang.Text = Unit.NganHang;
                txtFax.Text = Unit.Fax;
                txtSoGiayPhep.Text = Unit.SoGiayPhep;
                txtTenDonVi.Text = Unit.TenDonVi;
                txtDiaChi.Text = Unit.DiaChi;
                if (!string.IsNullOrEmpty(Unit.LoaiDonViID))
                {
                    cbbLoaiHinhKD.Value = Unit.LoaiDonViID;
                }
                // Assigned without an empty check, unlike the business-type combo above. When the
                // value changes, cbbCQBHXH_ValueChanged runs.
                cbbCQBHXH.Value = Unit.CoQuanBHXHID;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        public void Load_cbbNamTaiChinh()
        {
            try
            {
                // The items come from the NamTaiChinh enum through EnumHelper, keyed by GiaTri and
                // shown by HienThi.
                BindingHelper.BindCombo_NoEvent_NotAll(cbbNamTaiChinh, EnumHelper.GetEnumListModels<NamTaiChinh>().ToList());
                cbbNamTaiChinh.ValueMember = "GiaTri";
                cbbNamTaiChinh.DisplayMember = "HienThi";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        public void Load_cbbLoaiHinhKD()
        {
            try
            {
                BindingHelper.BindCombo_NoEvent_NotAll(cbbLoaiHinhKD, KhoiDonViCL.LayDmKhoiDonVi());
                cbbLoaiHinhKD.ValueMember = "GiaTri";
                cbbLoaiHinhKD.DisplayMember = "HienThi";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Returns false for a null Unit or when Client.CheckMaCQBHXH rejects the candidate. Only
        /// on true are the six edited fields copied into Unit. Each .Value.ToString() needs a
        /// non-null editor value; btnLuu_Click runs ValidateValue first, and it requires these
        /// fields to be non-empty.
        /// </summary>
        public bool Them_Sua_ThongTin()
        {
            bool result;
            if (Unit == null)
            {
                return false;
            }
            var organization = new OrganizationBase();
            organization.MaCapDonVi = mskMaCapDonVi.Value.ToString().Trim();
            organization.MaQuanHuyen = mskMaQuanHuyen.Value.ToString().Trim();
            organization.TenDonVi = txtTenDonVi.Value.ToString();
            organization.MaDonVi = txtMaDonVi.Value.ToString();
            organization.NgayThamGiaJALRERO = txtNgayThamGiaJALRERO.Value.ToString();
            organization.DiaChi = txtDiaChi.Value.ToString();
            // The check receives the candidate plus Unit's MaDonViQuanLy and ConnectID; Unit
            // itself is unchanged until it returns true.
            if (Client.CheckMaCQBHXH(organization, Unit.MaDonViQuanLy, Unit.ConnectID))
            {
                Unit.MaDonVi = txtMaDonVi.Value.ToString();
                Unit.NgayThamGiaJALRERO = txtNgayThamGiaJALRERO.Value.ToString();
                Unit.MaCapDonVi = mskMaCapDonVi.Value.ToString().Trim();
                Unit.MaQuanHuyen = mskMaQuanHuyen.Value.ToString().Trim();
                Unit.TenDonVi = txtTenDonVi.Value.ToString();
                Unit.DiaChi = txtDiaChi.Value.ToString();
                string message = JsonHelper.JsonSerializer<dmDonVi>(Unit);
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// CLoseForm(true) runs only when validation and the check both pass. A failed step leaves
        /// the form open with no message from this method, and exceptions go to the message box.
        /// </summary>
        public override void btnLuu_Click()
        {
            try
            {
                if (ValidateValue())
                {
                    if (Them_Sua_ThongTin())
                    {
                        CLoseForm(true);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Each entry pairs a control with its Name and the rule it must meet. NgayThamGiaJALRERO
        /// must be a non-empty integer and the other fields non-empty text. The result of
        /// _validate.Control is negated, so ValidData is true when Control returns false.
        /// </summary>
        public override bool ValidateValue()
        {
            var lstInfor = new Dictionary<KeyValuePair<Control, string>, InputType>
            {
                {
                    new KeyValuePair<Control, string>(txtMaDonVi, txtMaDonVi.Name),
                    InputType.InputType_Varchar_NOTEmpty
                },
                {
                    new KeyValuePair<Control, string>(txtTenDonVi, txtTenDonVi.Name),
                    InputType.InputType_Varchar_NOTEmpty
                },
                {
                    new KeyValuePair<Control, string>(txtNgayThamGiaJALRERO, txtNgayThamGiaJALRERO.Name),
                    InputType.InputType_Int_NOTEmpty
                },
                {
                    new KeyValuePair<Control, string>(mskMaQuanHuyen, mskMaQuanHuyen.Name),
                    InputType.InputType_Varchar_NOTEmpty
                },
                {
                    new KeyValuePair<Control, string>(mskMaCapDonVi, mskMaCapDonVi.Name),
                    InputType.InputType_Varchar_NOTEmpty
                },
				{
                    new KeyValuePair<Control, string>(txtDiaChi, txtDiaChi.Name),
                    InputType.InputType_Varchar_NOTEmpty
                }
            };
            ValidData = !_validate.Control(lstInfor);
            return ValidData;
        }
    }
}
