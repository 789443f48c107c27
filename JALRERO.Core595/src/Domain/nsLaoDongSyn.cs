/*
 * Adds five string properties to nsLaoDongBase; it shares IDServer with nsLaoDong but lacks
 * HeSoChenhLechBaoLuu.
 */
namespace JALRERO.Core595.Domain
{
    public class nsLaoDongSyn: nsLaoDongBase
    {
        public virtual string SynFromTable { get; set; }
        public virtual string IDSyn { get; set; }
        public virtual string DiaChiThuongTru { get; set; }
        public virtual string DiaChiTamTru { get; set; }
        public virtual string IDServer { get; set; }
    }
}
