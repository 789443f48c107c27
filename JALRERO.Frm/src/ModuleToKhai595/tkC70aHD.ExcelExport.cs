/*
 * Reports Excel export progress on the loading form, sending one percentage update for each item
 * in _listC70aHDToXmlDetail.
 */
namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : UcBase595
    {
        protected void ExportWithTemlateToExcel()
        {
            var list = _listC70aHDToXmlDetail;

            var count = list.Count;
            ZThreadLoadingFrm.UpdateLoading("Bắt đầu kết xuất dữ liệu ra file Excel");
            for (var index = 0; index < count; index++)
            {
                // Integer math truncates, so index 3 of 8 gives 37 and the value stays below 100;
                // an empty list skips the loop, so there is no division by zero.
                var percent = (index*100)/count;
                ZThreadLoadingFrm.UpdateLoading(@"Đang kết xuất dữ liệu chi tiết ra file Excel: " + percent +  @"%");
            }
        }
    }
}
