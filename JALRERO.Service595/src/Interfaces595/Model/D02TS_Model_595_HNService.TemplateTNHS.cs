/*
 * Builds the layout for the TNHS sheet. It sets header cells from the caller's text, from
 * dot_ke_khai and from the record that LoadInfo returns. It adds a 13-column list bound to
 * D02TS_LaoDong_595_HN_Model members, numbers that list into Index by position, and attaches the
 * barcode and signature images last.
 */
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
            // LoadInfo's result must be a D02TS_ThongTinKhac_595, or the cast throws
            // InvalidCastException. The two totals and NguoiLapBieu below are read from it.
            D02TS_ThongTinKhac_595 ttk = (D02TS_ThongTinKhac_595)LoadInfo();
            D02Excel noidung = new D02Excel();
            noidung.TenDonVi = new DictonaryWriteExcel() { Cell = CellExcel.A, Row = 2, Value = tenDonVi, Border = true };
            noidung.MaDonVi = new DictonaryWriteExcel() { Cell = CellExcel.A, Row = 3, Value = maDonVi, Border = true };
            noidung.DiaChi = new DictonaryWriteExcel() { Cell = CellExcel.A, Row = 4, Value = diaChi, Border = true };
            // The period text joins dot_ke_khai.ten, thang and nam. With ten "2" and thang 5, the
            // cell reads "Đợt 2 tháng 5 năm " followed by nam.
            noidung.So = new DictonaryWriteExcel() { Cell = CellExcel.A, Row = 6, Value = "Đợt " + dot_ke_khai.ten + " tháng " + dot_ke_khai.thang + " năm " + dot_ke_khai.nam };
            noidung.TongSoSoJALRERO = new DictonaryWriteExcel() { Cell = CellExcel.C, Row = 13, Value = ttk.SoToBiaSoJALRERO, Border = true };
            noidung.TongSoTheDRAROLOR = new DictonaryWriteExcel() { Cell = CellExcel.C, Row = 14, Value = ttk.SoTheDRAROLOR, Border = true };
            // The day and month are ints concatenated as text, so they carry no zero padding: day
            // 5 of month 3 gives "ngày 5 tháng 3".
            noidung.NgayKy = new DictonaryWriteExcel() { Cell = CellExcel.G, Row = 14, Value = tenTinhThanh + ", ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year };
            // ?? "" turns a null name into an empty cell instead of a NullReferenceException from
            // ToUpper. ToUpper follows the current culture.
            noidung.NguoiKy = new DictonaryWriteExcel() { Cell = CellExcel.G, Row = 23, Value = (nguoiKy ?? "").ToUpper() };
            noidung.NguoiLapBieu = new DictonaryWriteExcel() { Cell = CellExcel.B, Row = 23, Value = (ttk.NguoiLapBieu ?? "").ToUpper() };

            // _tongthe_d02 refers to the same object as noidung, not a copy. The Adds below rely
            // on DanhSachTeamplateExcel handing back the list stored in it.
            D02Excel _tongthe_d02 = noidung;
            List<DictonaryWriteExcel> _Listtemplateexcel = _tongthe_d02.DanhSachTeamplateExcel;
            // This layout binds STT_str, while the other layouts in this class bind STT.
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.STT_str) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.HoTen) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.MasoJALRERO) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.ChucVu) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.TienLuong) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.PhuCapCV) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.PhuCapTNVK) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.PhuCapTNNghe) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.PhuCapLuong) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.PhuCapBosung) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.TuThang) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.DenThang) });
            _Listtemplateexcel.Add(new DictonaryWriteExcel { NameProperty = d02PropertyDefault.NameProperty(x => x.Ghichu) });

            int d = 0;
            // Numbering covers every entry in the list. With an empty starting list, STT_str gets
            // Index 0 and Ghichu 12.
            foreach (DictonaryWriteExcel item in _tongthe_d02.DanhSachTeamplateExcel)
            {
                item.Index = d++;
            }
            // The barcode image goes at K5. The signature image on row 1 spans columns A to M.
            _tongthe_d02.Barcode = new ImageExcel() { Cell = CellExcel.K, Row = 5, TypeImage = LoaiImageExcel.Barcode.ToString(), Path = pathBarCode };
            _tongthe_d02.ChuKy = new ImageExcel() { Cell = CellExcel.A, ToCell = CellExcel.M, Row = 1, TypeImage = LoaiImageExcel.ChuKy.ToString(), Path = pathChuKy };
            return _tongthe_d02;
        }
    }

}
