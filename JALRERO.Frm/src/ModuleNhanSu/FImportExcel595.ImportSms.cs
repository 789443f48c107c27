/*
 * Runs the SMS import through _importService.ImportSMS with the file name and the results of
 * GetWhereIdLDONActive and GetWhereIdLTSNActive, forwarding progress text to the waiting form. UI
 * work goes through Invoke onto the form's thread, where the dialog closes and the keys of the
 * result dictionary are bound to the grid. On an error the message is shown and the dialog still
 * closes.
 */
#region

using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Enum;
using System;
using System.Windows.Forms;
using System.Linq;

#endregion

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        #region Ham xu ly su kien
        /// <summary>
        /// Thuc hien nhap lieu
        /// </summary>
        private void DoImport(FLoading1 waitingForm)
        {
            try
            {
                _ketQuaImport = _importService.ImportSMS(_fileName, GetWhereIdLDONActive(), GetWhereIdLTSNActive(), ref _thongBaoImport, strMessage => { waitingForm.UpdateWaitingFile(strMessage); });
                Invoke(new Action(() =>
                {
                    waitingForm.CloseWaitDialog();
                    // A null result returns before the tab control is made visible, unlike the
                    // error path, which shows it.
                    if (_ketQuaImport == null) return;
                    _bindingSourceLaoDong.DataSource = _ketQuaImport.Keys.ToList();
                    grdLaoDongImport.DataSource = _bindingSourceLaoDong;
                    xtraTabControl1.Visible = true;
                }));
            }
            catch (Exception ex)
            {
                ex.ShowErrorMessage(LogFileType.Error, "");
                Invoke(new Action(() => { waitingForm.CloseWaitDialog(); xtraTabControl1.Visible = true; }));
            }
        }

        #endregion
    }
}
