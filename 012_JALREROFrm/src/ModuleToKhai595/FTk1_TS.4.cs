namespace JALRERO.Frm.ModuleToKhai595
{
    using System.Windows.Forms;

    public partial class FTk1_TS : Form
    {
    }
}
