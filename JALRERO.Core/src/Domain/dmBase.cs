namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Base of the old reference lists: the same ID, ma and ten as the 595 lists.
    /// </summary>
    public class dmBase : JALRERO.Core595.DanhMuc.dmBase
    {
        /// <summary>Gives the text properties still unset an empty value, as domain does.</summary>
        protected virtual void UpdateFormatPropertyValue()
        {
            domain.FormatPropertyValue(this);
        }
    }
}
