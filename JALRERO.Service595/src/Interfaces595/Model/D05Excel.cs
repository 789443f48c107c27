/*
 * Holds the cells to write into the header of a D05 Excel sheet, each as a separate
 * DictonaryWriteExcel property. Callers set whichever properties apply, and GetHeader then
 * collects only the ones that were set, in a fixed order. The constructor only prepares the
 * inherited list.
 */
using System;
namespace JALRERO.Interfaces595.Model
{
    using System.Collections.Generic;

    public class D05Excel: TeamplateExcel
    {
        private DictonaryWriteExcel _TenDonVi;
        private DictonaryWriteExcel _MaDonVi;
        private DictonaryWriteExcel _DiaChi;
        private DictonaryWriteExcel _TongSoSoJALRERO;
        private DictonaryWriteExcel _NgayKy;
        private DictonaryWriteExcel _NguoiKy;
        private DictonaryWriteExcel _NguoiLapBieu;

        public D05Excel()
        {
            // Starts the inherited list empty so callers can add to it without a null check; the
            // header properties are not put into it.
            DanhSachTeamplateExcel = new List<DictonaryWriteExcel>();
        }

        public DictonaryWriteExcel TenDonVi
        {
            get { return _TenDonVi; }
            set { _TenDonVi = value; }
        }

        public DictonaryWriteExcel MaDonVi
        {
            get { return _MaDonVi; }
            set { _MaDonVi = value; }
        }
        public DictonaryWriteExcel DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }
        public DictonaryWriteExcel TongSoSoJALRERO
        {
            get { return _TongSoSoJALRERO; }
            set { _TongSoSoJALRERO = value; }
        }
        public DictonaryWriteExcel NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }
        public DictonaryWriteExcel NguoiKy
        {
            get { return _NguoiKy; }
            set { _NguoiKy = value; }
        }
        public DictonaryWriteExcel NguoiLapBieu
        {
            get { return _NguoiLapBieu; }
            set { _NguoiLapBieu = value; }
        }

        /// <summary>
        /// GetHeader does not read this list, and it stays null until assigned.
        /// </summary>
        private List<DictonaryWriteExcel> _HeaDictonaryWriteExcels;

        public List<DictonaryWriteExcel> HeaDictonaryWriteExcels
        {
            get { return _HeaDictonaryWriteExcels; }
            set { _HeaDictonaryWriteExcels = value; }
        }

        public DictonaryWriteExcel DiaChiCQBHXH { get; set; }
        public DictonaryWriteExcel NgayThang { get; set; }
        public DictonaryWriteExcel DongKy { get; set; }

        public List<DictonaryWriteExcel> GetHeader()
        {
            // Builds a new list in this fixed order and drops unset entries; with only TenDonVi
            // and NgayKy set, it returns two items, TenDonVi first. Changing the returned list
            // leaves the properties unchanged.
            return new List<DictonaryWriteExcel>() { TenDonVi, MaDonVi, DiaChi, TongSoSoJALRERO, NgayKy, NguoiKy, NguoiLapBieu, DiaChiCQBHXH, NgayThang, DongKy }.FindAll(x => x != null);
        }
    }
}
