using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
    }
}
