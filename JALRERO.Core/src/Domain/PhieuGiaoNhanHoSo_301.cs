/*
 * Extends PhieuGiaoNhanHoSo with a single extra settable string, SoToKhaiTk1.
 */
namespace JALRERO.Core.Domain
{
    public class PhieuGiaoNhanHoSo_301 : PhieuGiaoNhanHoSo
    {
        public string SoToKhaiTk1
        {
            get;
            set;
        }       
    }
}
