/*
 * Picks a user-facing stop dialog for an exception by checking substrings of its message, then
 * writes the exception to the log file. The checks run in order and the first match wins. When
 * nothing matches, the dialog shows the exception's own message, the caller's text, or only the
 * prefix. If showing the dialog or logging throws, that new exception is shown with the bare
 * prefix and logged.
 */
using System;
using System.Linq;

namespace JALRERO.Frm
{
    public static class ShowLogWinForm
    {
        public static void ShowException_MessageBox(this Exception exception, bool showMessageException = false, string strMessage = "")
        {

            try
            {
                // Name-resolution failures show no dialog and are logged here; they are logged
                // again at the end of the try block.
                if (exception.Message.Contains("The remote name could not be resolved"))
                {
                    LogFile.LogExceptionToFile(exception);
                }
                else if (exception.Message.Contains("Value cannot be null"))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("Dữ liệu bị null!", "Thông báo");
                }
                else if (exception.Message.Contains("Input string"))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("Dữ liệu phát sinh ngoại lệ về số!", "Thông báo");
                }
                else if (exception.Message.Contains("Data at the root level is invalid"))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("Dữ liệu nhập vào không có tiền tố!", "Thông báo");
                }
                else if (exception.Message.Contains("Unable to connect to the remote server"))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("Không thể kết nối tới máy chủ!", "Thông báo");
                }
                else if (exception.Message.Contains("Cannot insert duplicate"))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("Dữ liệu bị trùng khóa!", "Thông báo");
                }
                else if (exception.Message.Contains("Time-out"))
                {
                    System.Windows.Forms.ZMessageNotify.OkStop("Quá thời gian thực hiện!", "Thông báo");
                }
                else
                {
                    // showMessageException outranks strMessage. For example, the arguments (true,
                    // "abc") show the exception's message and ignore "abc".
                    if (showMessageException)
                    {
                        System.Windows.Forms.ZMessageNotify.OkStop("Lỗi: " + exception.Message, "Thông báo");
                    }
                    else if (!string.IsNullOrEmpty(strMessage))
                    {
                        System.Windows.Forms.ZMessageNotify.OkStop("Lỗi: " + strMessage, "Thông báo");
                    }
                    else
                    {
                        System.Windows.Forms.ZMessageNotify.OkStop("Lỗi: ", "Thông báo");
                    }

                }
                // This runs after every branch, so each handled exception is logged at least once,
                // even when a dialog was shown.
                LogFile.LogExceptionToFile(exception);
            }
            catch (Exception ex)
            {
                // The exception logged here is the failure from notifying or logging, not the
                // exception passed in.
                System.Windows.Forms.ZMessageNotify.OkStop("Lỗi: ", "Thông báo");
                LogFile.LogExceptionToFile(ex);
            }
        }
    }
}
