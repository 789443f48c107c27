using System.Linq;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.Frm
{
    public partial class FDangKyNgung_HN : FControl
    {
        void loadData(dangky_dichvu dangkyDichvu)
        {
            txtTenCoQuan.Text = "";
            txtCQBHXHQL.Text = "";
            if (dangkyDichvu == null)
            {
                txtMaDonVi.Text = CurrentContext.ThongTinChung.MaDonVi;
                dtpkNgayKy.Value = null;
            }
            if (dangkyDichvu != null)
            {
                txtTenCoQuan.Text = dangKyHienTai.TenCongTy;
                txtMaCoQuan.Text = dangKyHienTai.masothue;
                txtMaDonVi.Text = dangKyHienTai.MaDonVi;
                dmCQBHXH coQuanQL = IoC.Resolve<IdmCQBHXHService>().Query.Where(c => c.ma == dangKyHienTai.macoquanql || c.ma_cu == dangKyHienTai.macoquanql).FirstOrDefault();
                if (coQuanQL != null)
                    txtCQBHXHQL.Text = coQuanQL.ten;
                txtCQBHXHQL.Tag = dangKyHienTai.macoquanql;
                txtTenChuTheCTS.Text = dangKyHienTai.TenChuTheCTS;
                txtTenToChucCKS.Text = dangKyHienTai.TenToChucCKS;
                txtSoSerialCTS.Text = dangKyHienTai.SoSerialCTS;
                dtThoiHanTu.Value = dangKyHienTai.ThoiHanTuNgay;
                dtThoiHanDen.Value = dangKyHienTai.ThoiHanDenNgay;
                txtEmaiCO.Text = dangKyHienTai.Email;
                txtSoDienThoai.Value = ControlUtils.ConvertPhoneNumber(dangKyHienTai.SoDienThoai);
                dtpkNgayKy.Value = dangKyHienTai.NgayDangKy;
                txtMaCoQuan.Text = dangKyHienTai.masothue;
            }
            else
            {
                ThongTin thongtin = CurrentContext.ThongTinChung;
                txtTenCoQuan.Text = thongtin.TenDonVi;
                txtMaCoQuan.Text = thongtin.MaSoThue;
                txtMaDonVi.Text = "";
                txtMaCoQuan.Text = "";
                txtTenCoQuan.Text = "";
                txtCQBHXHQL.Text = "";
                txtTenChuTheCTS.Text = "";
                txtTenToChucCKS.Text = "";
                txtSoSerialCTS.Text = "";
                dtThoiHanTu.Value = null;
                dtThoiHanDen.Value = null;
                txtEmaiCO.Text = "";
                txtSoDienThoai.Value = "";
                dtpkNgayKy.Value = null;
                btnTroGiupLap.Enabled = false;
                txtNgayTiepNhan.Text = "";
                txtGhiChu.Text = "";
                txtCQBHXHQL.Text = thongtin.TenCQBHXH;
                txtCQBHXHQL.Tag = thongtin.MaCQBHXH;
            }
        }
    }
}
