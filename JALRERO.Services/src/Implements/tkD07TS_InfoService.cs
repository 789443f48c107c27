/*
 * Fetches the single info record with amnd_state "A" for one organization and declaration batch.
 */
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;

    /// <summary>
    /// tkD07TS_Info Service
    /// </summary>
    public class tkD07TS_InfoService : tkServiceBase<tkD07TS_Info, string>, ItkD07TS_InfoService
    {
        /// <summary>
        /// tkD07TS_Info Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkD07TS_InfoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public tkD07TS_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Returns null when nothing matches. With several matches, no ordering decides which
            // one comes back.
            return Query.FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }
    }
}
