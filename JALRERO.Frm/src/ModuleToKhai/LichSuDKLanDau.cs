/*
 * Plain data holder with five settable string properties, carrying no logic, validation or
 * defaults.
 */
namespace JALRERO.Frm.ModuleToKhai
{
    public class LichSuDKLanDau
    {
        public string Ngay { get; set; }
        public string SoHoSo { get; set; }
        public string Email { get; set; }
        public string TrangThai { get; set; }
        public string KQXuLy { get; set; }
    }
}
