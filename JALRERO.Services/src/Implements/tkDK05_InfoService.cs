/*
 * Fetches the single info record with amnd_state "A" for one organization and declaration batch.
 */
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;

    /// <summary>
    /// tkDK05_Info Service
    /// </summary>
    public class tkDK05_InfoService : tkServiceBase<tkDK05_Info, string>, ItkDK05_InfoService
    {
        /// <summary>
        /// tkDK05_Info Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkDK05_InfoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public tkDK05_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Returns null when nothing matches. Among several matches, none is preferred by any
            // ordering.
            return Query.FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }
    }
}
