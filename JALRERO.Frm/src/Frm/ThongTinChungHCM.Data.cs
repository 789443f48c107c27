/*
 * Loads and saves the organization held in _currentOrganization. GetDonviByID fills the editors
 * and rebuilds the province, district and ward selection by splitting Address_OtherInfo on "-=-".
 * Them_Sua_ThongTin writes the address back joined with the same separator, so both methods rely
 * on the order street, ward, district, province. btnLuu_Click runs Validate and then
 * Them_Sua_ThongTin. That method calls DonviCL.CreateOrganization and, only on success, updates
 * _currentOrganization and passes it to DonviCL.UpdateOrganization.
 */
using JALRERO.Core;
using JALRERO.Core.ConfigHandle;
using JALRERO.Core.Domain;
using JALRERO.Core.SQLite;
using JALRERO.Data;
using JALRERO.Data.Validate;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Services.CacheLayer;
using CtrlControl.Common;
using DataObject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.Frm
{
    public partial class ThongTinChungHCM : ModuleHeThong.UcBaseThongTin
    {
        /// <summary>
        /// The province list is bound outside the try, so it is filled even for an organization
        /// without an Id and before cbbTinh.Value is set further down.
        /// </summary>
        public void GetDonviByID()
        {
            List<string> arr;
            string tinh = "", quan = "", tenxa = "", diaChi = "";
            dmTinhThanh objTinh = null;
            dmQuanHuyen objQuan = null;
            dmPhuongXa objPhuong = null;
            UICombo.SetDataSource(cbbTinh, TinhThanhCL.LayDmTinhThanh(), "", "");
            try
            {
                if (_validator != null)
                {
                    _validator.Clear();
                }
                // With a null Id nothing is shown: the method ends after clearing the validator,
                // with the provinces already bound.
                if (_currentOrganization.Id == null)
                {
                    return;
                }
                txtTenVietTat.Text = _currentOrganization.ShortName;
                txtMaSoThue.Text = _currentOrganization.TaxCode;
                if (!string.IsNullOrEmpty(_currentOrganization.FiscalYear))
                {
                    cbbNamTaiChinh.Value = int.Parse(_currentOrganization.FiscalYear);
                }
                txtNguoiDaiDien.Text = _currentOrganization.Representative;
                // Codes are shown upper-case, matching how Them_Sua_ThongTin stores them.
                txtMaDonVi.Text = _currentOrganization.OraganizationCode.ToUpper();
                txtSoDien.Text = _currentOrganization.Mobile_Tel;
                txtMaJALRERO.Text = _currentOrganization.MaJALRERO.ToUpper();
                txtFax.Text = _currentOrganization.Fax;
                txtGMail.Text = _currentOrganization.Email;
                txtMaJALREROGiaoDich.Text = _currentOrganization.MaJALREROGiaoDich;
                txtWebsite.Text = _currentOrganization.Website;
                txtSoTaiKhoan.Text = _currentOrganization.BankAccount;
                txtTenDonVi.Text = _currentOrganization.Name;
                txtMaDVQLSDLDot.Text = _currentOrganization.MaDVQLSDLDot;
                if (!string.IsNullOrEmpty(_currentOrganization.LoaiHinh))
                {
                    cbbLoaiHinhKD.Value = _currentOrganization.LoaiHinh;
                }
                cbbTrangThai.Value = _currentOrganization.Status;

                // An address without the separator is shown whole in txtDiaChi, and the three
                // address combos stay unselected.
                if (string.IsNullOrEmpty(_currentOrganization.Address_OtherInfo) || !_currentOrganization.Address_OtherInfo.Contains("-=-"))
                {
                    txtDiaChi.Text = _currentOrganization.Address_OtherInfo;
                    return;
                }
                // Empty pieces are dropped, so "a-=--=-b" gives two entries, not three. With fewer
                // than three pieces the method returns without filling txtDiaChi.
                arr = _currentOrganization.Address_OtherInfo.Split(new[] { "-=-" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (arr.Count < 3)
                {
                    return;
                }
                // If the last piece, trimmed and given the fixed suffix, contains a fixed marker,
                // it is dropped. If fewer than three pieces remain, the raw text is shown instead.
                if ((arr[arr.Count - 1].ToString().Trim() + "[TEXT_1]").Contains("[TEXT_2]"))
                {
                    arr.RemoveAt(arr.Count - 1);
                    if (arr.Count < 3)
                    {
                        txtDiaChi.Text = _currentOrganization.Address_OtherInfo;
                        return;
                    }
                }
                // The last three pieces are taken as province, district and ward, each trimmed and
                // given the same suffix. For example, "12 A-=-W-=-D-=-P" gives tinh "P", quan "D"
                // and tenxa "W", each with the suffix, and the street part "12 A".
                tinh = arr[arr.Count - 1].ToString().Trim() + "[TEXT_1]";
                quan = arr[arr.Count - 2].ToString().Trim() + "[TEXT_1]";
                tenxa = arr[arr.Count - 3].ToString().Trim() + "[TEXT_1]";
                diaChi = "";
                if (arr.Count > 3)
                {
                    // The pieces before the last three are rejoined with a fixed separator to form
                    // the street part; five pieces give two street pieces.
                    string[] arrDiaChi = new string[arr.Count - 3];
                    Array.Copy(arr.ToArray(), 0, arrDiaChi, 0, arr.Count - 3);
                    diaChi = string.Join("[TEXT_3]", arrDiaChi).ToString();
                }

                // For one fixed province and district pair with more than three pieces, the
                // district is replaced by a fixed value and the ward moves one piece earlier, to
                // arr[Count-4].
                if (tinh == "[TEXT_4]" && quan == "[TEXT_5]" && arr.Count > 3)
                {
                    quan = "[TEXT_6]";
                    tenxa = arr[arr.Count - 4].ToString().Trim();
                }
                // For this province value, exactly three pieces are reread without the suffix.
                // With more pieces, the province becomes a fixed value and the district and ward
                // shift one piece earlier.
                if (tinh == "[TEXT_7]")
                {
                    if (arr.Count == 3)
                    {
                        tinh = arr[arr.Count - 1].ToString().Trim();
                        quan = arr[arr.Count - 2].ToString().Trim();
                        tenxa = arr[arr.Count - 3].ToString().Trim();
                    }
                    else if (arr.Count > 3)
                    {
                        tinh = "[TEXT_8]";
                        quan = arr[arr.Count - 3].ToString().Trim();
                        tenxa = arr[arr.Count - 4].ToString().Trim();
                    }
                }
                // The same rule as the block above, applied to a second province value.
                if (tinh == "[TEXT_9]")
                {
                    if (arr.Count == 3)
                    {
                        tinh = arr[arr.Count - 1].ToString().Trim();
                        quan = arr[arr.Count - 2].ToString().Trim();
                        tenxa = arr[arr.Count - 3].ToString().Trim();
                    }
                    else if (arr.Count > 3)
                    {
                        tinh = "[TEXT_10]";
                        quan = arr[arr.Count - 3].ToString().Trim();
                        tenxa = arr[arr.Count - 4].ToString().Trim();
                    }
                }

                // The lookups chain: the district needs the province's Ma, and the ward needs both
                // Ma values. A missing province shows the raw address. A missing district or ward
                // returns with the earlier combos already set and txtDiaChi unchanged.
                objTinh = TinhThanhCL.LayTinhThanhTheoTen(tinh, true);
                if (objTinh == null)
                {
                    txtDiaChi.Text = _currentOrganization.Address_OtherInfo;
                    return;
                }
                cbbTinh.Value = objTinh.Id;
                objQuan = QuanHuyenCL.LayQuanHuyenTheoTen(objTinh.Ma, quan, true);
                if (objQuan == null)
                {
                    return;
                }
                cbbHuyen.Value = objQuan.Id;
                objPhuong = PhuongXaCL.LayPhuongXaTheoTen(objTinh.Ma, objQuan.Ma, tenxa, true);
                if (objPhuong == null)
                {
                    return;
                }
                cbbPhuongXa.Value = objPhuong.Id;
                // Only when all three levels match does txtDiaChi get just the street part.
                txtDiaChi.Text = diaChi;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }

        }
        /// <summary>
        /// The list is stored in Tag before FillCombo, which is given no list argument, and the
        /// selection is set only after the fill.
        /// </summary>
        public void Load_cbbNamTaiChinh()
        {
            try
            {
                cbbNamTaiChinh.Tag = Enum.EnumHelper.GetEnumListModels<NamTaiChinh>().ToList();
                UICombo.FillCombo(cbbNamTaiChinh, "");
                UICombo.SetSelectedValue(cbbNamTaiChinh, "");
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
                cbbLoaiHinhKD.Tag = KhoiDonViCL.LayDmKhoiDonVi();
                UICombo.FillCombo(cbbLoaiHinhKD, "");
                UICombo.SetSelectedValue(cbbLoaiHinhKD, "");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// Builds the address in the order GetDonviByID parses, using the combos' display text.
        /// Street "12 A", ward "W", district "D" and province "P" give "12 A-=-W-=-D-=-P". Returns
        /// false for a null _currentOrganization or when CreateOrganization fails.
        /// </summary>
        public bool Them_Sua_ThongTin()
        {
            bool ok = false;
            if (_currentOrganization == null)
            {
                return ok;
            }
            string otherInfo = txtDiaChi.Value.ToString() + "-=-" + cbbPhuongXa.Text + "-=-" + cbbHuyen.Text + "-=-" + cbbTinh.Text;
            OrganizationBase organization_base = new OrganizationBase();
            // The new record's Id is the upper-cased unit code, while the existing ParentId and Id
            // are passed separately to CreateOrganization.
            organization_base.Id = txtMaDonVi.Value.ToString().ToUpper();
            organization_base.MaJALRERO = txtMaJALRERO.Value.ToString().ToUpper();
            organization_base.Name = txtTenDonVi.Value.ToString();
            organization_base.Address_OtherInfo = otherInfo;
            organization_base.Mobile_Tel = txtSoDien.Value.ToString();
            organization_base.MaDVQLSDLDot = txtMaDVQLSDLDot.Value.ToString();
            if (DonviCL.CreateOrganization(organization_base, _currentOrganization.ParentId, _currentOrganization.Id))
            {
                _currentOrganization.Address_OtherInfo = otherInfo;
                _currentOrganization.Mobile_Tel = txtSoDien.Value.ToString();
                _currentOrganization.OraganizationCode = txtMaDonVi.Value.ToString().ToUpper();
                _currentOrganization.MaJALRERO = txtMaJALRERO.Value.ToString().ToUpper();
                _currentOrganization.Name = txtTenDonVi.Value.ToString();
                _currentOrganization.MaDVQLSDLDot = txtMaDVQLSDLDot.Value.ToString();
                // Address_Province is taken from cbbHuyen.Value, which Validate has already
                // required to be non-empty, so ToString has a value to convert.
                _currentOrganization.Address_Province = cbbHuyen.Value.ToString();
                DonviCL.UpdateOrganization(_currentOrganization);
                ok = true;
            }
            return ok;
        }
        /// <summary>
        /// A successful save only sets ValidData here; this method does not close anything.
        /// </summary>
        public override void btnLuu_Click()
        {
            try
            {
                if (Validate())
                {
                    if (Them_Sua_ThongTin())
                    {
                        ValidData = true;

                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// Each control is paired with its current text, or a combo's value as a string, and a
        /// rule. txtSoDien must pass PhoneNumber and every other entry must be non-empty. ValidData
        /// is the negation of _validator.Control's result.
        /// </summary>
        public bool Validate()
        {
            Dictionary<KeyValuePair<Control, string>, InputType> listValid = new Dictionary<KeyValuePair<Control, string>, InputType>()
            {
                {new KeyValuePair<Control, string>(txtDiaChi, txtDiaChi.Text), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(txtTenDonVi, txtTenDonVi.Text), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(txtSoDien, txtSoDien.Text), InputType.PhoneNumber},
                {new KeyValuePair<Control, string>(txtMaJALRERO, txtMaJALRERO.Text), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(txtMaDonVi, txtMaDonVi.Text), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(txtMaDVQLSDLDot, txtMaDVQLSDLDot.Text), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(cbbTinh, Convert.ToString(cbbTinh.Value)), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(cbbHuyen, Convert.ToString(cbbHuyen.Value)), InputType.NotEmpty},
                {new KeyValuePair<Control, string>(cbbPhuongXa, Convert.ToString(cbbPhuongXa.Value)), InputType.NotEmpty},
            };
            ValidData = !_validator.Control(listValid);
            return ValidData;
        }
    }
}
