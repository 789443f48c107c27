/*
 * Carries one record as a flat set of public string properties with no logic, so callers may fill
 * and read them in any order and nothing is checked or derived here.
 */
namespace JALRERO.Frm.Models
{
    public class GiaodichToKhai
    {
        /// <summary>
        /// Every property starts as null until it is assigned, because the class has no constructor
        /// or default values to set them.
        /// </summary>
        public string Id { get; set; }
        public string IdToKhai { get; set; }
        public string ThoiGianCapNhat { get; set; }
        public string NguoiCapNhat { get; set; }
        public string LoaiCapNhat { get; set; }
        public string MaToKhai { get; set; }
        public string MaGiaoDich { get; set; }
        public string MaLoaiGiaoDich { get; set; }
        public string TenLoaiGiaoDich { get; set; }
        public string KyKeKhai { get; set; }
        public string UserName { get; set; }
        public string IdToChuc { get; set; }
        public string TenToChuc { get; set; }
        public string ThoiGianNop { get; set; }
        public string MaLoi { get; set; }
        public string TenLoi { get; set; }
        public string TrangThaiGui { get; set; }
        public string DuongDanFileNop { get; set; }
        /// <summary>
        /// Kept as plain text: nothing in this class checks that the string is valid Base64 or
        /// decodes it.
        /// </summary>
        public string Base64Content { get; set; }
        public string DuongDanFileKetQuaGD { get; set; }
        public string DaKy { get; set; }
        public string DaGui { get; set; }
        public string ThoiGianGuiJALRERO { get; set; }
        public string SoLanGui { get; set; }
        public string ThoiGianGui { get; set; }
        public string LaFileDinhKem { get; set; }
        public string DuongDanFileDinhKem { get; set; }
        public string BiXoa { get; set; }
        public string LaToKhaiChinh { get; set; }
        public string LoaiFile { get; set; }
        public string ObjectType { get; set; }
    }
}
