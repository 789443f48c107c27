// Stand-in for the Infragistics library (commercial, can't be had here): the older Infragistics.Excel namespace,
// which the project's code only names in `using` lines; its workbook model is Infragistics.Documents.Excel.
namespace Infragistics.Excel
{
    internal static class NamespaceMarker
    {
    }
}
