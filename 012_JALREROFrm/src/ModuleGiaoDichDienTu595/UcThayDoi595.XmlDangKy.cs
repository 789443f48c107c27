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
            hoso.NoiDung.THOIGIAN = WSRmVT3aOH.Text;
            hoso.NoiDung.MA_TO = _dangkyDichvu.MA_TO = WSRmVT3aOH.Value.ToString();
            hoso.NoiDung.GIOITINH = (a48m8p4TRW.Checked ? 0 : 1);
            _dangkyDichvu.HOVATEN = WwHmxVC8oI.Text;
            hoso.NoiDung.CMND = GrGmaN5w1u.Text;
            hoso.NoiDung.DIENTHOAI = _dangkyDichvu.DIENTHOAI = SystemInfo.DonVi.DienThoai;
            hoso.NoiDung.HOMTHU = _dangkyDichvu.HOMTHU = EWCmyBVJdZ.Text;
            hoso.NoiDung.MANV = _dangkyDichvu.MANV = ffQmHl3V2E.Tag.ToString().Trim();
            hoso.NoiDung.DIACHI = _dangkyDichvu.GHICHU = _dangkyDichvu.DIACHI = SD7mQFvwy9.Text;
            hoso.NoiDung.MA_CSKCB = SystemInfo.DonVi.MaCSKCB;
            hoso.NoiDung.MA_CSYT = _dangkyDichvu.MA_ICARE = UsingCommon.IpmObject(t4BmPx4w0w.Text);
            hoso.NoiDung.MA_KV = SystemInfo.DonVi.MaKhuVuc.Trim();
            hoso.NoiDung.CAP_CU = _dangkyDichvu.QUOCTICH = UsingCommon.IpmObject(n8omf5b1X8.Text);
            hoso.NoiDung.NGAY_CHAM_SOC = UsingCommon.IpmYyyyMmdd(DateTime.Now);
            hoso.NoiDung.NGAYLAP = _dangkyDichvu.NGAYLAP = UsingCommon.IpmYyyyMmdd(DateTime.Now);
            hoso.NoiDung.PHUONGTHUC = UsingCommon.IpmToInt(_dangkyDichvu.PHUONGTHUC = Vp2mDvPELO.Checked ? "[unreadable]" : "[unreadable]");
            hoso.NoiDung.NGAYKY = UsingCommon.IpmYyyyMmdd(DateTime.Now);
            hoso.CHUKY = "";
            _dangkyDichvu.MA_TINH = todmElNmMr.Text;
            _dangkyDichvu.MA_HUYEN = r18m7EbKCE.Text;
            _dangkyDichvu.MA_XA = i5Jmgi7gA2.Text;
            _dangkyDichvu.NGAYTHAMGIA = UsingCommon.IpmYyyyMmdd((DateTime)nVMmroK7bd.Value);
            _dangkyDichvu.NGAYHIEULUC = UsingCommon.IpmYyyyMmdd((DateTime)IERmOceM4g.Value);
            _dangkyDichvu.LA_THAYDOI = true;
            _dangkyDichvu.NGUOITAO = SystemInfo.DonVi.TenDangNhap;
            _dangkyDichvu.LOAI_DANGKY = 5;
            _dangkyDichvu.FILE_DINHKEM = null;
            _dangkyDichvu.LYDO = "";
            dkiIvan.LastDirectory = string.Concat(dkiIvan.LastDirectory, _dangkyDichvu.NGAYTAO.ToString("[unreadable]"), "[unreadable]");
            GenerateXML.CreateObject<Hoso>(hoso, dkiIvan.LastDirectory);
            return _dangkyDichvu;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && SE4mwn6IUV != null)
            {
                SE4mwn6IUV.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
