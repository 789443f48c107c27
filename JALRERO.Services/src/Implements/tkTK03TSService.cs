/*
 * Fetches the single tkTK3TS record of a declaration period and organization. The parameterless
 * constructor uses DefaultSessionFactoryConfigPath.
 */
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;
using System.Linq;

namespace JALRERO.Services.Implements
{
    public class tkTK03TSService : tkServiceBase<tkTK3TS, string>, ItkTK03TSService
    {
        #region contructors

        public tkTK03TSService()
            : base(DefaultSessionFactoryConfigPath)
        {
        }

        public tkTK03TSService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Lay tk03_ts
        /// </summary>
        /// <param name="dotId"></param>
        /// <param name="congTyID"></param>
        /// <returns></returns>
        public tkTK3TS LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Returns null when no active row matches. With no ordering, the row returned when
            // several match is not fixed by this code.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state=="A").FirstOrDefault();
        }

        #endregion

    }
}
