using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.Frm
{
    public partial class FDangKyNgung_HN : FControl
    {
        public void TaoDuLieu()
        {
            var waitingForm = new FLoading1();
            new Task(() =>
            {
                try
                {
                    var dangkyDichvu = CurrentContext.ThongTinChung.DiaBanHN ?
                   IVan.GetDangKyDichVuInfoHN(CurrentContext.ThongTinChung.IdDonVi.ToString())
                   : IVan.GetDangKyDichVuInfo(CurrentContext.ThongTinChung.IdDonVi.ToString());
                    this.dangkyDichvu = dangkyDichvu;
                    ThreadProcess.MyInvoke(this, new Action(() => HienThiDangKyDichVu(dangkyDichvu)));
                }
                catch (Exception er)
                {
                    ShowLogWinForm.ShowException_MessageBox(er, false, "");
                }
                finally
                {
                    ThreadProcess.MyInvoke(this, new Action(() => waitingForm.Close()));
                }
            }).Start();

            waitingForm.ShowDialog();
        }
    }
}
