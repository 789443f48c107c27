using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    public class D03Excel : TeamplateExcel
    {
        public D03Excel()
        {
            DanhSachTeamplateExcel = new List<DictonaryWriteExcel>();
        }
        public DictonaryWriteExcel TenDonVi { get; set; }
        public DictonaryWriteExcel MaDonVi { get; set; }
        public DictonaryWriteExcel DiaChi { get; set; }
        public DictonaryWriteExcel LuongCoSo { get; set; }
        public DictonaryWriteExcel So { get; set; }
        public DictonaryWriteExcel TongSoSoJALRERO { get; set; }
        public DictonaryWriteExcel NgayKy { get; set; }
        public DictonaryWriteExcel NguoiKy { get; set; }
        public DictonaryWriteExcel NguoiLapBieu { get; set; }
        public DictonaryWriteExcel LoaiDoiTuong { get; set; }
        public List<DictonaryWriteExcel> HeaDictonaryWriteExcels { get; set; }
        public List<DictonaryWriteExcel> GetHeader()
        {
            return new List<DictonaryWriteExcel>
            {
                TenDonVi,
                MaDonVi,
                DiaChi,
                LuongCoSo,
                So,
                TongSoSoJALRERO,
                NgayKy,
                NguoiKy,
                LoaiDoiTuong
            };
        }
    }
}
