namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the declaration screens (UcBase595 and the batch host). No .resx ships: hidden texts show as "[name]".
    /// </summary>
    internal partial class Resources
    {
        internal static string BaseModel => "[BaseModel]";
    }
}
