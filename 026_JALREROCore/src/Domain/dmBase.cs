namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Base of the old reference lists: the same ID, ma and ten as the 595 lists.
    /// </summary>
    public class dmBase : JALRERO.Core595.DanhMuc.dmBase
    {
    }
}
