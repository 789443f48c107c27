using System;
using System.Windows.Forms;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Gọi hành động trên luồng giao diện của control (như Utils.MyInvoke của chương trình cập nhật).
    /// </summary>
    public static class ThreadProcess
    {
        public static void MyInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
