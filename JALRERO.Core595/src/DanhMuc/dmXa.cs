/*
 * Extends dmBase with seven virtual string properties. Each passes its value straight to and from
 * a private backing field, so every value is null until set and is stored exactly as given.
 */
namespace JALRERO.Core595.DanhMuc
{
    public class dmXa : dmBase
    {
        private string maTinhThanh;
        private string maQuanHuyen;
        private string maQuanHuyenCu;
        private string maHanhChinh;
        private string khuVuc;
        private string heSoKhuVuc;
        private string maCu;

        public virtual string ma_tinh_thanh
        {
            get { return maTinhThanh; }
            set { maTinhThanh = value; }
        }
        public virtual string ma_quan_huyen
        {
            get { return maQuanHuyen; }
            set { maQuanHuyen = value; }
        }
        public virtual string ma_quan_huyen_cu
        {
            get { return maQuanHuyenCu; }
            set { maQuanHuyenCu = value; }
        }
        public virtual string ma_hanh_chinh
        {
            get { return maHanhChinh; }
            set { maHanhChinh = value; }
        }
        public virtual string khu_vuc
        {
            get { return khuVuc; }
            set { khuVuc = value; }
        }
        /// <summary>
        /// he_so_khu_vuc is held as a string, not a number. A caller that does arithmetic with it
        /// must parse it first and handle null or non-numeric text.
        /// </summary>
        public virtual string he_so_khu_vuc
        {
            get { return heSoKhuVuc; }
            set { heSoKhuVuc = value; }
        }
        public virtual string ma_cu
        {
            get { return maCu; }
            set { maCu = value; }
        }
    }
}
