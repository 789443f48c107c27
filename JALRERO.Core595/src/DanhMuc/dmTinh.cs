/*
 * Extends dmBase with two virtual string properties, ma_cq_jalrero and ma_cq_jalrero_cu. Each
 * passes its value to and from its own backing field and is null until set.
 */
namespace JALRERO.Core595.DanhMuc
{
    public class dmTinh : dmBase
    {
        private string maCqJalrero;
        private string maCqJalreroCu;

        public virtual  string ma_cq_jalrero
        {
            get { return maCqJalrero; }
            set { maCqJalrero = value; }
        }
        public virtual string ma_cq_jalrero_cu
        {
           get { return maCqJalreroCu; }
            set { maCqJalreroCu = value; }
        }
    }
}
