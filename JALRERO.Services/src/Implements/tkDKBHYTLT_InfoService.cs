using System.Linq;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using JALRERO.Enum;
using LORSANIA.Data;

namespace JALRERO.Services.Implements
{
    public class tkDKBHYTLT_InfoService : tkServiceBase<tkDKBHYTLT_Info, string>, ItkDKBHYTLT_InfoService
    {
        public tkDKBHYTLT_InfoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Lấy danh sách theo đợt kê khai và công ty
        /// </summary>
        /// <param name="dotId"></param>
        /// <param name="congTyID"></param>
        /// <returns></returns>
        public tkDKBHYTLT_Info LayTheoDotKeKhai(string dotId, string congTyID)
        {
            return GetAll().FirstOrDefault(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
        }
    }
}
