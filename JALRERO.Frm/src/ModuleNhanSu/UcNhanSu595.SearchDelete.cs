/*
 * These helpers run while an FLoading1 waiting form is open: one fetches a page of staff search
 * results, the other deletes the chosen workers, and on request also deletes them on the server.
 * Both report back through ref parameters rather than return values. Both close the waiting form
 * in finally through ThreadProcess.MyInvoke, so the form closes whether the work succeeds or
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Utils;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        private void TimKiemNhanSu(FLoading1 waitingForm, ref List<NsLaoDongModel> lstNhanSu)
        {
            waitingForm.Update("Đang tra cứu danh sách lao động...");
            try
            {
                // Passes the current page and page size and gets the total match count back
                // through totalItem for paging. On an exception lstNhanSu keeps whatever the
                // caller passed in.
                lstNhanSu = nsLaoDongModelService.TimKiemNhanSu(CurrentContext.ThongTinChung.IdDonVi, txtKeyWord.Text, cbPhongBan.Value.ToString(), currentPage, pageSize, ref totalItem);

                for (int i = 0; i < lstNhanSu.Count; i++)
                {
                    // MaPhongBan is overwritten with the department name for display, so after
                    // this step the list no longer holds department keys; codes with no matching
                    // department are left unchanged.
                    var ph = phongBanService.Getbykey(lstNhanSu[i].MaPhongBan);
                    if (ph != null)
                        lstNhanSu[i].MaPhongBan = ph.ten;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                // The message box is shown through MyInvoke so that it runs on the control's UI
                // thread.
                ThreadProcess.MyInvoke(this, () =>
                {
                    MessageBox.Show("Tra cứu danh sách lao động không thành công. " + ex.Message);
                });
            }
            finally
            {
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }
        }

        /// <summary>
        /// success is only ever set to false here, so the caller must start it as true;
        /// messageResult is left untouched when everything succeeds.
        /// </summary>
        private void XoaNhanSu(FLoading1 waitingForm, List<NsLaoDongModel> listNhanSu, bool isDeleteFromServerNORVOVAN, ref bool success, ref string messageResult)
        {
            waitingForm.Update("Đang xoá thông tin ...");
            try
            {
                // The local delete runs first and uses only the IDs; the server is contacted only
                // when that delete reports success.
                if (nsLaoDongModelService.Delete(listNhanSu.Select(t => t.ID).ToList()))
                {
                    if (isDeleteFromServerNORVOVAN)
                    {
                        waitingForm.Update("Xóa danh sách lao động trên server...");
                        // The whole list of models, not just the IDs, is serialized to JSON and
                        // then Base64-encoded before it is sent with the stored login name and
                        // encrypted password.
                        var deleteData = StringUtil.Base64Encode(JsonUtils.Serialize(listNhanSu));
                        if (ConnectGateway.DeleteLaoDongInServer(CurrentContext.ThongTinChung.TenDangNhap, CurrentContext.ThongTinChung.MatKhauMaHoa, deleteData).OutEnum != EnumMessageReturn.Success)
                        {
                            // At this point the local rows are already deleted, so a failed server
                            // call leaves local and server data different while still reporting
                            // failure.
                            success = false;
                            messageResult = "Lỗi xóa dữ liệu lên server";
                            return;
                        }
                    }
                }
                else
                {
                    success = false;
                    messageResult = "Xóa danh sách lao động không thành công";
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                success = false;
                messageResult = "Xóa danh sách lao động không thành công. " + ex.Message;
            }
            finally
            {
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }
        }
    }
}
