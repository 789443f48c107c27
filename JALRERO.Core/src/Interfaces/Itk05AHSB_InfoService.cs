using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// The info record for a period and unit. This is one object rather than a paged list.
    /// </summary>
    public interface Itk05AHSB_InfoService : ItkService<tk05AHSB_Info,string>
    {
        /// <summary>
        /// Lấy thông tin tờ khai theo đợt kê khai và Id công ty
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="congTyID">Id đơn vị</param>
        /// <returns></returns>
        tk05AHSB_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
