/*
 * Holds a single nullable string, nguoi_lap_bieu, on a tkBase-derived type that is not marked
 * serializable, unlike tkDKBHYTLT.
 */
namespace JALRERO.Core.Domain
{
    public class tkDKBHYTLT_Info:tkBase
    {
        #region Constructors

        public tkDKBHYTLT_Info()
        {
        }
        #endregion

        #region Fields

        private string _nguoi_lap_bieu;

        #endregion

        #region Properites

        public virtual string nguoi_lap_bieu
        {
            get
            {
                return _nguoi_lap_bieu;
            }

            set
            {
                _nguoi_lap_bieu = value;
            }
        }
        #endregion
    }
}
