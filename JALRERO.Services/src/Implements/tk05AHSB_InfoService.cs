/*
 * Fetches one tk05AHSB_Info row for a declaration period and organization from the base class's
 * Query.
 */
namespace JALRERO.Services.Implements
{
	using JALRERO.Core.Domain;
	using JALRERO.Core.Interfaces;
	using System.Linq;

        public class tk05AHSB_InfoService : tkServiceBase<tk05AHSB_Info, string>, Itk05AHSB_InfoService    
	{
		public tk05AHSB_InfoService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public tk05AHSB_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Only rows with amnd_state "A" count; with no match the result is null, and when
            // several match, no ordering decides which one is returned.
            return Query.FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }
    }
}
