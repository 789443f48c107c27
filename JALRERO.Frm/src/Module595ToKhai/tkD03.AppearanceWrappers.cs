/*
 * Static helpers each take loosely typed arguments, cast them to a Windows Forms or Infragistics
 * type, and set one property or make one call. Each is marked NoInlining, so every use stays a
 * distinct method call. The layout helpers follow the usual close of a Windows Forms setup:
 * EndInit on components, then ResumeLayout and PerformLayout.
 */
#pragma warning disable

using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD03 : UcBase595
    {
        /// <summary>
        /// A wrong type for a or b throws InvalidCastException, and a null a throws
        /// NullReferenceException. A null b passes the cast and is assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumericEditorAppearance(object a, object b)
{
((UltraNumericEditorBase)a).Appearance = (AppearanceBase)b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlBackColor(object a, Color b)
{
((Control)a).BackColor = b;
}

/// <summary>
/// b must be a string or null; any other type throws at the cast.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumericEditorMaskInput(object a, object b)
{
((UltraNumericEditorBase)a).MaskInput = (string)b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Color GetWhiteColor()
{
return Color.White;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutBorderStyleCaption(object a, UIElementBorderStyle b)
{
((UltraGridLayout)a).BorderStyleCaption = b;
}

/// <summary>
/// As with the editor appearance, b may be null, and any non-AppearanceBase value throws.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutCaptionAppearance(object a, object b)
{
((UltraGridLayout)a).CaptionAppearance = (AppearanceBase)b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutCellHottrackInvalidationStyle(object a, CellHottrackInvalidationStyle b)
{
((UltraGridLayout)a).CellHottrackInvalidationStyle = b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutDefaultSelectedForeColor(object a, Color b)
{
((UltraGridLayout)a).DefaultSelectedForeColor = b;
}

/// <summary>
/// a is the grid's override object, so these three setters govern whether rows can be added,
/// deleted or edited.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetOverrideAllowAddNew(object a, AllowAddNew b)
{
((UltraGridOverride)a).AllowAddNew = b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetOverrideAllowDelete(object a, DefaultableBoolean b)
{
((UltraGridOverride)a).AllowDelete = b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetOverrideAllowUpdate(object a, DefaultableBoolean b)
{
((UltraGridOverride)a).AllowUpdate = b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Color GetBlueColor()
{
return Color.Blue;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutUseFixedHeaders(object a, bool b)
{
((UltraGridLayout)a).UseFixedHeaders = b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridUpdateMode(object a, UpdateMode b)
{
((UltraGrid)a).UpdateMode = b;
}

/// <summary>
/// Windows Forms uses AutoScaleDimensions together with AutoScaleMode to rescale child controls
/// when the runtime font or DPI differs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetAutoScaleDimensions(object a, SizeF b)
{
((ContainerControl)a).AutoScaleDimensions = b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetAutoScaleMode(object a, AutoScaleMode b)
{
((ContainerControl)a).AutoScaleMode = b;
}

/// <summary>
/// The collection comes back typed as object, so callers must cast it to add child controls.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetControlCollection(object a)
{
return ((Control)a).Controls;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlName(object a, object b)
{
((Control)a).Name = (string)b;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlSize(object a, Size b)
{
((Control)a).Size = b;
}

/// <summary>
/// a must implement ISupportInitialize, or the cast throws.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void EndControlInit(object a)
{
((ISupportInitialize)a).EndInit();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ResumeControlLayout(object a, bool b)
{
((Control)a).ResumeLayout(b);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void PerformControlLayout(object a)
{
((Control)a).PerformLayout();
}

/// <summary>
/// Same body as ResumeControlLayout; passing true runs any pending layout at once.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ResumeFormLayout(object a, bool b)
{
((Control)a).ResumeLayout(b);
}
}
}
