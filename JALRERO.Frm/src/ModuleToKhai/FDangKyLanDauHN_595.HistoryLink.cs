/*
 * Opens a history lookup dialog modally from a link click, and releases the form's component
 * container when the form is disposed.
 */
namespace JALRERO.Frm.ModuleToKhai
{
    using System.Windows.Forms;

    public partial class FDangKyLanDauHN_595 : Form
    {
        private void lnkTraCuuLichSu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Forms shown with ShowDialog are not disposed on close, so the using block releases
            // the dialog once it returns.
            using (FTraCuuLichSuDKLanDau f = new FTraCuuLichSuDKLanDau())
            {
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not from the finalizer
            // path.
            if ((disposing != false) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
