using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Utils;


namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcPhuLuc595 : System.Windows.Forms.UserControl
    {
    }
}
