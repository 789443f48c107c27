/*
 * Reads the general-information config (cfgThongTinChung, aliased from the Core595 domain) through
 * BaseService. GetByIdDonVi returns the first row for an organisation, or null when there is none,
 * and does not order among duplicates.
 */
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using LORSANIA.Data;
using cfgThongTinChung = JALRERO.Core595.Domain.cfgThongTinChung;
using NHibernate.Linq;
using System.Linq;

namespace JALRERO.Services.Implements
{
    public class cfgThongTinChungService : BaseService<cfgThongTinChung, string>, IcfgThongTinChungService
    {
        public cfgThongTinChungService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public cfgThongTinChung GetByIdDonVi(string IdDonVi)
        {
            return Query.Where(x => x.to_chuc_id == IdDonVi).FirstOrDefault();
        }
    }
}
