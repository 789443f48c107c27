/*
 * Declares eight settable properties: seven strings and the nullable int LoaiGiayTo. Unlike
 * ITK1TS_LaoDong, it has no base interface.
 */
namespace JALRERO.Core595.Domain.TK1_TS
{
    public interface ITK1TS_PhuLuc
    {
        string Hoten_Chuho { get; set; }
        string DienThoai { get; set; }
        string SoGiayTo { get; set; }
        int? LoaiGiayTo { get; set; }
        string MaTinh { get; set; }
        string MaHuyen { get; set; }
        string MaThon { get; set; }
        string MaXa { get; set; }
    }
}
