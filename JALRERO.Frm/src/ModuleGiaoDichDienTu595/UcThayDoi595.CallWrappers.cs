/*
 * Gathers small static helpers for the user control that take untyped object arguments, cast them
 * to a concrete type, and then read one field or property, set one, or call one method such as
 * SuspendLayout, BeginInit or Dispose. The setters cover fields of the registration models
 * (DangKyDichVuBase, DK_IVAN_595) and the WinForms and Infragistics properties used while building
 * the control. A layout build fits them into one order: suspend layout and begin init, set
 * properties and add children, then EndInit and ResumeLayout. The helpers hold no state of their
 * own, and each effect lands on the object passed in. Because they cast rather than convert, a
 * wrong-typed argument throws InvalidCastException and a null target throws
 * NullReferenceException.
 */
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Frm.Properties;
using DataObject;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcThayDoi595 : UcDangKyBase
    {
        /// <summary>
        /// Casting a null value to string yields null, so this can clear ngay_ngung_dich_vu. A
        /// non-string value throws InvalidCastException; it is never turned into text with
        /// ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNgayNgungDichVu(object target, object value)
        {
            ((DangKyDichVuBase)target).ngay_ngung_dich_vu = (string)value;
        }

        /// <summary>
        /// Follows the same cast rule as SetNgayNgungDichVu, and the target must be a
        /// DangKyDichVuBase or a type derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLyDoNgung(object target, object value)
        {
            ((DangKyDichVuBase)target).ly_do_ngung = (string)value;
        }

        /// <summary>
        /// FilePath comes back typed as object, so a caller has to cast it to string before using
        /// it as text. ConcatStrings accepts it as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilePath(object target)
        {
            return ((DK_IVAN_595)target).FilePath;
        }

        /// <summary>
        /// Returns the int directly, so callers can compare it numerically without unboxing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLoaiGiaoDich(object target)
        {
            return ((DangKyDichVuBase)target).loai_giao_dich;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ConcatStrings(null, "a", "b") returns
        /// "ab". For example, ("C:\\dir", "\\", "f.xml") returns "C:\\dir\\f.xml". Each argument
        /// must be a string or null, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Pairs with GetFilePath, so a path built by ConcatStrings can be stored back on the same
        /// DK_IVAN_595.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilePath(object target, object value)
        {
            ((DK_IVAN_595)target).FilePath = (string)value;
        }

        /// <summary>
        /// Accepts any IDisposable, and the object should not be used once this call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Each suspension needs a matching ResumeControlLayout or ResumeLayoutOf on the same
        /// control. Until then, changes such as Size, Dock or added children do not trigger a
        /// layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Needs a matching EndInitComponent. Components implementing ISupportInitialize may defer
        /// applying properties set in between until EndInit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Has the same effect as SuspendControlLayout. Suspensions nest, so each call needs its
        /// own resume before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        /// <summary>
        /// Returns the live child collection of the control. Passing it to AddControl adds a child
        /// to that same control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// When the added control already has a parent, the add moves it into this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// With any style other than None, the parent's layout places and sizes the control when
        /// layout runs, so values from SetLocation or SetSize may be replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Colours go on the appearance object, not on a control. They show on whichever control
        /// receives it through SetMiscAppearance or an editor's appearance property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object target, Color value)
        {
            ((Infragistics.Win.AppearanceBase)target).ForeColor = value;
        }

        /// <summary>
        /// The value must derive from Infragistics.Win.AppearanceBase. The control then uses that
        /// appearance object rather than a copy, so later changes to it also show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMiscAppearance(object target, object value)
        {
            ((Infragistics.Win.Misc.ControlBase)target).Appearance = (Infragistics.Win.AppearanceBase)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMiscBackColorInternal(object target, Color value)
        {
            ((Infragistics.Win.Misc.ControlBase)target).BackColorInternal = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetActiveCaptionTextColor()
        {
            return SystemColors.ActiveCaptionText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the colour is always opaque. Each component must be between 0
        /// and 255, or Color.FromArgb throws ArgumentException. For example, (0, 0, 0) gives opaque
        /// black.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object target, Color value)
        {
            ((Infragistics.Win.AppearanceBase)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor2(object target, Color value)
        {
            ((Infragistics.Win.AppearanceBase)target).BackColor2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColorDisabled(object target, Color value)
        {
            ((Infragistics.Win.AppearanceBase)target).BackColorDisabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColorDisabled2(object target, Color value)
        {
            ((Infragistics.Win.AppearanceBase)target).BackColorDisabled2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColorDisabled(object target, Color value)
        {
            ((Infragistics.Win.AppearanceBase)target).ForeColorDisabled = value;
        }

        /// <summary>
        /// Turning this off makes the Infragistics control ignore any application style and use the
        /// appearance values set on it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseAppStyling(object target, bool value)
        {
            ((Infragistics.Win.UltraControlBase)target).UseAppStyling = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        /// <summary>
        /// Scroll bars appear only while AutoScroll is on and the client area is smaller than the
        /// size given through SetAutoScrollMinSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object target, bool value)
        {
            ((ScrollableControl)target).AutoScroll = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScrollMinSize(object target, Size value)
        {
            ((ScrollableControl)target).AutoScrollMinSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditorReadOnly(object target, bool value)
        {
            ((TextEditorControlBase)target).ReadOnly = value;
        }

        /// <summary>
        /// The value must implement IFormatProvider, for example a CultureInfo. The editor uses it
        /// to display and parse dates under the mask set by SetDateMaskInput.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateFormatProvider(object target, object value)
        {
            ((UltraDateTimeEditor)target).FormatProvider = (IFormatProvider)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateMaskInput(object target, object value)
        {
            ((UltraDateTimeEditor)target).MaskInput = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaskedEditorReadOnly(object target, bool value)
        {
            ((UltraWinEditorMaskedControlBase)target).ReadOnly = value;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name, so the value
        /// passed on to SetAppearanceImage may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object target, object value)
        {
            ((Infragistics.Win.AppearanceBase)target).Image = value;
        }

        /// <summary>
        /// Returns the result of the Resources member as object. SetPictureBoxImage casts it to
        /// Image and throws if it is anything else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage()
        {
            return Resources.TFybwSRdq7();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object target, object value)
        {
            ((PictureBox)target).Image = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
        {
            ((PictureBox)target).SizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object target, int value)
        {
            ((PictureBox)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object target, bool value)
        {
            ((PictureBox)target).TabStop = value;
        }

        /// <summary>
        /// Records the scale the layout was designed at. Together with AutoScaleMode, it lets the
        /// container rescale its children when the runtime font or DPI differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScrollMinSize(object target, Size value)
        {
            ((ScrollableControl)target).AutoScrollMinSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        /// <summary>
        /// Passing true runs a layout pass at once. Passing false only lifts the suspension and
        /// leaves the pending changes for PerformControlLayout or the next layout event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Closes the BeginInitComponent call on the same component. Any property checks it
        /// deferred are applied at this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// After a resume with false, this applies all the pending layout changes in a single pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        /// <summary>
        /// Has the same effect as ResumeControlLayout, so either can close a suspension opened by
        /// SuspendControlLayout or SuspendChildLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOf(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
    }
}
