
/*
 * Describes one plan option by code, name, note, enum categories, an integer priority and a ratio,
 * with the constructor filling in defaults.
 */
namespace JALRERO.Core
{
    public class PhuongAnModel
    {
        public string ma { get; set; }
        public string ten { get; set; }
        public string GhiChu { get; set; }
        public HasCamKetTraThe hasCamKetTraThe { get; set; }
        public LoaiPhuongAn Loai { get; set; }
        public int DoUuTien { get; set; }
        public double TiLe { get; set; }
        public PhuongAn ID { get; set; }
        public LoaiPhuongAn959 LoaiPhuongAn959 { get; set; }

        /// <summary>
        /// GhiChu and ID are not assigned here and keep their type defaults, so GhiChu starts as
        /// null while ma and ten start empty.
        /// </summary>
        public PhuongAnModel()
        {
            this.ma = "";
            this.ten = "";
            this.hasCamKetTraThe = HasCamKetTraThe.KhongCamKet;
            this.Loai = LoaiPhuongAn.DieuChinh;
            this.DoUuTien = 2;
            this.TiLe = 32.5;
            this.LoaiPhuongAn959 = LoaiPhuongAn959.MacDinh;
        }
    }
}
