using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface InsNhanSuService : IBaseService<nsNhanSu, string>
    {
    }
}
