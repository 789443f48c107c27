#region

using System;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML.Ngung;
using JALRERO.Frm.Helpers595;
using JALRERO.Utils;
using DataObject;

#endregion

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcNgungDichVu595 : UcDangKyBase
    {
        #region method
        /// <summary>
        ///     Tạo XML
        /// </summary>
        protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkiIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            var hoso = new Hoso();
            hoso.NoiDung.TenDVi = ThongTinDonVi595.Current.TenDonVi;
            hoso.NoiDung.LoaiDVi = 1;
            hoso.NoiDung.MST = WcuCbZCBa4.Text;
            hoso.NoiDung.MCQuan = ThongTinDonVi595.Current.MaCoQuanJALRERO;
            hoso.NoiDung.MGDV = ThongTinDonVi595.Current.MaGiaoDichVu;
            hoso.NoiDung.NLap = NgayThangHelper.DateToString595(DateTime.Now);
            hoso.NoiDung.TNgay = _dangkyDichvu.TNgay = NgayThangHelper.DateToString595((DateTime)X61CnJqSCp.Value);
            hoso.NoiDung.NKy = NgayThangHelper.DateToString595(DateTime.Now);
            hoso.NoiDung.NNhan = _dangkyDichvu.NNhan = (h3OCSbagPu.Text == "") ? eBiC9Rq7gC.Text : eBiC9Rq7gC.Text + " - " + h3OCSbagPu.Text;
            hoso.NoiDung.TenDVi = OHuC8ejvMZ.Text;
            hoso.NoiDung.MaDVi = _dangkyDichvu.MaDVi = OHuC8ejvMZ.Value.ToString();
            hoso.NoiDung.LoaiDVi = whaCv8L52b.Checked ? 0 : 1;
            hoso.NoiDung.MST = _dangkyDichvu.MST = V4ECHlmBQE.Text;
            hoso.NoiDung.MCQuan = _dangkyDichvu.MCQuan = ThongTinDonVi595.Current.MaCoQuanJALRERO;
            hoso.NoiDung.MGDV = _dangkyDichvu.MGDV = V1mCP6R8rN.Text;
            hoso.Id = "HSo";
            _dangkyDichvu.SoLaoDong = int.Parse(rZMCUpdc2X.Value.ToString());
            _dangkyDichvu.DienThoai = _dangkyDichvu.DienThoaiLienHe = QtMCfTYllE.Text;
            _dangkyDichvu.ThoiHan = Convert.ToInt32(rC0CZKDS0h.Text);
            _dangkyDichvu.GiaTri = Convert.ToInt32(n6pCmcy1no.Text);
            _dangkyDichvu.TenNguoiDaiDien = MS2CRJvo7i.Text;
            _dangkyDichvu.SoCMND = NEOCsUWRRX.Text;
            _dangkyDichvu.NoiCap = AuPC5bR1AT.Text;
            _dangkyDichvu.NgayCap = NgayThangHelper.DateToString595((DateTime)DoNCDXAXko.Value);
            _dangkyDichvu.NgayHetHan = NgayThangHelper.DateToString595((DateTime)eeDCad3NfF.Value);
            _dangkyDichvu.DaGui = false;
            _dangkyDichvu.MaDonVi = ThongTinDonVi595.Current.MaDonVi;
            _dangkyDichvu.LoaiDangKy = 6;
            dkiIvan.DuongDan = dkiIvan.DuongDan + _dangkyDichvu.ID.ToString() + ".xml";
            System.Xml.GenerateXML.CreateObject<Hoso>(hoso, dkiIvan.DuongDan);
            return _dangkyDichvu;
        }

        /// <summary>
        /// Clear resource.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (C4vCK2j5ZA != null))
            {
                C4vCK2j5ZA.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
