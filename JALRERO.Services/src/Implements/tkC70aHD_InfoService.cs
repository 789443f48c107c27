/*
 * Returns one tkC70aHD_Info record for a declaration period and organization from the base Query,
 * limited to rows with amnd_state "A".
 */
namespace JALRERO.Services.Implements
{
	using JALRERO.Core.Domain;
	using JALRERO.Core.Interfaces;
	using LORSANIA.Data;
	using FX.Core;
	using System.Linq;

        public class tkC70aHD_InfoService : tkServiceBase<tkC70aHD_Info, string>, ItkC70aHD_InfoService    
	{
        public tkC70aHD_InfoService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public tkC70aHD_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Null when nothing matches; no ordering decides which row is returned if several
            // match.
            return Query.FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }
    }
}
