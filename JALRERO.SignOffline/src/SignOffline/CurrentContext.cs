/*
 * Holds one static ThongTin that any code can replace through SetThongTinChung and read through
 * ThongTinChung.
 */
using JALRERO.Frm;

namespace JALRERO.SignOffline
{
    public class CurrentContext
    {
        /// <summary>
        /// Null until SetThongTinChung is first called, and each later call overwrites it.
        /// </summary>
        private static ThongTin _thongTinChung;
        public static ThongTin ThongTinChung { get { return _thongTinChung; } }

        public static void SetThongTinChung(ThongTin ttc)
        {
            _thongTinChung = ttc;
        }
    }
}
