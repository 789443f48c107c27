namespace JALRERO.Core595.Domain.D01_TS
{
   /// <summary>
   /// Thông tin mẫu D01_TS
   /// </summary>
   public interface ID01TS_ThongTin
   {
        /// <summary>
        /// Tên Văn bản phê duyệt
        /// </summary>
        string TenLoaiVanBan { get; set; }
        /// <summary>
        /// Số văn bản
        /// </summary>
        string SoVanBan { get; set; }
        /// <summary>
        /// Ngày ban hành
        /// </summary>
        string NgayBanHanh { get; set; }
        /// <summary>
        /// Cơ quan ban hành
        /// </summary>
        string CoQuanBanHanh { get; set; }
        /// <summary>
        /// Trích yếu
        /// </summary>
        string TrichYeu { get; set; }
        /// <summary>
        /// Nội dung thẩm định
        /// </summary>
        string NoiDungThamDinh { get; set; }
    }
}
