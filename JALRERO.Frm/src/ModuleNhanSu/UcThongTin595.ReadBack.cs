/*
 * Reads the employee panel back into _nsLaoDongModel and checks the birth date against the
 * precision chosen in cboViTriLamViec (CCNS). It also holds the handlers for the cascades wired in
 * InitializeThongTinKhac. The bank list follows the bank province, and each household or contact
 * address box loads its next level and copies its value across when the other side is empty.
 * GetNsLaoDong and ValidateNgayThangNamSinh both write into the same model object, so a validation
 * call already changes NgaySinh and CCNS.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using FX.Core;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using JALRERO.Enum;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.DanhMuc;
#endregion

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcThongTin595 : UserControl
    {
        #region Methods
        /// <summary>
        /// Overwrites the fields of the shared _nsLaoDongModel and returns that same instance.
        /// Empty combos become "" for the address and bank codes, null for MaPhongBan and
        /// MavungLTT, and 0 for GioiTinh and CCNS.
        /// </summary>
        public nsLaoDong GetNsLaoDong()
        {
            _nsLaoDongModel.HoTen = HoTen;
            _nsLaoDongModel.NgaySinh = txtNgaySinh.Text;
            // Convert.ToInt32 throws FormatException when the chosen value's text is not a whole
            // number.
            _nsLaoDongModel.GioiTinh = cboGioiTinh.EditValue == null ? 0 : Convert.ToInt32(cboGioiTinh.EditValue.ToString());
            _nsLaoDongModel.CMND = txtCMND.Text;
            _nsLaoDongModel.QuocTich = cboQuocTich.EditValue == null ? String.Empty : cboQuocTich.EditValue.ToString();
            _nsLaoDongModel.DanToc = cboDanToc.EditValue == null ? String.Empty : cboDanToc.EditValue.ToString();
            _nsLaoDongModel.CCNS = cboViTriLamViec.EditValue == null ? 0 : Convert.ToInt32(cboViTriLamViec.EditValue.ToString());
            _nsLaoDongModel.NoiCapCMND = txtNoiCapCMND.Text;

            // These (string) casts need string values in the boxes; a value of any other type
            // throws InvalidCastException.
            if (cboTinhHKTT.EditValue != null)
            {
                _nsLaoDongModel.Matinh_HK = (string)cboTinhHKTT.EditValue;
            }
            else
            {
                _nsLaoDongModel.Matinh_HK = "";
            }

            if (cboHuyenHKTT.EditValue != null)
            {
                _nsLaoDongModel.Mahuyen_HK = (string)cboHuyenHKTT.EditValue;
            }
            else
            {
                _nsLaoDongModel.Mahuyen_HK = "";
            }

            if (cboXaHKTT.EditValue != null)
            {
                _nsLaoDongModel.Maxa_HK = (string)cboXaHKTT.EditValue;
            }
            else
            {
                _nsLaoDongModel.Maxa_HK = "";
            }

            if (cboTinhLienHe.EditValue != null)
            {
                _nsLaoDongModel.Matinh_NN = (string)cboTinhLienHe.EditValue;
            }
            else
            {
                _nsLaoDongModel.Matinh_NN = "";
            }

            if (cboHuyenLienHe.EditValue != null)
            {
                _nsLaoDongModel.Mahuyen_NN = (string)cboHuyenLienHe.EditValue;
            }
            else
            {
                _nsLaoDongModel.Mahuyen_NN = "";
            }

            if (cboXaNoiO.EditValue != null)
            {
                _nsLaoDongModel.Maxa_NN = (string)cboXaNoiO.EditValue;
            }
            else
            {
                _nsLaoDongModel.Maxa_NN = "";
            }

            _nsLaoDongModel.SoDienThoai = txtDienThoai.Text;
            // Unlike the address codes, an empty department or region stays null instead of
            // becoming "".
            _nsLaoDongModel.MaPhongBan = cboPhongBan.Value == null ? null : cboPhongBan.Value.ToString();
            _nsLaoDongModel.MavungLTT = cboVung.Value == null ? null : cboVung.Value.ToString();

            if (cboTinhKhaiSinh.EditValue != null)
            {
                _nsLaoDongModel.Matinh_KS = (string)cboTinhKhaiSinh.EditValue;
            }
            else
            {
                _nsLaoDongModel.Matinh_KS = "";
            }

            if (cboTinh.EditValue != null)
            {
                _nsLaoDongModel.MaTinhNganHang = (string)cboTinh.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaTinhNganHang = "";
            }

            if (cboNganHang.EditValue != null)
            {
                _nsLaoDongModel.MaNganHang = (string)cboNganHang.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaNganHang = "";
            }

            _nsLaoDongModel.SoTaiKhoan = txtTaiKhoan.Text;
            return _nsLaoDongModel;
        }

        /// <summary>
        /// Returns true when NgaySinh fits the form that CCNS asks for: 2 means a year, 1 means
        /// month/year, and 0 means day/month/year, with each year between 1900 and the current
        /// year. Any other CCNS value skips the checks and passes. Both values are written into the
        /// model before checking.
        /// </summary>
        public bool ValidateNgayThangNamSinh()
        {
            _nsLaoDongModel.CCNS = cboViTriLamViec.EditValue == null ? 0 : Convert.ToInt32(cboViTriLamViec.EditValue.ToString());
            _nsLaoDongModel.NgaySinh = txtNgaySinh.Text;
            bool isSuccess = true;
            int? CCNS = _nsLaoDongModel.CCNS;

            if (CCNS == 2)
            {
                int nam = 0;
                // Example: "1985" passes, while "1899", a future year or "85a" fail.
                if (!int.TryParse(_nsLaoDongModel.NgaySinh.Trim(), out nam))
                {
                    isSuccess = false;
                }
                else if (nam < 1900)
                {
                    isSuccess = false;
                }
                else if (nam > DateTime.Now.Year)
                {
                    isSuccess = false;
                }
            }
            else if (CCNS == 1)
            {
                // Example: "7/1990" splits into two parts and passes. "13/1990" fails on the
                // month, and "7-1990" gives only one part and fails.
                String[] s = _nsLaoDongModel.NgaySinh.Split('/');
                if (s.Length == 2)
                {
                    int thang = 0, nam = 0;
                    if (!int.TryParse(s[0], out thang))
                    {
                        isSuccess = false;
                    }
                    else if (thang < 1 || thang > 12)
                    {
                        isSuccess = false;
                    }

                    // The year is parsed and checked even after a failed month, so every problem
                    // lowers isSuccess. NgaySinh is rewritten from the parsed numbers whenever the
                    // year parses, even if the month or the year range failed.
                    if (!int.TryParse(s[1], out nam))
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        if (nam < 1900 || nam > DateTime.Now.Year)
                        {
                            isSuccess = false;
                        }
                        _nsLaoDongModel.NgaySinh = thang.ToString("NUMBER_FORMAT") + "DATE_SEPARATOR" + nam;
                    }
                }
                else
                {
                    isSuccess = false;
                }
            }
            else if (CCNS == 0)
            {
                String[] parts = _nsLaoDongModel.NgaySinh.Split('/');
                if (parts.Length == 3)
                {
                    int ngay = 0, thang = 0, nam = 0;
                    // The day is checked only against the range 1 to 31, and the month and year
                    // are still checked after a failed day.
                    if (!int.TryParse(parts[0], out ngay))
                    {
                        isSuccess = false;
                    }
                    else if (ngay < 1 || ngay > 31)
                    {
                        isSuccess = false;
                    }

                    if (!int.TryParse(parts[1], out thang))
                    {
                        isSuccess = false;
                    }
                    else if (thang < 1 || thang > 12)
                    {
                        isSuccess = false;
                    }

                    if (!int.TryParse(parts[2], out nam))
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        if (nam < 1900 || nam > DateTime.Now.Year)
                        {
                            isSuccess = false;
                        }
                        _nsLaoDongModel.NgaySinh = ngay.ToString("NUMBER_FORMAT") + "DATE_SEPARATOR" + thang.ToString("NUMBER_FORMAT") + "DATE_SEPARATOR" + nam;
                    }
                }
                else
                {
                    isSuccess = false;
                }
            }

            // The previous error mark is cleared on every call. A failure sets a new mark on
            // txtNgaySinh and also shows a message box.
            errorProvider.Clear();
            if (!isSuccess)
            {
                errorProvider.SetError(txtNgaySinh, "Ngày sinh không hợp lệ");
                ZMessageNotify.OkInformation(@"Ngày sinh không hợp lệ", "Thông báo");
            }
            return isSuccess;
        }
        #endregion

        #region Controls events
        private void cboTinh_EditValueChanged(object sender, EventArgs e)
        {
            // A null province leaves the bank list as it is; a chosen province replaces the list
            // with that province's banks.
            if (cboTinh.EditValue != null)
            {
                var ds = IoC.Resolve<IdmNganHangService> ().GetListByMaTinh(cboTinh.EditValue.ToString());
                UICombo.SetDataSource(cboNganHang, ds, "ma", "ten");
            }
        }
        #endregion

        private void cboTinhDiaChi_EditValueChanged(object sender, EventArgs e)
        {
            IdmHuyenService huyenService = IoC.Resolve<IdmHuyenService>();
            // On a household province change, the handler first fills the contact province if it
            // is empty, then clears the household district and commune and reloads districts.
            // Setting cboTinhLienHe.Value fires this handler again with the contact box as sender.
            // That call copies nothing back, because the household province is already set, and it
            // loads the contact districts.
            if (sender == cboTinhHKTT)
            {
                if (cboTinhLienHe.EditValue == null)
                {
                    cboTinhLienHe.Value = cboTinhHKTT.EditValue;
                }
                if (cboTinhHKTT.EditValue != null)
                {
                    // Clearing cboHuyenHKTT fires cboHuyenDiaChi_EditValueChanged, which loads no
                    // communes while the district is null.
                    cboHuyenHKTT.Value = null;
                    cboXaHKTT.Value = null;
                    cboXaHKTT.DataSource = null;
                    cboXaHKTT.ResetText();
                    UICombo.SetDataSource(cboHuyenHKTT, huyenService.GetListByMa(cboTinhHKTT.EditValue.ToString()), "ma", "ten");
                }
            }
            else if (sender == cboTinhLienHe)
            {
                // Mirrors the household branch for the contact boxes, copying the province into
                // the household box when that box is empty.
                if (cboTinhHKTT.EditValue == null)
                {
                    cboTinhHKTT.Value = cboTinhLienHe.EditValue;
                }
                if (cboTinhLienHe.EditValue != null)
                {
                    cboHuyenLienHe.Value = null;
                    cboXaNoiO.Value = null;
                    cboXaNoiO.DataSource = null;
                    cboXaNoiO.ResetText();
                    UICombo.SetDataSource(cboHuyenLienHe, huyenService.GetListByMa(cboTinhLienHe.EditValue.ToString()), "ma", "ten");
                }
            }
        }

        private void cboHuyenDiaChi_EditValueChanged(object sender, EventArgs e)
        {
            IdmXaService xaService = IoC.Resolve<IdmXaService>();
            // Follows the same pattern one level down. A chosen household district fills an empty
            // contact district, and communes load only when both the province and the district on
            // that side are set.
            if (sender == cboHuyenHKTT)
            {
                if (cboHuyenLienHe.EditValue == null)
                {
                    cboHuyenLienHe.Value = cboHuyenHKTT.EditValue;
                }
                if (cboTinhHKTT.EditValue != null && cboHuyenHKTT.EditValue != null)
                {
                    cboXaHKTT.Value = null;
                    UICombo.SetDataSource(cboXaHKTT, xaService.GetListByMa(cboTinhHKTT.EditValue.ToString(), cboHuyenHKTT.EditValue.ToString()), "ma", "ten");
                }
            }
            else if (sender == cboHuyenLienHe)
            {
                if (cboHuyenHKTT.EditValue == null)
                {
                    cboHuyenHKTT.Value = cboHuyenLienHe.EditValue;
                }
                if (cboTinhLienHe.EditValue != null && cboHuyenLienHe.EditValue != null)
                {
                    cboXaNoiO.Value = null;
                    UICombo.SetDataSource(cboXaNoiO, xaService.GetListByMa(cboTinhLienHe.EditValue.ToString(), cboHuyenLienHe.EditValue.ToString()), "ma", "ten");
                }
            }
        }
    }
}
