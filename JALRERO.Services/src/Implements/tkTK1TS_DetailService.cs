/*
 * Finds the active tkTK1TS_Detail record of an organisation that belongs to a given tkTK1TS
 * through its tk1_id.
 */
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core.Domain;
using JALRERO.Core;
using JALRERO.Core.Interfaces;
using FX.Core;
namespace JALRERO.Services.Implements
{ 
    public class tkTK1TS_DetailService : tkServiceBase<tkTK1TS_Detail, string>, ItkTK1TS_DetailService
    {
        public tkTK1TS_DetailService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Returns the first match, or null when no active match exists.
        /// </summary>
        public tkTK1TS_Detail LayTheoRefId(string tkTK1TSID, string congTyID)
        {
            return Query.FirstOrDefault(x => x.to_chuc_id == congTyID && x.tk1_id == tkTK1TSID && x.amnd_state == "A");
        }
    }
}
