/*
 * Extension methods that set up a form's window and host a form or control inside a container.
 * AddControlToPanel empties the container and adds the new child docked to fill it. When the child
 * is a Form, it is first turned into a borderless non-top-level child. StyleForm then runs with
 * its default flags and the form is shown.
 */
using JALRERO.SignOffline.Properties;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Utils
{
    public static class ControlsProcess
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StyleForm(this Form frm, string name = "", string text = "", bool isNotBorderStyle = true, bool isMinMax = false)
        {
            frm.StartPosition = FormStartPosition.CenterScreen;
            // The default (true) makes the window borderless; passing false gives a fixed dialog
            // border.
            frm.FormBorderStyle = (isNotBorderStyle) ? FormBorderStyle.None : FormBorderStyle.FixedDialog;
            if (!string.IsNullOrEmpty(name))
                frm.Name = name;
            if (!string.IsNullOrEmpty(text))
                frm.Text = text;
            // Passing true pins the form to its current Size by setting the minimum and maximum
            // sizes to it, and hides both window buttons; otherwise the form opens maximized.
            if (isMinMax)
            {
                frm.MaximumSize = frm.Size;
                frm.MinimumSize = frm.Size;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
            }
            else
            {
                frm.WindowState = FormWindowState.Maximized;
            }
            // Passing false resumes layout without forcing an immediate layout pass.
            frm.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddControlToPanel(this Control panelControl, Control controlAdd, string name = "", string text = "")
        {
            UltraPanel ultraPanel = panelControl as UltraPanel;
            UltraTabPageControl tabPage = panelControl as UltraTabPageControl;
            UltraGroupBox groupBox = panelControl as UltraGroupBox;
            // Containers are tested in this order: UltraPanel (whose children live in ClientArea),
            // then Panel or tab page, then group box. For any other container nothing is cleared
            // or added.
            if (ultraPanel != null)
                ultraPanel.ClientArea.Controls.Clear();
            else if (panelControl is Panel || tabPage != null)
                panelControl.Controls.Clear();
            else if (groupBox != null)
                groupBox.Controls.Clear();
            Form frm = controlAdd as Form;
            if (frm != null)
            {
                frm.TopMost = false;
                // WinForms refuses to add a top-level form as a child control, so TopLevel must be
                // cleared before the Add calls below.
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Dock = DockStyle.Fill;
                if (ultraPanel != null)
                    ultraPanel.ClientArea.Controls.Add(controlAdd);
                else if (panelControl is Panel || tabPage != null)
                    panelControl.Controls.Add(controlAdd);
                else if (groupBox != null)
                    groupBox.Controls.Add(controlAdd);
                // With default arguments the hosted form stays borderless and is set to Maximized;
                // name and text are applied only when non-empty.
                frm.StyleForm(name, text);
                frm.Show();
                return;
            }
            // Non-form children are docked to fill after being added and then given focus.
            if (ultraPanel != null)
            {
                ultraPanel.ClientArea.Controls.Add(controlAdd);
                controlAdd.Dock = DockStyle.Fill;
                controlAdd.Focus();
            }
            else if (panelControl is Panel || tabPage != null)
            {
                panelControl.Controls.Add(controlAdd);
                controlAdd.Dock = DockStyle.Fill;
                controlAdd.Focus();
            }
            else if (groupBox != null)
            {
                groupBox.Controls.Add(controlAdd);
                controlAdd.Dock = DockStyle.Fill;
                controlAdd.Focus();
            }
        }
    }
}
