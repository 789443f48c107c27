/*
 * Declares two free-text string properties that IC70aHD_595 adds to its combined record.
 */
namespace JALRERO.Core595.Domain.C70aHD
{
    public interface IBase_CheDo_DieuChinh_C70aHD
    {
        string DienGiaiNoiDung { get; set; }
        string LyDo { get; set; }
    }
}
