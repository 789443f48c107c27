/*
 * Loads the unit's service-registration data on a background task while a modal loading dialog
 * blocks the form, then displays it on the UI thread. The gateway call is chosen by the DiaBanHN
 * flag, and its result is kept in the dangkyDichvu field.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Properties;
using JALRERO.Utils;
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
            // The work starts only once the dialog is shown, so Close cannot run before ShowDialog
            // begins waiting.
            waitingForm.Shown += (s, e) => new Task(() =>
            {
                try
                {
                    ThongTin thongTin = CurrentContext.ThongTinChung;
                    var dangkyDichvu = thongTin.DiaBanHN ?
                   ConnectGateway.GetDangKyDichVuInfoHN(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa)
                   : ConnectGateway.GetDangKyDichVuInfo(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa);
                    this.dangkyDichvu = dangkyDichvu;
                    // Display is marshalled through the dialog because form controls must not be
                    // touched from the worker task.
                    ThreadProcess.MyInvoke(waitingForm, new Action(() => HienThiDangKyDichVu(dangkyDichvu)));
                }
                catch (Exception er)
                {
                    ShowLogWinForm.ShowException_MessageBox(er, false, "");
                }
                finally
                {
                    // Closing here on success or failure releases ShowDialog so the dialog can be
                    // disposed.
                    ThreadProcess.MyInvoke(waitingForm, new Action(() => waitingForm.Close()));
                }
            }).Start();

            waitingForm.ShowDialog();
            waitingForm.Dispose();
        }
    }
}
