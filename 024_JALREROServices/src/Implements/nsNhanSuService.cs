using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using LORSANIA.Data;

namespace JALRERO.Services.Implements
{
    public class nsNhanSuService : BaseService<nsNhanSu, string>, InsNhanSuService
    {
        public nsNhanSuService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
    }
}
