using System.Windows.Forms;
using JALRERO.Frm.ModuleHeThong;

namespace JALRERO.Frm.Frm
{
    public partial class ThongTinChung : UcBaseThongTin
    {
        public ThongTinChung()
        {
            InitializeComponent();
            InitControl();
            VisibleExpander = false;
        }
    }
}
