/*
 * Looks up general configuration records for an organisation, either by matching the organisation
 * id column or by a record key passed in as a Guid.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System.Linq;
using JALRERO.Enum;

namespace JALRERO.Service595.Implements
{
    public class cfgThongTinChungService : BaseService<cfgThongTinChung, string> , IcfgThongTinChungService
    {
        public cfgThongTinChung GetByIdDonVi(string IdDonVi)
        {
            return Query.Where(x => x.to_chuc_id == IdDonVi).FirstOrDefault();
        }

        public cfgThongTinChung GetEntityById(System.Guid dotKeKhaiId)
        {
            // The Guid is converted to its string form because the base service keys these records
            // by string.
            return Getbykey(dotKeKhaiId.ToString());
        }
    }
}
