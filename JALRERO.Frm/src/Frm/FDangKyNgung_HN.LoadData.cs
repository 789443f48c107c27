/*
 * Fills the stop screen's fields, either from the unit's registration or from
 * CurrentContext.ThongTinChung when there is none. With a registration, the managing agency's name
 * is looked up by matching its code against either ma or ma_cu, while the code itself goes into
 * txtCQBHXHQL.Tag. Without one, every field is reset, filled with the unit's code, name, tax code
 * and agency, and btnTroGiupLap is disabled.
 */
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
                txtTenCoQuan.Text = dangkyDichvu.TenCongTy;
                txtMaCoQuan.Text = dangkyDichvu.masothue;
                txtMaDonVi.Text = dangkyDichvu.MaDonVi;
                // Takes the first agency whose current code (ma) or older code (ma_cu) equals the
                // stored code. When none matches, the text stays empty from the clear at the top,
                // but the Tag below still gets the code.
                dmCQBHXH coQuanQL = IoC.Resolve<IdmCQBHXHService>().Query.Where(c => c.ma == dangkyDichvu.macoquanql || c.ma_cu == dangkyDichvu.macoquanql).FirstOrDefault();
                if (coQuanQL != null)
                    txtCQBHXHQL.Text = coQuanQL.ten;
                txtCQBHXHQL.Tag = dangkyDichvu.macoquanql;
                txtTenChuTheCTS.Text = dangkyDichvu.TenChuTheCTS;
                txtTenToChucCKS.Text = dangkyDichvu.TenToChucCKS;
                txtSoSerialCTS.Text = dangkyDichvu.SoSerialCTS;
                dtThoiHanTu.Value = dangkyDichvu.ThoiHanTuNgay;
                dtThoiHanDen.Value = dangkyDichvu.ThoiHanDenNgay;
                txtEmaiCO.Text = dangkyDichvu.Email;
                // The phone number passes through ControlUtils.ConvertPhoneNumber before display
                // and is set through Value rather than Text.
                txtSoDienThoai.Value = ControlUtils.ConvertPhoneNumber(dangkyDichvu.SoDienThoai);
                dtpkNgayKy.Value = dangkyDichvu.NgayDangKy;
                txtMaCoQuan.Text = dangkyDichvu.masothue;
            }
            else
            {
                ThongTin thongtin = CurrentContext.ThongTinChung;
                txtMaDonVi.Text = "";
                txtMaCoQuan.Text = "";
                txtTenCoQuan.Text = "";
                txtMaDonVi.Text = thongtin.MaDonVi;
                txtTenCoQuan.Text = thongtin.TenDonVi;
                txtMaCoQuan.Text = thongtin.MaSoThue;
                txtCQBHXHQL.Text = "";
                txtTenChuTheCTS.Text = "";
                txtTenToChucCKS.Text = "";
                txtSoSerialCTS.Text = "";
                dtThoiHanTu.Value = null;
                dtThoiHanDen.Value = null;
                txtEmaiCO.Text = "";
                txtSoDienThoai.Value = "";
                dtpkNgayKy.Value = null;
                // btnTroGiupLap is disabled only in this no-registration branch; the other branch
                // does not change it.
                btnTroGiupLap.Enabled = false;
                txtNgayTiepNhan.Text = "";
                txtGhiChu.Text = "";
                // As in the branch above, Text holds the agency name and Tag holds its code.
                txtCQBHXHQL.Text = thongtin.TenCQBHXH;
                txtCQBHXHQL.Tag = thongtin.MaCQBHXH;
            }
        }
    }
}
