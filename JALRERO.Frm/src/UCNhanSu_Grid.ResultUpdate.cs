/*
 * Resets one labor record's result code to the no-check value inside a transaction, then closes
 * the waiting form and reports the outcome to the user. The record is loaded by key, updated and
 * committed. On failure the transaction is rolled back, the error is logged and shown, and the
 * exception is rethrown, so the success steps run only after a commit.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using LoggerAutoCost;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO;
using Newtonsoft.Json;
using JALRERO.Frm.Properties;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using JALRERO.Utils.Sign;
using TokenUtil;
using System.Linq.Expressions;
using JALRERO.SignXML;
using LORSANIA.Data;
using FX.Utils;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Trichdo595;
using JALRERO.DRAROLOR.Parameter;
using JALRERO.Core595.Model;

namespace JALRERO.Frm
{
    /// <summary>
    /// Danh sách đối nhân sự
    /// </summary>
    public partial class UCNhanSu_Grid : UserControl
    {
        private void ResultUpdate(InsLaoDongService nsLaoDongService, FLoading1 frmWaiting, Guid laoDongId)
        {
            bool updateSuccess = false;
            // The returned handle is what CommitTran or RoolbackTran later receives, so both paths
            // end the same transaction.
            var service = nsLaoDongService.BeginTran();
            try
            {
                frmWaiting.SetMessageAndShow(FConstants.UPDATING_RESULT_MESSAGE);
                nsLaoDong xuatBienBan = nsLaoDongService.Getbykey(laoDongId);
                xuatBienBan.ResultCode = TichDiemConstant.Result_Code_NOCHECK;
                nsLaoDongService.Update(xuatBienBan);
                nsLaoDongService.CommitTran(service);
                updateSuccess = true;
                // Cleared only after the commit, so a failed save leaves the pending edits
                // flagged.
                hasUnsavedChanges = false;
            }
            catch (Exception ex)
            {
                nsLaoDongService.RoolbackTran(service);
                LogSystem.Error(ex, LogFileType.Error, "");
                this.StartNewAction(() =>
                {
                    frmWaiting.Close();
                    MessageBox.Show($"Cập nhật thất bại", LogConstants.AppCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
                // Rethrowing skips the success block below, so the caller also sees the failure.
                throw ex;
            }
            this.StartNewAction(() =>
            {
                frmWaiting.Close();

                if (updateSuccess)
                {
                    new frmShowQuickMessage("Lưu kết quả thành công.").ShowPopup(this);
                    // Set before RefillDataAfterPost, which runs right after it in the same
                    // action.
                    reloadMode = 1;
                    RefillDataAfterPost();
                }
            });
        }
    }
}
