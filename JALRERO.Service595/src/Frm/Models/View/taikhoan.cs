/*
 * Serializable view model with string TaiKhoan, CongTyId and MatKhau, a NgayThang timestamp, an
 * integer Loai and an empty parameterless constructor.
 */
using System;

namespace JALRERO.Frm.Models.View
{
    [Serializable]
    public class taikhoan
    {
        public string TaiKhoan { get; set; }
        public string CongTyId { get; set; }
        public string MatKhau { get; set; }
        public DateTime NgayThang { get; set; }
        public int Loai { get; set; }
        public taikhoan()
        {
        }
    }
}
