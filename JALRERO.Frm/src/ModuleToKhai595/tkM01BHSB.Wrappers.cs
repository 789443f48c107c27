/*
 * Static helpers that each take loosely typed object arguments, cast them to a concrete WinForms,
 * Infragistics, model or service type, and perform exactly one member access, method call or event
 * subscription. They cover grid cell appearance and values, grid event arguments, model and
 * document fields, string operations, and the control and grid layout settings used while building
 * the form. A wrong argument type throws InvalidCastException at the cast, and a null target
 * throws NullReferenceException at the member access, so callers must pass the exact types. Every
 * method carries NoInlining, so the JIT keeps each one as a separate call.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using DataObject;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
namespace JALRERO.Frm.ModuleToKhai595
{
	public partial class tkM01BHSB : UcBase595
	{
		/// <summary>
		/// Accepts the object returned by GetCellAppearance, or any other AppearanceBase, so
		/// appearance changes can be chained without typed locals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBackColor(object target, Color value)
		{
			((Infragistics.Win.AppearanceBase)target).BackColor = value;
		}
		/// <summary>
		/// Returns the cell's own Appearance typed as object; setting properties on it through the
		/// Set helpers affects that one cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAppearance(object target)
		{
			return ((UltraGridCell)target).Appearance;
		}
		/// <summary>
		/// The color getters return fixed known or system colors for use with the appearance and
		/// control setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceForeColor(object target, Color value)
		{
			((Infragistics.Win.AppearanceBase)target).ForeColor = value;
		}
		/// <summary>
		/// ForegroundAlpha sets the transparency applied to the foreground, meaning the text and
		/// image, of whatever the appearance is attached to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceForegroundAlpha(object target, Infragistics.Win.Alpha value)
		{
			((Infragistics.Win.AppearanceBase)target).ForegroundAlpha = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetDimGrayColor()
		{
			return Color.DimGray;
		}
		/// <summary>
		/// Takes a column, not a cell, so pass cell.Column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsColumnHidden(object target)
		{
			return ((UltraGridColumn)target).Hidden;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object target, object value)
		{
			((UltraGridCell)target).Value = value;
		}
		/// <summary>
		/// A non-string argument throws InvalidCastException before StringUtil is reached; null
		/// passes through as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotNullString(object text)
		{
			return StringUtil.IsNotNull((string)text);
		}
		/// <summary>
		/// ToUpper uses the current culture, and a null argument throws NullReferenceException;
		/// ToLowerString behaves the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperString(object text)
		{
			return ((string)text).ToUpper();
		}
		/// <summary>
		/// Text is the cell's displayed string, which for a cell with a value list is the shown
		/// item rather than the stored Value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellText(object target)
		{
			return ((UltraGridCell)target).Text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInitializeRowEventRow(object args)
		{
			return ((InitializeRowEventArgs)args).Row;
		}
		/// <summary>
		/// GridItemBase covers both rows and cells, so this accepts either; combined with
		/// GetBandIndex it tells the root band, index 0, from child bands.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemBand(object target)
		{
			return ((GridItemBase)target).Band;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBandIndex(object target)
		{
			return ((UltraGridBand)target).Index;
		}
		/// <summary>
		/// For grid events that pass RowEventArgs rather than InitializeRowEventArgs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowEventRow(object args)
		{
			return ((RowEventArgs)args).Row;
		}
		/// <summary>
		/// Writes the flag directly on the M01BHSB_595_Model instance rather than through a grid
		/// cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChonTuDSNhanSu(object model, bool value)
		{
			((M01BHSB_595_Model)model).ChonTuDSNhanSu = value;
		}
		/// <summary>
		/// ResetBindings makes the BindingSource raise a reset notification so bound controls
		/// reread every item; true also signals that the item schema changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetBindingSource(object source, bool metadataChanged)
		{
			((BindingSource)source).ResetBindings(metadataChanged);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}
		/// <summary>
		/// Returns the started Process, or null when no new process resource is started; a missing
		/// file makes Process.Start throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerString(object text)
		{
			return ((string)text).ToLower();
		}
		/// <summary>
		/// Parameters arrive as section, key, value but are forwarded to IniFile.Write as key,
		/// value, section, so keep both sides in step when changing either.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteIniValue(object ini, object section, object key, object value)
		{
			((System.IniFile)ini).Write((string)key, (string)value, (string)section);
		}
		/// <summary>
		/// Both service helpers pass the model through and return the service's result as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GenGhiChu(object service, object model)
		{
			return ((M01BHSB_Model_595_Service)service).GenGhiChu((M01BHSB_595_Model)model);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GenChiTieuXD(object service, object model)
		{
			return ((M01BHSB_Model_595_Service)service).GenChiTieuXD((M01BHSB_595_Model)model);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSoSoJALREROHienCo(object item)
		{
			return ((M01BHSB_595)item).SoSoJALREROHienCo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSoSeriCT(object item)
		{
			return ((M01BHSB_595)item).SoSeriCT;
		}
		/// <summary>
		/// The period fields are strings; SetTuNgay and SetDenNgay cast the value to string, so a
		/// DateTime argument throws InvalidCastException while null clears the field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTuNgay(object item)
		{
			return ((M01BHSB_595)item).TuNgay;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDenNgay(object item)
		{
			return ((M01BHSB_595)item).DenNgay;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTuNgay(object item, object value)
		{
			((M01BHSB_595)item).TuNgay = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDenNgay(object item, object value)
		{
			((M01BHSB_595)item).DenNgay = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGCN2NoiDung(object form)
		{
			return ((FTraCuuGiayChungNhanNghiViecHuongJALRERO)form).GCN2_NoiDung_595;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChungTuTuNgay(object chungTu)
		{
			return ((ChungTu)chungTu).TuNgay;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChungTuDenNgay(object chungTu)
		{
			return ((ChungTu)chungTu).DenNgay;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChungTuChanDoan(object chungTu)
		{
			return ((ChungTu)chungTu).ChanDoan;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChungTuHoTen(object chungTu)
		{
			return ((ChungTu)chungTu).HoTen;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetDoNotShowAgain(object form)
		{
			return ((FQuickConfirm)form).DoNotShowAgain;
		}
		/// <summary>
		/// Opens the build sequence: BeginInit and SuspendLayout come before properties are set,
		/// and EndInit, ResumeLayout and PerformLayout come after, so controls do not initialise or
		/// lay out while half configured.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitComponent(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelClientArea(object panel)
		{
			return ((Infragistics.Win.Misc.UltraPanel)panel).ClientArea;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		/// <summary>
		/// Makes the same SuspendLayout call as SuspendControlLayout; each suspend needs a matching
		/// ResumeChildLayout or ResumeFormLayout on the same control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendChildLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollableAutoScroll(object control, bool value)
		{
			((ScrollableControl)control).AutoScroll = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object control, DockStyle value)
		{
			((Control)control).Dock = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}
		/// <summary>
		/// Alpha is fixed at 255, and each component must be 0 to 255 or Color.FromArgb throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}
		/// <summary>
		/// Alignment is given as a string that the appearance parses into its alignment value;
		/// SetTextVAlign works the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextHAlign(object appearance, object value)
		{
			((Infragistics.Win.AppearanceBase)appearance).TextHAlignAsString = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextVAlign(object appearance, object value)
		{
			((Infragistics.Win.AppearanceBase)appearance).TextVAlignAsString = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiscControlAppearance(object control, object appearance)
		{
			((Infragistics.Win.Misc.ControlBase)control).Appearance = (Infragistics.Win.AppearanceBase)appearance;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowOverflowIndicator(object editor, bool value)
		{
			((TextEditorControlBase)editor).ShowOverflowIndicator = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelAutoScroll(object panel, bool value)
		{
			((Infragistics.Win.Misc.UltraPanel)panel).AutoScroll = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}
		/// <summary>
		/// Takes the collection from GetControls plus the child; adding it makes the child's Parent
		/// the collection's owner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHotTrackColor()
		{
			return SystemColors.HotTrack;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(object resources, object name)
		{
			return ((System.Resources.ResourceManager)resources).GetString((string)name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}
		/// <summary>
		/// Returns the grid's DisplayLayout, which is the object the layout setters below modify.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisplayLayout(object grid)
		{
			return ((UltraGridBase)grid).DisplayLayout;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutAppearance(object layout, object appearance)
		{
			((UltraGridLayout)layout).Appearance = (Infragistics.Win.AppearanceBase)appearance;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutBorderStyle(object layout, Infragistics.Win.UIElementBorderStyle value)
		{
			((UltraGridLayout)layout).BorderStyle = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutBorderStyleCaption(object layout, Infragistics.Win.UIElementBorderStyle value)
		{
			((UltraGridLayout)layout).BorderStyleCaption = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutCaptionAppearance(object layout, object appearance)
		{
			((UltraGridLayout)layout).CaptionAppearance = (Infragistics.Win.AppearanceBase)appearance;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellHottrackInvalidationStyle(object layout, CellHottrackInvalidationStyle value)
		{
			((UltraGridLayout)layout).CellHottrackInvalidationStyle = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDefaultSelectedForeColor(object layout, Color value)
		{
			((UltraGridLayout)layout).DefaultSelectedForeColor = value;
		}
		/// <summary>
		/// Override holds layout-wide defaults that the AllowAddNew, AllowDelete and AllowUpdate
		/// setters act on; DefaultableBoolean.Default defers to the grid's own default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLayoutOverride(object layout)
		{
			return ((UltraGridLayout)layout).Override;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowAddNew(object gridOverride, AllowAddNew value)
		{
			((UltraGridOverride)gridOverride).AllowAddNew = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDelete(object gridOverride, Infragistics.Win.DefaultableBoolean value)
		{
			((UltraGridOverride)gridOverride).AllowDelete = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUpdate(object gridOverride, Infragistics.Win.DefaultableBoolean value)
		{
			((UltraGridOverride)gridOverride).AllowUpdate = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBackColor2(object appearance, Color value)
		{
			((Infragistics.Win.AppearanceBase)appearance).BackColor2 = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderAppearance(object gridOverride, object appearance)
		{
			((UltraGridOverride)gridOverride).HeaderAppearance = (Infragistics.Win.AppearanceBase)appearance;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseFixedHeaders(object layout, bool value)
		{
			((UltraGridLayout)layout).UseFixedHeaders = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object control, Padding value)
		{
			((Control)control).Margin = value;
		}
		/// <summary>
		/// UpdateMode sets when cell edits are committed to the bound data, the same commit that
		/// UpdateData forces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridUpdateMode(object grid, UpdateMode value)
		{
			((UltraGrid)grid).UpdateMode = value;
		}
		/// <summary>
		/// Each Add helper subscribes with +=, so calling it twice attaches the handler twice;
		/// nothing here removes handlers, and a delegate of another type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBeforeCellDeactivateHandler(object grid, object handler)
		{
			((UltraGrid)grid).BeforeCellDeactivate += (CancelEventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseLeaveElementHandler(object control, object handler)
		{
			((Infragistics.Win.UltraControlBase)control).MouseLeaveElement += (Infragistics.Win.UIElementEventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object control, object handler)
		{
			((Control)control).TextChanged += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLeaveHandler(object control, object handler)
		{
			((Control)control).Leave += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object control, object value)
		{
			((Control)control).Tag = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkColor(object linkLabel, Color value)
		{
			((LinkLabel)linkLabel).LinkColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object label, bool value)
		{
			((Label)label).TabStop = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}
		/// <summary>
		/// GetFormControls, SetFormName and SetFormSize make the same calls as GetControls,
		/// SetControlName and SetControlSize, applied to the top-level control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormSize(object control, Size value)
		{
			((Control)control).Size = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitComponent(object target)
		{
			((ISupportInitialize)target).EndInit();
		}
		/// <summary>
		/// With performLayout false the pending layout is not applied, so PerformChildLayout or
		/// PerformFormLayout must follow to apply it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeChildLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformChildLayout(object control)
		{
			((Control)control).PerformLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformFormLayout(object control)
		{
			((Control)control).PerformLayout();
		}
	}
}
