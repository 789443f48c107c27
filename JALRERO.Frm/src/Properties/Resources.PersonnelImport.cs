namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the employee grid's import and template links; the first commit ships no .resx, so the texts whose
    /// content the name and the callers show are written out plainly.
    /// </summary>
    internal partial class Resources
    {
        internal static string TAI_FILE_MAU_MESSAGE => "Tải file mẫu import nhân sự";
        internal static string FILE_MAU_EXTENSIONS => ".xls";
    }
}
