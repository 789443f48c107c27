namespace JALRERO.Frm.ModuleToKhai
{
    using System.Windows.Forms;

    public partial class FDangKyLanDauHN_595 : Form
    {
        private void lnkTraCuuLichSu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new FTraCuuLichSuDKLanDau().ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing != false) && (this.rGwp5OgbCZ != null))
            {
                this.rGwp5OgbCZ.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
