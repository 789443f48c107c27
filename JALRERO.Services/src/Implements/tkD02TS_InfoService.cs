/*
 * Reads single active tkD02TS_Info records for an organisation, either by declaration period or by
 * the add_info_3 value.
 */
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core.Domain;
using JALRERO.Core;
using JALRERO.Core.Interfaces;
using FX.Core;
namespace JALRERO.Services.Implements
{ 
    public class tkD02TS_InfoService : tkServiceBase<tkD02TS_Info, string>, ItkD02TS_InfoService
    {
        public tkD02TS_InfoService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public tkD02TS_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            return Query.FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }

        /// <summary>
        /// add_info_3 serves as the reference key here, and the first active match or null is
        /// returned.
        /// </summary>
        public tkD02TS_Info LayTheoRefId(string add_info_3, string congTyID)
        {
            return Query.FirstOrDefault(x => x.to_chuc_id == congTyID && x.add_info_3 == add_info_3 && x.amnd_state == "A");
        }
    }
}
