/*
 * Shows a short modal message over the login form or the main form, found among the application's
 * open forms by matching its Name to that form's class name. Show resolves the target form and
 * passes it to ShowMessageControl. That method builds a frmDisplayMessage, applies the Warning
 * colours and disposes the form once the dialog closes. If no open form matches, nothing is
 * displayed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Lớp thông báo nhanh người dùng
    /// </summary>
    public static class ZMessageBoxToast
    {
        public static void Show(string message, FormBaseId formBaseId = FormBaseId.FormMain, int timeOut = 3, bool centerScreen = false, ToastType toastType = ToastType.Normal)
        {
            string formName = string.Empty;
            if (formBaseId == FormBaseId.FormLogin)
            {//Khi ở trong form đăng nhập
                formName = typeof(FDangNhapNew).Name;
            }
            else if (formBaseId == FormBaseId.FormMain)
            {//Khi ở FormMain
                formName = typeof(Frm.FMainNew).Name;
            }

            Form formBase = null;

            // The first open form whose Name equals the class name is used, so this relies on that
            // form's Name still being its class name.
            foreach (Form frmApp in Application.OpenForms)
            {
                if (frmApp.Name.Equals(formName))
                {
                    formBase = frmApp;
                    break;
                }
            }

            if (formBase != null)
            {
                ShowMessageControl(formBase, message, timeOut, centerScreen, toastType);
            }
        }

        /// <summary>
        /// Hiển thị thông báo lên form chỉ định
        /// Căn vào vị trí của formBase để suy ra vị trí hiển thị
        /// </summary>
        public static void ShowMessageControl(this Control frmBase, string message, int timeOut = 3, bool centerScreen = false, ToastType toastType = ToastType.Normal)
        {
            if (frmBase == null)
            {
                return;
            }

            var frm = new frmDisplayMessage(message, frmBase, timeOut, centerScreen);
            switch (toastType)
            {
                case ToastType.Warning:
                    // Warning toasts show white text on red; Normal keeps the dialog's own
                    // colours.
                    frm.LabelDisplayMessage.ForeColor = Color.White;
                    frm.LabelDisplayMessage.BackColor = Color.Red;
                    break;
                default:
                    break;
            }
            // ShowDialog blocks the caller until the message form closes, and the form is disposed
            // after that.
            frm.ShowDialog();
            frm.Dispose();
        }

        public enum FormBaseId
        {
            FormMain,
            FormLogin
        }

        public enum ToastType
        {
            Normal,
            Warning
        }
    }
}
