using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Service595;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        public D02Excel TeamPlate_TNHS(string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            D02TS_ThongTinKhac_595 ttk = (D02TS_ThongTinKhac_595)thongtinkhac;
            D02Excel noidung = new D02Excel();
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.A, StartRow = 2, ValueCell = tenDonVi, SetBorder = true });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.A, StartRow = 3, ValueCell = maDonVi, SetBorder = true });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.A, StartRow = 4, ValueCell = diaChi, SetBorder = true });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.A, StartRow = 6, ValueCell = "Đợt " + dot_ke_khai.Dot + " tháng " + dot_ke_khai.Thang + " năm " + dot_ke_khai.Nam });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.C, StartRow = 13, ValueCell = ttk.SoToBiaSoJALRERO, SetBorder = true });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.C, StartRow = 14, ValueCell = ttk.SoTheDRAROLOR, SetBorder = true });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.G, StartRow = 14, ValueCell = tenTinhThanh + ", ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.G, StartRow = 23, ValueCell = (nguoiKy ?? "").ToUpper() });
            noidung.DanhSachBanGhi.Add(new DictonaryWriteExcel() { CellExcel = CellExcel.B, StartRow = 23, ValueCell = (ttk.NguoiLapBieu ?? "").ToUpper() });

            D02Excel _tongthe_d02 = noidung;
            List<DictonaryWriteExcel> _Listtemplateexcel = _tongthe_d02.DanhSachTeamplateExcel;
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.STT_str) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.HoTen) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.MasoJALRERO) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.ChucVu) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.TienLuong) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.PhuCapCV) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.PhuCapTNVK) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.PhuCapTNNghe) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.PhuCapLuong) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.PhuCapBosung) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.TuThang) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.DenThang) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { TenFiledTable = S9fAuhFxAC.NameProperty(x => x.Ghichu) });

            int d = 0;
            foreach (DictonaryWriteExcel item in _tongthe_d02.DanhSachTeamplateExcel)
            {
                item.STT = d++;
            }
            _tongthe_d02.ImageExcels.Add(new ImageExcel() { StartCol = CellExcel.K, StartRow = 5, TypeImage = LoaiImageExcel.SignBarCode.ToString(), DuongDan = pathBarCode });
            _tongthe_d02.ImageExcels.Add(new ImageExcel() { StartCol = CellExcel.A, EndCol = CellExcel.M, StartRow = 1, TypeImage = LoaiImageExcel.SignImage.ToString(), DuongDan = pathChuKy });
            return _tongthe_d02;
        }
    }

}
