/*
 * Holds the header cells of a D02 Excel sheet, each a DictonaryWriteExcel, and collects them into
 * one list for writing.
 */
using System;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    public class D02Excel : TeamplateExcel
    {
        public DictonaryWriteExcel TenDonVi  { get; set; }
        public DictonaryWriteExcel MaDonVi { get; set; }
        public DictonaryWriteExcel DiaChi { get; set; }
        public DictonaryWriteExcel So { get; set; }
        public DictonaryWriteExcel TongSoSoJALRERO { get; set; }
        public DictonaryWriteExcel TongSoTheDRAROLOR { get; set; }
        public DictonaryWriteExcel NgayKy { get; set; }
        public DictonaryWriteExcel NguoiKy { get; set; }
        public DictonaryWriteExcel NguoiLapBieu { get; set; }
        public List<DictonaryWriteExcel> HeaDictonaryWriteExcels { get; set; }

        public D02Excel()
        {
            // Starts the inherited DanhSachTeamplateExcel list empty, so callers can add to it
            // without a null check.
            DanhSachTeamplateExcel = new List<DictonaryWriteExcel>();
        }

        public List<DictonaryWriteExcel> GetHeader()
        {
            // Returns the nine header fields in fixed order, with unset ones as null entries.
            // HeaDictonaryWriteExcels is not included.
            return new List<DictonaryWriteExcel>()
            {
                TenDonVi,MaDonVi,DiaChi,
                So,TongSoSoJALRERO,TongSoTheDRAROLOR,
                NgayKy,NguoiKy,NguoiLapBieu
                
            };
        }

    }
}
