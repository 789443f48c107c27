namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : System.Windows.Forms.UserControl
    {
    }
}
