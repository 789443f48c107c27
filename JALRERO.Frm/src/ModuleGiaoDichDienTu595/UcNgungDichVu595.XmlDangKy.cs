/*
 * Fills a stop declaration from ThongTinDonVi595.Current and the form editors, mirrors most of the
 * values onto _dangkyDichvu, and writes the Hoso as XML. The file name is built from the record
 * ID. Dispose releases the components container before the base class disposes.
 */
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
            hoso.NoiDung.MST = txtMST.Text;
            hoso.NoiDung.MCQuan = ThongTinDonVi595.Current.MaCoQuanJALRERO;
            hoso.NoiDung.MGDV = ThongTinDonVi595.Current.MaGiaoDichVu;
            hoso.NoiDung.NLap = NgayThangHelper.DateToString595(DateTime.Now);
            // The unboxing cast throws when the editor holds no value, so a stop date must be set.
            // The same string goes to both the Hoso and the record.
            hoso.NoiDung.TNgay = _dangkyDichvu.TNgay = NgayThangHelper.DateToString595((DateTime)dtTuNgayNgung.Value);
            hoso.NoiDung.NKy = NgayThangHelper.DateToString595(DateTime.Now);
            // Only an exactly empty other-reason keeps the combo text alone. Anything else, spaces
            // included, is appended after " - ".
            hoso.NoiDung.NNhan = _dangkyDichvu.NNhan = (txt_LyDoKhac.Text == "") ? cboLyDo.Text : cboLyDo.Text + " - " + txt_LyDoKhac.Text;
            // From here on, fields set above are assigned again, and the later value is the one
            // serialized. So TenDVi ends up as cboDonVi.Text, and LoaiDVi as 0 for an individual
            // and 1 otherwise.
            hoso.NoiDung.TenDVi = cboDonVi.Text;
            // Throws a NullReferenceException when no unit is selected.
            hoso.NoiDung.MaDVi = _dangkyDichvu.MaDVi = cboDonVi.Value.ToString();
            hoso.NoiDung.LoaiDVi = rdoCaNhan.Checked ? 0 : 1;
            hoso.NoiDung.MST = _dangkyDichvu.MST = txtMSTDonVi.Text;
            hoso.NoiDung.MCQuan = _dangkyDichvu.MCQuan = ThongTinDonVi595.Current.MaCoQuanJALRERO;
            hoso.NoiDung.MGDV = _dangkyDichvu.MGDV = txtMaGiaoDichVu.Text;
            hoso.Id = "HSo";
            _dangkyDichvu.SoLaoDong = int.Parse(numSoLaoDong.Value.ToString());
            _dangkyDichvu.DienThoai = _dangkyDichvu.DienThoaiLienHe = txtDienThoai.Text;
            // Empty or non-numeric text throws a FormatException, here and for GiaTri.
            _dangkyDichvu.ThoiHan = Convert.ToInt32(txtThoiHan.Text);
            _dangkyDichvu.GiaTri = Convert.ToInt32(txtGiaTri.Text);
            _dangkyDichvu.TenNguoiDaiDien = txtTenNguoiDaiDien.Text;
            _dangkyDichvu.SoCMND = txtSoCMND.Text;
            _dangkyDichvu.NoiCap = txtNoiCap.Text;
            _dangkyDichvu.NgayCap = NgayThangHelper.DateToString595((DateTime)dtNgayCap.Value);
            _dangkyDichvu.NgayHetHan = NgayThangHelper.DateToString595((DateTime)dtNgayHetHan.Value);
            _dangkyDichvu.DaGui = false;
            _dangkyDichvu.MaDonVi = ThongTinDonVi595.Current.MaDonVi;
            _dangkyDichvu.LoaiDangKy = 6;
            // DuongDan is changed in place. A folder "Out\" with ID "abc" becomes "Out\abc.xml",
            // and a second call on the same object appends again.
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
