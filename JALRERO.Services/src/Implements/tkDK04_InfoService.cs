/*
 * Fetches the one info record with amnd_state "A" for a given organization and declaration batch.
 */
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;

    /// <summary>
    /// tkDK04_Info Service
    /// </summary>
    public class tkDK04_InfoService : tkServiceBase<tkDK04_Info, string>, ItkDK04_InfoService
    {
        /// <summary>
        /// tkDK04_Info Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkDK04_InfoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public tkDK04_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Returns null when no row matches. If several match, no ordering fixes which one is
            // returned.
            return Query.FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }
    }
}
