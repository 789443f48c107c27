/*
 * Describes a D03 Excel template: named header cells, extra header cells, template rows and up to
 * two header images, with GetHeader gathering the header cells that are set, in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    public class D03Excel : TeamplateExcel
    {
        public D03Excel()
        {
            // Both lists start empty, so GetHeader's Concat works on a fresh template.
            DanhSachTeamplateExcel = new List<DictonaryWriteExcel>();
            HeaDictonaryWriteExcels = new List<DictonaryWriteExcel>();
        }
        /// <summary>Barcode and signature images of the sheet.</summary>
        public List<ImageExcel> ImageExcel { get; } = new List<ImageExcel>();
        /// <summary>The first two images of a template (none where it has none).</summary>
        public ImageExcel[] GetImageHeader(D03Excel teamplate)
        {
            // Always returns a two-slot array taken from the teamplate argument, not from this
            // instance. Slots without an image stay null, so one image gives [image, null], and
            // images after the second are ignored.
            ImageExcel[] images = new ImageExcel[2];
            teamplate.ImageExcel.Take(2).ToArray().CopyTo(images, 0);
            return images;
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
            // The order is fixed and unset cells are dropped before HeaDictonaryWriteExcels is
            // appended. That list must not be null, or Concat throws.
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
            }.Where(x => x != null).Concat(HeaDictonaryWriteExcels).ToList();
        }
    }
}
