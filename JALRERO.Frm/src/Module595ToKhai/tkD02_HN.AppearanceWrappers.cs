/*
 * Static helpers, each of which casts a loosely typed object argument to a concrete Windows Forms
 * or Infragistics type and then sets one property, reads one property or makes one call. Because
 * every target comes in as object, type checks happen only at run time: a wrong argument throws
 * InvalidCastException at the cast, before anything is changed. Grid settings are reached in
 * steps: GetDisplayLayout returns a grid's layout, the layout setters and GetLayoutOverride take
 * that layout, and the override setters take what GetLayoutOverride returns. No state is kept
 * between calls; each method acts only on its arguments.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD02_HN : UcBase595
    {
        /// <summary>
        /// The cast to AppearanceBase accepts any Infragistics appearance subclass; any other
        /// object throws before the color is assigned.
        /// </summary>
        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            ((AppearanceBase)appearance).BackColor = color;
        }

        /// <summary>
        /// BackColor2 is the appearance's second back color, which Infragistics uses as the other
        /// end of a gradient.
        /// </summary>
        internal static void SetAppearanceBackColor2(object appearance, Color color)
        {
            ((AppearanceBase)appearance).BackColor2 = color;
        }

        /// <summary>
        /// The alignment comes in as object and is cast to string, so a non-string value throws
        /// here; parsing the text is left to the TextHAlignAsString property.
        /// </summary>
        internal static void SetTextHAlign(object appearance, object align)
        {
            ((AppearanceBase)appearance).TextHAlignAsString = (string)align;
        }

        internal static void SetTextTrimming(object appearance, TextTrimming trimming)
        {
            ((AppearanceBase)appearance).TextTrimming = trimming;
        }

        /// <summary>
        /// This uses the same string cast as SetTextHAlign, applied to vertical alignment.
        /// </summary>
        internal static void SetTextVAlign(object appearance, object align)
        {
            ((AppearanceBase)appearance).TextVAlignAsString = (string)align;
        }

        internal static void SetControlBaseAppearance(object control, object appearance)
        {
            ((ControlBase)control).Appearance = (AppearanceBase)appearance;
        }

        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            // Alpha is fixed at 255 and each component must lie in 0 to 255, or Color.FromArgb
            // throws ArgumentException; for example, (255, 0, 0) gives opaque red.
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetAppearanceForeColor(object appearance, Color color)
        {
            ((AppearanceBase)appearance).ForeColor = color;
        }

        /// <summary>
        /// The cast target is UltraNumericEditorBase, so this works for any numeric editor derived
        /// from it.
        /// </summary>
        internal static void SetNumericEditorAppearance(object editor, object appearance)
        {
            ((UltraNumericEditorBase)editor).Appearance = (AppearanceBase)appearance;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// The mask must be a string; the editor's MaskInput property interprets its pattern.
        /// </summary>
        internal static void SetNumericEditorMaskInput(object editor, object mask)
        {
            ((UltraNumericEditorBase)editor).MaskInput = (string)mask;
        }

        internal static Color GetDarkRed()
        {
            return Color.DarkRed;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static object GetDisplayLayout(object grid)
        {
            // The layout is returned as object, and the layout setters below cast it back to
            // UltraGridLayout.
            return ((UltraGridBase)grid).DisplayLayout;
        }

        internal static void SetLayoutAppearance(object layout, object appearance)
        {
            ((UltraGridLayout)layout).Appearance = (AppearanceBase)appearance;
        }

        internal static void SetLayoutBorderStyle(object layout, UIElementBorderStyle style)
        {
            ((UltraGridLayout)layout).BorderStyle = style;
        }

        internal static void SetLayoutBorderStyleCaption(object layout, UIElementBorderStyle style)
        {
            ((UltraGridLayout)layout).BorderStyleCaption = style;
        }

        internal static void SetLayoutCaptionAppearance(object layout, object appearance)
        {
            ((UltraGridLayout)layout).CaptionAppearance = (AppearanceBase)appearance;
        }

        internal static void SetCellHottrackInvalidationStyle(object layout, CellHottrackInvalidationStyle style)
        {
            ((UltraGridLayout)layout).CellHottrackInvalidationStyle = style;
        }

        internal static void SetDefaultSelectedForeColor(object layout, Color color)
        {
            ((UltraGridLayout)layout).DefaultSelectedForeColor = color;
        }

        internal static object GetLayoutOverride(object layout)
        {
            // Override holds grid-wide defaults, and its result is the object that SetAllowAddNew,
            // SetAllowDelete, SetAllowUpdate and SetHeaderAppearance expect.
            return ((UltraGridLayout)layout).Override;
        }

        internal static void SetAllowAddNew(object gridOverride, AllowAddNew allowAddNew)
        {
            ((UltraGridOverride)gridOverride).AllowAddNew = allowAddNew;
        }

        /// <summary>
        /// DefaultableBoolean also has Default, which defers to the grid's own setting rather than
        /// forcing true or false.
        /// </summary>
        internal static void SetAllowDelete(object gridOverride, DefaultableBoolean allowDelete)
        {
            ((UltraGridOverride)gridOverride).AllowDelete = allowDelete;
        }

        internal static void SetAllowUpdate(object gridOverride, DefaultableBoolean allowUpdate)
        {
            ((UltraGridOverride)gridOverride).AllowUpdate = allowUpdate;
        }

        internal static Color GetBlue()
        {
            return Color.Blue;
        }

        internal static void SetHeaderAppearance(object gridOverride, object appearance)
        {
            ((UltraGridOverride)gridOverride).HeaderAppearance = (AppearanceBase)appearance;
        }

        internal static void SetUseFixedHeaders(object layout, bool useFixedHeaders)
        {
            ((UltraGridLayout)layout).UseFixedHeaders = useFixedHeaders;
        }

        /// <summary>
        /// This casts to UltraGrid rather than UltraGridBase, so an object derived only from the
        /// base type throws here.
        /// </summary>
        internal static void SetGridUpdateMode(object grid, UpdateMode mode)
        {
            ((UltraGrid)grid).UpdateMode = mode;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode exist only on ContainerControl, so a plain Control
        /// argument throws at this cast.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        internal static object GetControls(object control)
        {
            // The control's child collection is returned as object and is not copied.
            return ((Control)control).Controls;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// EndInit closes a batch initialization that BeginInit opened on the same component.
        /// </summary>
        internal static void EndInitOf(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// With true, ResumeLayout runs any pending layout at once; with false, it only lifts the
        /// suspension.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// The body is the same as ResumeControlLayout.
        /// </summary>
        internal static void ResumeOwnLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// PerformLayout forces a layout pass on the control and its children, but while layout is
        /// suspended the Layout event is suppressed.
        /// </summary>
        internal static void PerformOwnLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
