using JALRERO.Core595.Domain;
using LORSANIA.Data;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Adds a lookup by IdDonVi on top of the string-keyed base operations inherited from
    /// IBaseService.
    /// </summary>
    public interface IcfgThongTinChungService : IBaseService<cfgThongTinChung, string>
    {
        cfgThongTinChung GetByIdDonVi(string IdDonVi);

        /// <summary>Print settings of a declaration batch: the row keyed by the batch id.</summary>
        cfgThongTinChung GetEntityById(System.Guid dotKeKhaiId);
    }
}
