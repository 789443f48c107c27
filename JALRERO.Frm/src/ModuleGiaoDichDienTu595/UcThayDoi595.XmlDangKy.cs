/*
 * Builds a change-type service registration by filling an XML record from the form controls and
 * the current unit's system info. In parallel it updates the shared _dangkyDichvu object, writes
 * the record to a file and returns that object. It also releases designer components when
 * disposed.
 */
using System;
using JALRERO.Core595.Model;
using JALRERO.Utils;
using JALRERO.Core595.XML.ThayDoi;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcThayDoi595 : UcDangKyBase
    {
        protected override DataObject.DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkiIvan, DataObject.DangKyDichVuBase dangKyDichVuBase)
        {
            Hoso hoso = new Hoso();
            hoso.NoiDung.THOIGIAN = cboThoiGian.Text;
            hoso.NoiDung.MA_TO = _dangkyDichvu.MA_TO = cboThoiGian.Value.ToString();
            // The checked gender radio button maps to 0; unchecked maps to 1.
            hoso.NoiDung.GIOITINH = (rdoGioiTinh.Checked ? 0 : 1);
            _dangkyDichvu.HOVATEN = txtHoVaTen.Text;
            hoso.NoiDung.CMND = txtCMND.Text;
            hoso.NoiDung.DIENTHOAI = _dangkyDichvu.DIENTHOAI = SystemInfo.DonVi.DienThoai;
            hoso.NoiDung.HOMTHU = _dangkyDichvu.HOMTHU = txtHomThu.Text;
            // Reads the staff code from the Tag, not the Text, so a null Tag throws here.
            hoso.NoiDung.MANV = _dangkyDichvu.MANV = txtMaNV.Tag.ToString().Trim();
            // One address value fills three fields: the XML address plus the record's note and
            // address.
            hoso.NoiDung.DIACHI = _dangkyDichvu.GHICHU = _dangkyDichvu.DIACHI = txtDiaChi.Text;
            hoso.NoiDung.MA_CSKCB = SystemInfo.DonVi.MaCSKCB;
            hoso.NoiDung.MA_CSYT = _dangkyDichvu.MA_ICARE = UsingCommon.IpmObject(txtMaCSYT.Text);
            hoso.NoiDung.MA_KV = SystemInfo.DonVi.MaKhuVuc.Trim();
            hoso.NoiDung.CAP_CU = _dangkyDichvu.QUOCTICH = UsingCommon.IpmObject(txtCapCu.Text);
            hoso.NoiDung.NGAY_CHAM_SOC = UsingCommon.IpmYyyyMmdd(DateTime.Now);
            hoso.NoiDung.NGAYLAP = _dangkyDichvu.NGAYLAP = UsingCommon.IpmYyyyMmdd(DateTime.Now);
            // The chosen method string is stored on the record as is, then converted to an integer
            // for the XML.
            hoso.NoiDung.PHUONGTHUC = UsingCommon.IpmToInt(_dangkyDichvu.PHUONGTHUC = rdoPhuongThuc.Checked ? "[unreadable]" : "[unreadable]");
            hoso.NoiDung.NGAYKY = UsingCommon.IpmYyyyMmdd(DateTime.Now);
            hoso.CHUKY = "";
            _dangkyDichvu.MA_TINH = txtMaTinh.Text;
            _dangkyDichvu.MA_HUYEN = txtMaHuyen.Text;
            _dangkyDichvu.MA_XA = txtMaXa.Text;
            // The cast assumes both date pickers hold a value; a null Value throws.
            _dangkyDichvu.NGAYTHAMGIA = UsingCommon.IpmYyyyMmdd((DateTime)dtNgayThamGia.Value);
            _dangkyDichvu.NGAYHIEULUC = UsingCommon.IpmYyyyMmdd((DateTime)dtNgayHieuLuc.Value);
            _dangkyDichvu.LA_THAYDOI = true;
            _dangkyDichvu.NGUOITAO = SystemInfo.DonVi.TenDangNhap;
            _dangkyDichvu.LOAI_DANGKY = 5;
            _dangkyDichvu.FILE_DINHKEM = null;
            _dangkyDichvu.LYDO = "";
            // Extends dkiIvan.LastDirectory in place, so the caller sees the full output path
            // after return.
            dkiIvan.LastDirectory = string.Concat(dkiIvan.LastDirectory, _dangkyDichvu.NGAYTAO.ToString("[unreadable]"), "[unreadable]");
            GenerateXML.CreateObject<Hoso>(hoso, dkiIvan.LastDirectory);
            return _dangkyDichvu;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
