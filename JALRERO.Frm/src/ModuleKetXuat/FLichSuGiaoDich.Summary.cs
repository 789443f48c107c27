using JALRERO.Core595;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using Castle.MicroKernel.Registration;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
    /// <summary>
    /// Form hiển thị báo cáo kết xuất đã upload lên server
    /// </summary>
    public partial class FLichSuGiaoDich : UserControl
    {
    }
}
