/*
 * Builds the registration XML and the updated registration record from the form's controls.
 * CreateXMLDangKy fills a Hoso's ThongTinDN and the shared _dangkyDichvu object side by side. It
 * takes the office code from the selected cboCoQuanBHXH item, or else from a lookup by the
 * context's MaCQBHXH. It then passes the Hoso and dkiIvan.XmlMauTK to GenerateXML.CreateObject and
 * returns that same _dangkyDichvu instance. cboNgheKD_ValueChanged narrows the office combo by
 * code prefix, and Dispose releases lxJGVKqkxe.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.DanhMuc;
using Infragistics.Win;
using JALRERO.Data;
using DataObject;
using JALRERO.Core595.XML.DangKy;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.TraCuu;
using JALRERO.Core595.Model;
using LORSANIA.Data;
using FX.Core;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcDangKySD595 : UcDangKyBase
    {
        #region CreateXML

        protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkiIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            var xml = new Hoso();
            ThongTinDN thongtinDN = xml.ThongTinDN;

            // Cơ quan JALRERO
            thongtinDN.TenCoQuanJALRERO = cboCoQuanBHXH.Text;
            // With nothing selected, only the combo's text reaches the XML, and
            // _dangkyDichvu.MaCQBHXH keeps whatever value it already had.
            if (cboCoQuanBHXH.SelectedItem != null)
            {
                string maCoQuan = ((dmCQBHXH)cboCoQuanBHXH.SelectedItem.ListObject).ma;
                _dangkyDichvu.MaCQBHXH = maCoQuan;
                thongtinDN.MaCoQuanJALRERO = maCoQuan;
            }

            // The fallback accepts the context code as either the current ma or the old ma_cu and
            // uses the first row returned; if none matches, MaCoQuanJALRERO stays unset.
            if (string.IsNullOrEmpty(_dangkyDichvu.MaCQBHXH))
            {
                var coQuanJalrero = ((IBaseService<dmCQBHXH, string>)IoC.Resolve<IdmCQBHXHService>()).Query
                                 .Where(cq => cq.ma == CurrentContext.ThongTinChung.MaCQBHXH || cq.ma_cu == CurrentContext.ThongTinChung.MaCQBHXH)
                                 .FirstOrDefault();

                if (coQuanJalrero != null)
                {
                    _dangkyDichvu.MaCQBHXH = coQuanJalrero.ma;
                    thongtinDN.MaCoQuanJALRERO = coQuanJalrero.ma;
                }
            }

            // IsDNTN is 0 when e2TGefArWT is checked and 1 otherwise.
            thongtinDN.IsDNTN = (e2TGefArWT.Checked) ? 0 : 1;
            // Each chained assignment stores one control or context value in both the XML and
            // _dangkyDichvu.
            thongtinDN.TenNganHang = _dangkyDichvu.TenNganHang = PLpGmKrD0S.Text;
            thongtinDN.MaSoThue = _dangkyDichvu.MaSoThue = CurrentContext.ThongTinChung.MaSoThue;
            thongtinDN.SoTaiKhoan = _dangkyDichvu.SoTaiKhoan = CWWGQOP1yy.Text;
            thongtinDN.MaHuyen = _dangkyDichvu.MaQuan = deSGZ9TWhU.Value.ToString().ToUpper();
            thongtinDN.MaXa = _dangkyDichvu.MaXa = _dangkyDichvu.MaPhuongXa = wPRGW9kXgI.Text;
            thongtinDN.DiaChiDN = CurrentContext.ThongTinChung.DiaChi;
            thongtinDN.MaNV = _dangkyDichvu.MaNV = iNiGYydEQx.Text.Trim();
            thongtinDN.MaDonVi = CurrentContext.ThongTinChung.MaDonVi.ToUpper();
            thongtinDN.MaTinh = _dangkyDichvu.MaTinh = q1UGXuLlh6.Text.Trim();
            // DateTime.Now.ToString() follows the current culture, so the date text format depends
            // on the machine's settings.
            thongtinDN.NgayLap = DateTime.Now.ToString();
            thongtinDN.NgayDangKy = _dangkyDichvu.NgayDangKy = DateTime.Now.ToString();
            thongtinDN.MaNho = "";
            thongtinDN.SoSoJALRERO = "";

            // A checked ABwG9wKvlH gives "1", otherwise "2"; the string is stored in _dangkyDichvu
            // and its integer form goes into the XML.
            string quocTich = (ABwG9wKvlH.Checked) ? "1" : "2";
            _dangkyDichvu.QuocTich = quocTich;
            thongtinDN.QuocTich = Convert.ToInt32(quocTich);

            xml.GhiChu = "";

            _dangkyDichvu.TenSD = T38GaAQyJn.Text;
            _dangkyDichvu.DiaChiCT = y6gGbhdKC7.Text;
            _dangkyDichvu.SoTheJALREROCapCu = H4kGMLC22J.Text;
            // These casts throw if a date editor's Value is null or not a DateTime, which
            // ValidateData's non-empty check is meant to rule out.
            _dangkyDichvu.NgayHetHanThe = ((DateTime)B6oG8hOT4Q.Value).ToString();
            _dangkyDichvu.NgayCapThe = ((DateTime)gsnGPIVhyb.Value).ToString();
            _dangkyDichvu.DaDangKy = true;
            _dangkyDichvu.DonVi = CurrentContext.ThongTinChung.TenDonVi;
            _dangkyDichvu.LoaiDangKy = 4;
            _dangkyDichvu.NgayDuyet = null;
            _dangkyDichvu.LyDo = "";

            // Every occurrence of MaDichVu's text is removed from the template before it is used
            // for generation.
            dkiIvan.XmlMauTK = dkiIvan.XmlMauTK.Replace(_dangkyDichvu.MaDichVu.ToString(""), "");
            GenerateXML.CreateObject<Hoso>(xml, dkiIvan.XmlMauTK);
            return _dangkyDichvu;
        }

        #endregion

        #region Private Methods

        private void cboNgheKD_ValueChanged(object sender, EventArgs e)
        {
            var selectedItem = ((UltraComboEditor)sender).SelectedItem;
            if (selectedItem != null)
            {
                // Offices are kept when the first three characters of ma_cu equal those of the
                // selected item, sorted by ma; for example, a selected ma_cu "ABC12" keeps every
                // office whose ma_cu starts with "ABC". Substring throws when ma_cu is null or
                // shorter than three characters.
                cboCoQuanBHXH.DataSource = _dsCoQuanBHXH
                                .Where(x => x.ma_cu.Substring(0, 3) == ((dmCQBHXH)selectedItem.ListObject).ma_cu.Substring(0, 3))
                                .OrderBy(v => v.ma).ToList();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {

            // lxJGVKqkxe is released only on an explicit dispose, and base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (lxJGVKqkxe != null)
                {
                    lxJGVKqkxe.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
