/*
 * Plain data record for one JSON configuration entry, which QuyTrinhUtil keys by maHoSo.
 */
namespace JALRERO.Utils
{
    public class QuyTrinhConfig
    {
        public string maHoSo { get; set; }
        public string maHoSoDayDu { get; set; }
        public string[] dsToKhai { get; set; }
        public string tenHoSo { get; set; }
        public string loai { get; set; }
    }
}
