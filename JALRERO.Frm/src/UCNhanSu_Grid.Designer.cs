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
            totalPage = totalRecord == 0 ? 1 : totalRecord / recordPerPage + extraPage;

            this.ultraButton2.Enabled = true;
            this.ultraButton3.Enabled = true;
            this.ultraButton4.Enabled = true;
            this.ultraButton5.Enabled = true;

            if (currentPage == 1)
            {
                this.ultraButton2.Enabled = false;
                this.ultraButton3.Enabled = false;
            }

            if (currentPage == totalPage)
            {
                this.ultraButton4.Enabled = false;
                this.ultraButton5.Enabled = false;
            }

            this.ultraLabel2.Text = string.Concat(currentPage.ToString(), GetString(107020), (object)totalPage);
            this.ultraLabel1.Text = GetString(107026) + totalRecord.ToString();
        }
    }
}
