/*
 * Holds six text values under plain get/set properties, each backed by its own private field. The
 * constructor sets every property to an empty string, so a fresh instance never reports null.
 */
namespace JALRERO.Core.Domain
{
    public class PhieuGiaoNhanHoSo
    {
        #region Constructor

        /// <summary>
        /// Each property starts as empty text rather than the null default, so callers can read or
        /// concatenate values at once without null checks. The setters do not check what they are
        /// given, so a null assigned later is kept.
        /// </summary>
        public PhieuGiaoNhanHoSo()
        {
            this.SoHoSo = string.Empty;
            this.TenDonVi = string.Empty;
            this.MaDonVi = string.Empty;
            this.DienThoai = string.Empty;
            this.Email = string.Empty;
            this.DiaChi = string.Empty;
        }
        #endregion

        #region Fields

        /// <summary>
        /// SoHoSo reads and writes this field, even though the two names differ.
        /// </summary>
        private string _sofile;
        private string _tendonvi;
        private string _madonvi;
        private string _dienthoai;
        private string _email;
        private string _diachi;


        #endregion

        #region Properites

        /// <summary>
        /// A pass-through property with no trimming or validation; the same pattern repeats for the
        /// five properties below.
        /// </summary>
        public string SoHoSo
        {
            get { return _sofile; }
            set { _sofile = value; }
        }

        public string TenDonVi
        {
            get { return _tendonvi; }
            set { _tendonvi = value; }
        }

        public string MaDonVi
        {
            get { return _madonvi; }
            set { _madonvi = value; }
        }

        public string DienThoai
        {
            get { return _dienthoai; }
            set { _dienthoai = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string DiaChi
        {
            get { return _diachi; }
            set { _diachi = value; }
        }
        #endregion
    }
}
