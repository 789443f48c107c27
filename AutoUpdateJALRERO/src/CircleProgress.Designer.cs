using System.Drawing;

namespace AutoUpdateJALRERO
{
    partial class CircleProgress
    {
        private void InitializeControl(CircleProgress control)
        {
            control.SuspendLayout();
            control.Name = "CircleProgress";
            control.Size = new Size(501, 266);
            control.ResumeLayout(false);
        }
    }
}
