/*
 * Declares two string properties that IM01BHSB_595 mixes into its combined record.
 */
namespace JALRERO.Core595.Domain.M01BHSB
{
    public interface IBase_CheDo_DieuChinh_M01BHSB
    {
        string DotDaGiaiQuyet { get; set; }
        string LyDoDieuChinh { get; set; }
    }
}
