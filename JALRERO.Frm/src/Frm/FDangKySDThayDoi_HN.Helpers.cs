/*
 * Pairs a loader that fetches the registration record with many static wrappers. The wrappers take
 * object arguments, cast them to a concrete type and make one framework or project call. Together
 * they form the steps of building the form: suspend layout, begin init, set properties and colors,
 * add controls, then end init and resume layout. A wrong argument type throws
 * InvalidCastException, and a null where a member is read throws NullReferenceException. Wrappers
 * that only pass a null reference on, such as FileExists, hand the callee null instead.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using JALRERO.Frm.Models;
using System.IO;
using JALRERO.Utils;
using Infragistics.Win;
using System.Drawing;
using static JALRERO.Frm.Utils.ThreadProcess;
using JALRERO.Frm.Utils;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Frm
{
    public sealed partial class FDangKySDThayDoi_HN : Form
    {
        /// <summary>
        /// The caller sets form and waitingForm before Load runs. The fetched record ends up both
        /// in dangkyDichvu and in the form's _model.
        /// </summary>
        private sealed class DangKyDichVuLoader
        {
            public dangky_dichvu dangkyDichvu;
            public FDangKySDThayDoi_HN form;
            public FLoading1 waitingForm;
            public Action closeWaitingFormAction;

            internal void Load()
            {
                try
                {
                    ThongTin thongTin = CurrentContext.ThongTinChung;
                    // DiaBanHN chooses between the HN and the general gateway call. Both get the
                    // same unit id, account and encrypted password.
                    this.dangkyDichvu = thongTin.DiaBanHN
                        ? ConnectGateway.GetDangKyDichVuInfoHN(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa)
                        : ConnectGateway.GetDangKyDichVuInfo(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa);
                    // A null form throws here. The catch shows the error, and finally still closes
                    // the wait form.
                    this.form._model = this.dangkyDichvu;
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
                finally
                {
                    // The Action is created on the first call and cached in
                    // closeWaitingFormAction. Later calls reuse that same delegate.
                    JALRERO.Frm.Utils.ThreadProcess.MyInvoke(this.waitingForm, this.closeWaitingFormAction ?? (this.closeWaitingFormAction = new Action(this.CloseWaitingForm)));
                }
            }

            internal void CloseWaitingForm()
            {
                // Closing the wait form ends the modal ShowDialog that waits on it.
                this.waitingForm.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object a) {
            // A null argument casts to a null string, and File.Exists then returns false rather
            // than throwing.
            return File.Exists((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileExtension(object a) {
            // The extension includes the dot, so "a.xml" gives ".xml". A path without an extension
            // gives an empty string, and null gives null.
            return Path.GetExtension((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsDiffer(object a, object b) {
            // The string operator compares by ordinal value, so "A" and "a" differ. Two nulls
            // count as equal.
            return (string)a != (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDangKyDichVuContentHN(object a, object b) {
            // Argument a must be a dangky_dichvu and b a string, or the cast throws before IVan is
            // called.
            return IVan.GetDangKyDichVuContentHN((dangky_dichvu)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompressFile(object a) {
            // Argument a must be a FileInfo. A path string fails the cast.
            return CompressMultiFile.Compress((FileInfo)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadAllBytes(object a) {
            // The whole file is read into memory in one call.
            return File.ReadAllBytes((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServicesClient() {
            return ServicesClient.GetServicesClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTaiKhoan(object a) {
            // A null ThongTin throws NullReferenceException. The same holds for GetMatKhauMaHoa.
            return ((ThongTin)a).TaiKhoan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatKhauMaHoa(object a) {
            return ((ThongTin)a).MatKhauMaHoa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object a, object b) {
            // Returns the first match position or -1. For example, "REQ-OK" searched for "OK"
            // gives 4. The comparison follows the current culture.
            return ((string)a).IndexOf((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a) {
            // The dialog opens without an owner and blocks until the user closes it.
            return ((Form)a).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object a) {
            ((System.ComponentModel.Component)a).Dispose();
        }

        /// <summary>
        /// Works for any IDisposable, while DisposeComponent requires a Component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a) {
            ((IDisposable)a).Dispose();
        }

        /// <summary>
        /// A static member of the same class can call the protected Dispose(bool). Passing true
        /// also disposes components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object a, bool b) {
            ((FDangKySDThayDoi_HN)a).Dispose(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a) {
            ((Control)a).SuspendLayout();
        }

        /// <summary>
        /// Each BeginInit must be matched by EndInitComponent on the same object after its
        /// properties are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object a) {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        /// <summary>
        /// Does the same thing as SuspendControlLayout. Each suspend needs a matching resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object a) {
            ((Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object a, Color b) {
            ((Control)a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a) {
            return ((Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b) {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, DockStyle b) {
            ((Control)a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, Point b) {
            ((Control)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b) {
            ((Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, System.Drawing.Size b) {
            ((Control)a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b) {
            ((Control)a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor() {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object a, Color b) {
            ((Infragistics.Win.AppearanceBase)a).ForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAppearance(object a, object b) {
            ((Infragistics.Win.Misc.ControlBase)a).Appearance = (Infragistics.Win.AppearanceBase)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeValue(object a, bool b) {
            ((Control)a).AutoSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object a, object b) {
            ((Control)a).Font = (Font)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetActiveCaptionTextColor() {
            return SystemColors.ActiveCaptionText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object a, Color b) {
            ((Control)a).ForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int a, int b, int c) {
            // The three values are red, green and blue, each in the range 0 to 255, with alpha
            // fixed at 255. For example, (0, 0, 0) gives opaque black. A value outside that range
            // throws ArgumentException.
            return System.Drawing.Color.FromArgb(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor2(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColor2 = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorDisabled(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColorDisabled = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorDisabled2(object a, System.Drawing.Color b) {
            ((Infragistics.Win.AppearanceBase)a).BackColorDisabled2 = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColorDisabled(object a, Color b) {
            ((Infragistics.Win.AppearanceBase)a).ForeColorDisabled = b;
        }

        /// <summary>
        /// Sets BackColorInternal on an Infragistics ControlBase, not the standard BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorInternal(object a, System.Drawing.Color b) {
            ((Infragistics.Win.Misc.ControlBase)a).BackColorInternal = b;
        }

        /// <summary>
        /// Sets whether the control takes part in application styling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseAppStyling(object a, bool b) {
            ((Infragistics.Win.UltraControlBase)a).UseAppStyling = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditorReadOnly(object a, bool b) {
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).ReadOnly = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatProvider(object a, object b) {
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)a).FormatProvider = (IFormatProvider)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaskInput(object a, object b) {
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)a).MaskInput = (string)b;
        }

        /// <summary>
        /// The same ReadOnly setting as SetTextEditorReadOnly, for masked editor controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaskedEditorReadOnly(object a, bool b) {
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)a).ReadOnly = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCloseImage() {
            // Returns the image resource from the project's Resources class.
            return global::JALRERO.Frm.Properties.Resources.close_vector_dangkysudung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object a, object b) {
            ((Infragistics.Win.AppearanceBase)a).Image = b;
        }

        /// <summary>
        /// The handler is added with +=. Calling this twice with the same handler makes it run
        /// twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object a, object b) {
            ((Control)a).Click += (System.EventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b) {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        /// <summary>
        /// Works together with AutoScaleDimensions to scale the form when the display font or DPI
        /// differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleModeValue(object a, AutoScaleMode b) {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer size of the form is larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object a, System.Drawing.Size b) {
            ((Form)a).ClientSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwnControls(object a) {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b) {
            // ResourceManager.GetObject returns null when the name is not found, and SetFormIcon
            // accepts that null.
            return ((System.Resources.ResourceManager)a).GetObject((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object a, object b) {
            ((Form)a).Icon = (System.Drawing.Icon)b;
        }

        /// <summary>
        /// Does the same thing as SetControlName. Any Control is accepted, not only forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object a, object b) {
            ((Control)a).Name = (string)b;
        }

        /// <summary>
        /// Passing true applies any pending layout as soon as layout resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeChildLayout(object a, bool b) {
            ((Control)a).ResumeLayout(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a) {
            ((Control)a).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object a) {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }

        /// <summary>
        /// Does the same thing as ResumeChildLayout. It pairs with SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b) {
            ((Control)a).ResumeLayout(b);
        }
    }
}
