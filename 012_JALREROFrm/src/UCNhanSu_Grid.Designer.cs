using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPageInfo(int currentPage, int recordPerPage, int totalRecord)
        {
            int totalPage = 0;
            int extraPage = totalRecord % recordPerPage == 0 ? 0 : 1;
            totalPage = totalRecord / recordPerPage + extraPage;

            this.LlU03o8Kng.Enabled = true;
            this.CqB05lpxUk.Enabled = true;
            this.kcr0DXMCof.Enabled = true;
            this.Ed20t5JOsj.Enabled = true;

            if (currentPage == 1)
            {
                this.LlU03o8Kng.Enabled = false;
                this.CqB05lpxUk.Enabled = false;
            }

            if (currentPage == totalPage)
            {
                this.kcr0DXMCof.Enabled = false;
                this.Ed20t5JOsj.Enabled = false;
            }

            this.cDC0VCcfqa.Text = string.Concat(currentPage.ToString(), hkO3UOJqNODqsxkW5Lh(107020), (object)totalPage);
            this.p6M0x8peCH.Text = hkO3UOJqNODqsxkW5Lh(107026) + totalRecord.ToString();
        }
    }
}
