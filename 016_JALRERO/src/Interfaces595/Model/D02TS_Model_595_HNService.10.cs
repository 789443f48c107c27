using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
    }
}
