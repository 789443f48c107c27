/*
 * Reads and deletes detail rows (tkDinhKem_Detail) that point to a parent attachment through
 * reference_id.
 */
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    public class tkDinhKem_DetailService : tkServiceBase<tkDinhKem_Detail, string>, ItkDinhKem_DetailService
    {

        #region contructors

        public tkDinhKem_DetailService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        #endregion

        public List<tkDinhKem_Detail> LayTheoRefId(string tkDinhKemID, string congTyID)
        {
            // The lookup is limited to the given organization and to active rows.
            return this.Query.Where(x => x.to_chuc_id == congTyID && x.reference_id == tkDinhKemID && x.amnd_state == "A").ToList();
        }

        public void Delete_ByReferenceId(string id)
        {
            // Every row with this reference_id is removed, whatever its organization or
            // amnd_state, through one Delete call per entity.
            foreach (var item in Query.Where(c => c.reference_id == id))
            {
                Delete(item);
            }
        }
    }
}
