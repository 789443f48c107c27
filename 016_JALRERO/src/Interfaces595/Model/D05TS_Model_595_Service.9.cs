namespace JALRERO.Interfaces595.Model
{
    using JALRERO.Service595;

    public partial class D05TS_Model_595_Service : BaseModel
    {
    }
}
