/*
 * Static extension helpers for WinForms and Infragistics containers: they set a form's position,
 * border and size, swap the single hosted child of a panel, tab page or group box, find controls
 * by type or name, and let a control drag its form. AddControlToPanel disposes and clears whatever
 * the container holds, then either embeds a Form as a non-top-level child styled through StyleForm
 * or docks a user control to fill. GetUcControlFromPanel reads back from the same three container
 * kinds. The drag handlers added by MoveObj all share three static fields. ApplicationExit asks
 * for confirmation, then calls a public ApplicationExitCheckDataSave method on the given object by
 * reflection.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JALRERO.Frm.Utils
{
    public static class UIControls
    {
        /// <summary>
        /// Shared by every control wired through MoveObj: 1 while any mouse button is held down on
        /// such a control, 0 after it is released.
        /// </summary>
        private static int _mouseDown;
        /// <summary>
        /// Press point in the control's client coordinates, later subtracted from the cursor's
        /// screen position to place the form.
        /// </summary>
        private static int _mouseOffsetX;
        private static int _mouseOffsetY;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StyleForm(this Form frm, string name = "", string text = "", bool isNotBorderStyle = true, bool isMinMax = false)
        {
            frm.StartPosition = FormStartPosition.CenterScreen;
            // The default isNotBorderStyle of true gives a borderless form; false gives a fixed
            // dialog frame.
            frm.FormBorderStyle = isNotBorderStyle ? FormBorderStyle.None : FormBorderStyle.FixedDialog;
            if (!string.IsNullOrEmpty(name))
                frm.Name = name;
            if (!string.IsNullOrEmpty(text))
                frm.Text = text;

            // With isMinMax true, the size is locked by clamping both limits to the current size,
            // and the min/max boxes are hidden; otherwise the form opens maximized.
            if (isMinMax)
            {
                frm.MaximumSize = frm.Size;
                frm.MinimumSize = frm.Size;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
            }
            else
            {
                frm.WindowState = FormWindowState.Maximized;
            }
            // Passing false ends a layout suspension without forcing an immediate layout pass.
            frm.ResumeLayout(false);
        }
        /// <summary>
        /// Hàm thêm control vào panel, và design controll vào panel.
        /// </summary>
        /// <param name="panelControl">Panel được thêm vào</param>
        /// <param name="controlAdd">Control thêm vào panel</param>
        /// <param name="name">Tên của Controll thêm vào panel(trường hợp thêm form vào panel)</param>
        /// <param name="text">Tiêu đề của Controll thêm vào panel(trường hợp thêm form vào panel)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddControlToPanel(this Control panelControl, Control controlAdd, string name = "", string text = "")
        {
            ResourceFactory.Instance.ReleaseCache();
            // The three casts are tested in order below; UltraPanel keeps its children in
            // ClientArea rather than in Controls.
            var panelCore = panelControl as UltraPanel;
            var tabPanelCore = panelControl as UltraTabPageControl;
            var groupControl = panelControl as UltraGroupBox;
            if (panelCore != null)
            {
                // The children are copied to a list first, because disposing a child removes it
                // from its parent's collection while the loop is still enumerating it.
                foreach (Control ctrChild in panelCore.ClientArea.Controls.Cast<Control>().ToList())
                {
                    // Only in the UltraPanel branch does a hosted UCNhanSu_Grid get
                    // SaveDataBeforeClose, and pending messages are pumped before it is disposed.
                    var nhanSuGrid = ctrChild as UCNhanSu_Grid;
                    if (nhanSuGrid != null)
                    {
                        nhanSuGrid.SaveDataBeforeClose();
                        Application.DoEvents();
                    }
                    ctrChild.Dispose();
                }
                panelCore.ClientArea.Controls.Clear();
            }
            else if (panelControl is Panel || tabPanelCore != null)
            {
                foreach (Control ctrChild in panelControl.Controls.Cast<Control>().ToList())
                {
                    ctrChild.Dispose();
                }
                panelControl.Controls.Clear();
            }
            else if (groupControl != null)
            {
                foreach (Control ctrChild in groupControl.Controls.Cast<Control>().ToList())
                {
                    ctrChild.Dispose();
                }
                groupControl.Controls.Clear();
            }

            var frm = controlAdd as Form;//Trường hợp add form
            if (frm != null) //Trường hợp add form
            {
                frm.TopMost = false;
                // TopLevel must be false before the form is added to another control's Controls;
                // WinForms rejects adding a top-level control as a child.
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Dock = DockStyle.Fill;
                if (panelCore != null)
                {
                    panelCore.ClientArea.Controls.Add(controlAdd);
                }
                else if (panelControl is Panel || tabPanelCore != null || groupControl != null)
                {
                    panelControl.Controls.Add(controlAdd);
                }
                // StyleForm runs with isMinMax left false, so the embedded form is also set to
                // Maximized and made borderless again.
                frm.StyleForm(name, text, true);
                frm.Show();
            }
            else //Add UCControl
            {
                // A user control is added, docked to fill and focused in whichever container kind
                // matched; for any other container it is not added at all.
                if (panelCore != null)
                {
                    panelCore.ClientArea.Controls.Add(controlAdd);
                    controlAdd.Dock = DockStyle.Fill;
                    controlAdd.Focus();
                }
                else if (panelControl is Panel || tabPanelCore != null)
                {
                    panelControl.Controls.Add(controlAdd);
                    controlAdd.Dock = DockStyle.Fill;
                    controlAdd.Focus();
                }
                else if (groupControl != null)
                {
                    groupControl.Controls.Add(controlAdd);
                    controlAdd.Dock = DockStyle.Fill;
                    controlAdd.Focus();
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T GetUcControlFromPanel<T>(this Control panelControl)
        {
            var panelCore = panelControl as UltraPanel;
            var tabPanelCore = panelControl as UltraTabPageControl;
            var groupControl = panelControl as UltraGroupBox;
            if (panelCore != null)
            {
                // Returns the first direct child whose runtime type is T, searched in collection
                // order. The cast goes through object because T has no constraint. Nested children
                // are not searched.
                return panelCore.ClientArea.Controls.Cast<Control>().Where(x => x is T).FirstOrDefault() == null
                    ? default(T)
                    : (T)(object)panelCore.ClientArea.Controls.Cast<Control>().Where(x => x is T).FirstOrDefault();
            }
            // The branch order matches AddControlToPanel, so this reads back from the same
            // collection that the method filled.
            if (panelControl is Panel || tabPanelCore != null)
            {
                return panelControl.Controls.Cast<Control>().Where(x => x is T).FirstOrDefault() == null
                    ? default(T)
                    : (T)(object)panelControl.Controls.Cast<Control>().Where(x => x is T).FirstOrDefault();
            }
            else if (groupControl != null)
            {
                return groupControl.Controls.Cast<Control>().Where(x => x is T).FirstOrDefault() == null
                    ? default(T)
                    : (T)(object)groupControl.Controls.Cast<Control>().Where(x => x is T).FirstOrDefault();
            }
            // Any other container yields default(T), which is null for reference types.
            return default(T);
        }
        /// <summary>
        /// Tìm control trong container sau đó ẩn/hiện control hiện tại trên giao diện
        /// </summary>
        /// <param name="ctrlContainer">Container</param>
        /// <param name="contolName">Tên của control muốn tìm</param>
        /// <param name="trueorfalse">True: Show, False: Hide</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void VisibleControl(this Control ctrlContainer, string contolName, bool trueorfalse)
        {
            // Search is depth-first. The return only leaves the current recursion level, so the
            // outer loops keep scanning later siblings and can also change another control with
            // the same name in a later subtree.
            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl.Name == contolName)
                {
                    ctrl.Visible = trueorfalse;
                    return;
                }
                if (!ctrl.HasChildren) continue;
                ctrl.VisibleControl(contolName, trueorfalse);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PatchStyleFrm(this string nameStyle)
        {
            // Returns the text unchanged; a null argument is formatted as an empty string.
            return string.Format("{0}", nameStyle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Control FindControlByName(this object a, object b)
        {
            // Because GetAllControls lists descendants before their parents, a nested match wins.
            // For example, if a panel named p holds a button also named p, the button is returned.
            return ((Control)a).GetAllControls().FirstOrDefault(k => k.Name.Equals((string)b));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IEnumerable<Control> GetAllControls(this object a)
        {
            var controls = ((Control)a).Controls.Cast<Control>();
            // The children are materialized once, because they are enumerated twice: first by
            // SelectMany for the recursion, then by Concat.
            var enumerable = controls as List<Control> ?? controls.ToList();
            // The recursion yields every descendant of each child first, then the direct children
            // themselves.
            return enumerable.SelectMany<Control, Control>(GetAllControls)
                .Concat(enumerable);
        }

        #region Di chuyển form theo một control

        /// <summary>
        /// Di chuyển form dựa theo một control
        /// </summary>
        /// <param name="control">Control</param>
        /// <param name="form">Form cần di chuyển</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MoveObj(this Control control, Form form)
        {
            // Each call adds a new set of handlers, so calling this twice on the same control
            // registers each handler twice.
            control.MouseDown += (sender, e) =>
            {
                _mouseDown = 1;
                _mouseOffsetX = e.X;
                _mouseOffsetY = e.Y;
            };
            control.MouseUp += (sender, e) =>
            {
                _mouseDown = 0;
            };
            control.MouseMove += (sender, e) =>
            {
                if (_mouseDown != 1)
                    return;
                // Keeps the press point under the cursor. For example, a press at (10,5) with the
                // cursor at screen (300,200) places the form's top-left corner at (290,195).
                form.SetDesktopLocation(Control.MousePosition.X - _mouseOffsetX, Control.MousePosition.Y - _mouseOffsetY);
            };
            control.KeyDown += (sender, e) =>
            {
                // Escape disposes the form, but only while this control has keyboard focus.
                if (e.KeyCode == Keys.Escape)
                    form.Dispose();
            };
        }

        #endregion

        #region Thoát chương trình

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplicationExit<T>(this T frm)
        {
            var val = ZMessageNotify.YesNoQuestion("Thoát hệ thống",
                "Bạn có chắc muốn thoát trương trình");
            // Any answer other than Yes leaves the program running without calling anything.
            if (DialogResult.Yes != val)
            {
                return;
            }
            try
            {
                // The lookup runs on the compile-time type T and finds only public methods. If no
                // such method exists, method is null, and the resulting exception is caught and
                // shown below. Invoke passes no arguments, so the method must take no parameters.
                var method = typeof(T).GetMethod("ApplicationExitCheckDataSave");
                method.Invoke(frm, null);
            }
            catch (Exception ex)
            {
                // If the invoked method throws, Invoke wraps the error in a
                // TargetInvocationException, and that wrapper is what gets shown here.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        #endregion
    }
}
