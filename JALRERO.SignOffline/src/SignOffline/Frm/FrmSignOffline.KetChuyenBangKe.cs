/*
 * Signs the declaration forms of the chosen dossiers on a worker thread while a modal waiting form
 * is shown, then closes that form from the UI thread. Errors are logged and kept in _loiKySo for
 * the caller to read once the thread has joined.
 */
using JALRERO.SignOffline.Properties;
using JALRERO.Service595.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm;

namespace JALRERO.SignOffline.Frm
{
    public partial class FrmSignOffline : UserControl
    {
        #region class FileSign
        public class FileSign
        {
            public string PathFile { get; set; }
            public string PathFileSign { get; set; }
            public FileSign()
            {
            }
        }
        #endregion
        private void KetchuyenBangke(FLoading waitingForm, List<HoSoModel> lstHoSoModels, CertUtil certUtil)
        {
            _loiKySo = null;
            try
            {
                LogFile.LogToFile(LogFileType.WARN, StringUtil.ChuanHoaNgayThangNamGioPhutGiay(DateTime.Now) + " - Bắt đầu ký số kết xuất báo cáo", string.Empty);
                waitingForm.Update("Đang thực hiện ký số...");
                // Only forms whose DU_LIEU_GIAM_DINH is 0 are passed on for signing.
                List<HoSoModel> lstSoToKhaiKys = lstHoSoModels.Where(p => p.DU_LIEU_GIAM_DINH == 0).ToList();
                _ketxuat_Model.KySoToKhai(lstSoToKhaiKys, certUtil, GlobalValue.FILENAME_LOG_DANG_KY, false);
                LogFile.LogToFile(LogFileType.WARN, "Kết thúc ký số kết xuất báo cáo", string.Empty);

            }
            catch (System.Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                _loiKySo = ex.Message;
            }
            finally
            {
                // Runs even after a failure; closing the form ends the caller's ShowDialog, so
                // without it the UI would stay blocked.
                this.Invoke(new Action(() =>
                {
                    waitingForm.Close();
                }));
            }
        }
    }
}
