/*
 * Extends the base service for cfgThongTinChung, the Core595 type aliased below, with a lookup by
 * unit id.
 */
using LORSANIA.Data;
using cfgThongTinChung = JALRERO.Core595.Domain.cfgThongTinChung;

namespace JALRERO.Core.Interfaces
{
    public interface IcfgThongTinChungService : IBaseService<cfgThongTinChung, string>
    {
        cfgThongTinChung GetByIdDonVi(string IdDonVi);
    }
}
