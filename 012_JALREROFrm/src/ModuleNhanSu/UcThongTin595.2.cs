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
        public nsLaoDong GetNsLaoDong()
        {
            _nsLaoDongModel.HoTen = txtHoTen.Text;
            _nsLaoDongModel.NgaySinh = txtNgaySinh.Text;
            _nsLaoDongModel.GioiTinh = cboGioiTinh.EditValue == null ? 0 : Convert.ToInt32(cboGioiTinh.EditValue.ToString());
            _nsLaoDongModel.SoCMND = txtSoCMND.Text;
            _nsLaoDongModel.MaQuocTich = cboQuocTich.EditValue == null ? String.Empty : cboQuocTich.EditValue.ToString();
            _nsLaoDongModel.MaDanToc = cboDanToc.EditValue == null ? String.Empty : cboDanToc.EditValue.ToString();
            _nsLaoDongModel.QueQuan = txtQueQuan.Text;
            _nsLaoDongModel.MaTonGiao = cboTonGiao.EditValue == null ? String.Empty : cboTonGiao.EditValue.ToString();
            _nsLaoDongModel.CCNS = cboCCNS.EditValue == null ? 0 : Convert.ToInt32(cboCCNS.EditValue.ToString());
            _nsLaoDongModel.NoiCapCCCD = cboNoiCapCCCD.EditValue == null ? String.Empty : cboNoiCapCCCD.EditValue.ToString();
            _nsLaoDongModel.MaNgheNghiep = cboNgheNghiep.EditValue == null ? String.Empty : cboNgheNghiep.EditValue.ToString();
            _nsLaoDongModel.MaNoiLamViec = cboNoiLamViec.EditValue == null ? String.Empty : cboNoiLamViec.EditValue.ToString().Trim();
            _nsLaoDongModel.TenNoiLamViec = _nsLaoDongModel.MaNoiLamViec;

            if (cboTinhHKTT.EditValue != null)
            {
                _nsLaoDongModel.MaTinhHKTT = (string)cboTinhHKTT.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaTinhHKTT = "";
            }

            if (cboHuyenHKTT.EditValue != null)
            {
                _nsLaoDongModel.MaHuyenHKTT = (string)cboHuyenHKTT.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaHuyenHKTT = "";
            }

            if (cboXaHKTT.EditValue != null)
            {
                _nsLaoDongModel.MaXaHKTT = (string)cboXaHKTT.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaXaHKTT = "";
            }

            if (cboTinhNoiO.EditValue != null)
            {
                _nsLaoDongModel.MaTinhNoiO = (string)cboTinhNoiO.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaTinhNoiO = "";
            }

            if (cboHuyenNoiO.EditValue != null)
            {
                _nsLaoDongModel.MaHuyenNoiO = (string)cboHuyenNoiO.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaHuyenNoiO = "";
            }

            if (cboXaNoiO.EditValue != null)
            {
                _nsLaoDongModel.MaXaNoiO = (string)cboXaNoiO.EditValue;
            }
            else
            {
                _nsLaoDongModel.MaXaNoiO = "";
            }

            _nsLaoDongModel.SoDienThoai = txtSoDienThoai.Text;
            _nsLaoDongModel.NgayCapNhat = Convert.ToString(DateTime.Now);

            if (cboNoiSinh.EditValue != null)
            {
                _nsLaoDongModel.NoiSinh = (string)cboNoiSinh.EditValue;
            }
            else
            {
                _nsLaoDongModel.NoiSinh = "";
            }

            if (cboTinh.EditValue != null)
            {
                _nsLaoDongModel.Ma_TinhNganHang = (string)cboTinh.EditValue;
            }
            else
            {
                _nsLaoDongModel.Ma_TinhNganHang = "";
            }

            if (cboNganHang.EditValue != null)
            {
                _nsLaoDongModel.Ma_NganHang = (string)cboNganHang.EditValue;
            }
            else
            {
                _nsLaoDongModel.Ma_NganHang = "";
            }

            _nsLaoDongModel.So_TK = txtTaiKhoan.Text;
            _nsLaoDongModel.Email = txtEmail.Text;
            return _nsLaoDongModel;
        }

        public bool ValidateNgayThangNamSinh()
        {
            _nsLaoDongModel.CCNS = cboCCNS.EditValue == null ? 0 : Convert.ToInt32(cboCCNS.EditValue.ToString());
            _nsLaoDongModel.NgaySinh = txtNgaySinh.Text;
            bool isSuccess = true;
            int? CCNS = _nsLaoDongModel.CCNS;

            if (CCNS == 2)
            {
                int nam = 0;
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

            errorProvider1.Clear();
            if (!isSuccess)
            {
                errorProvider1.SetError(txtNgaySinh, "Ngày sinh không hợp lệ");
                ZMessageNotify.OkInformation(@"Ngày sinh không hợp lệ", "Thông báo");
            }
            return isSuccess;
        }
        #endregion

        #region Controls events
        private void cboTinh_EditValueChanged(object sender, EventArgs e)
        {
            if (cboTinh.EditValue != null)
            {
                var ds = IoC.Resolve<IdmNganHangService> ().GetListByMaTinh(cboTinh.EditValue.ToString());
                UICombo.SetDataSource(cboNganHang, ds, "Ma", "Ten");
            }
        }
        #endregion

        private void cboTinhDiaChi_EditValueChanged(object sender, EventArgs e)
        {
            IdmHuyenService huyenService = IoC.Resolve<IdmHuyenService>();
            if (sender == cboTinhHKTT)
            {
                if (cboTinhNoiO.EditValue == null)
                {
                    cboTinhNoiO.Value = cboTinhHKTT.EditValue;
                }
                if (cboTinhHKTT.EditValue != null)
                {
                    cboHuyenHKTT.Value = null;
                    cboXaHKTT.Value = null;
                    cboXaHKTT.DataSource = null;
                    cboXaHKTT.ResetText();
                    UICombo.SetDataSource(cboHuyenHKTT, huyenService.GetListByMa(cboTinhHKTT.EditValue.ToString()), "Ma", "Ten");
                }
            }
            else if (sender == cboTinhNoiO)
            {
                if (cboTinhHKTT.EditValue == null)
                {
                    cboTinhHKTT.Value = cboTinhNoiO.EditValue;
                }
                if (cboTinhNoiO.EditValue != null)
                {
                    cboHuyenNoiO.Value = null;
                    cboXaNoiO.Value = null;
                    cboXaNoiO.DataSource = null;
                    cboXaNoiO.ResetText();
                    UICombo.SetDataSource(cboHuyenNoiO, huyenService.GetListByMa(cboTinhNoiO.EditValue.ToString()), "Ma", "Ten");
                }
            }
        }

        private void cboHuyenDiaChi_EditValueChanged(object sender, EventArgs e)
        {
            IdmXaService xaService = IoC.Resolve<IdmXaService>();
            if (sender == cboHuyenHKTT)
            {
                if (cboHuyenNoiO.EditValue == null)
                {
                    cboHuyenNoiO.Value = cboHuyenHKTT.EditValue;
                }
                if (cboHuyenHKTT.EditValue != null)
                {
                    cboXaHKTT.Value = null;
                    UICombo.SetDataSource(cboXaHKTT, xaService.GetListByMa(cboTinhHKTT.EditValue.ToString(), cboHuyenHKTT.EditValue.ToString()), "Ma", "Ten");
                }
            }
            else if (sender == cboHuyenNoiO)
            {
                if (cboHuyenHKTT.EditValue == null)
                {
                    cboHuyenHKTT.Value = cboHuyenNoiO.EditValue;
                }
                if (cboHuyenNoiO.EditValue != null)
                {
                    cboXaNoiO.Value = null;
                    UICombo.SetDataSource(cboXaNoiO, xaService.GetListByMa(cboTinhNoiO.EditValue.ToString(), cboHuyenNoiO.EditValue.ToString()), "Ma", "Ten");
                }
            }
        }
    }
}
