/*
 * Typed wrappers take each argument as object, cast it to the WinForms or Infragistics type named
 * in the body, and then set one property, attach one handler or make one call. An argument of any
 * other type throws InvalidCastException at the cast. Per the WinForms rules, each Suspend or
 * BeginInit helper needs its matching Resume or EndInit helper to be called later.
 */
using Ionic.Zip;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using JALRERO.Service595;
using JALRERO.Core595.Domain;
using JALRERO.Data;
using JALRERO.Frm;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using DataObject;
using Newtonsoft.Json;
using NHibernate;

namespace JALRERO.Frm.ModuleKetXuat
{
	public partial class KetXuat595 : UserControl
	{
		/// <summary>
		/// The value must be a string or null; a value of any other type fails the cast.
		/// </summary>
		internal static void SetLaoDongPA(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).PA = (string)value;
		}

		/// <summary>
		/// The getter casts to D02_TS.LaoDong, while the setter below writes through nsLaoDongBase.
		/// An object passed to both must satisfy both casts.
		/// </summary>
		internal static object GetLaoDongTuThang(object laoDong)
		{
			return ((JALRERO.Core595.Domain.D02_TS.LaoDong)laoDong).TuThang;
		}

		internal static void SetLaoDongTuThang(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).TuThang = (string)value;
		}

		/// <summary>
		/// Same split as for TuThang: the getter casts to D02_TS.LaoDong, the setter to
		/// nsLaoDongBase.
		/// </summary>
		internal static object GetLaoDongDenThang(object laoDong)
		{
			return ((JALRERO.Core595.Domain.D02_TS.LaoDong)laoDong).DenThang;
		}

		internal static void SetLaoDongDenThang(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).DenThang = (string)value;
		}

		/// <summary>
		/// Calls UserControl's Dispose directly, bypassing any override of it in this class.
		/// </summary>
		private void DisposeBase(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Children of an UltraPanel belong in its ClientArea rather than in the panel's own
		/// Controls.
		/// </summary>
		internal static object GetPanelClientArea(object panel)
		{
			return ((UltraPanel)panel).ClientArea;
		}

		/// <summary>
		/// Does the same thing as SuspendChildLayout; each call needs ResumeControlLayout or
		/// ResumeOwnLayout later, or layout stays suspended.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Pairs with EndInitComponent; the component defers its initialization work between the
		/// two calls.
		/// </summary>
		internal static void BeginInitComponent(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		internal static void SuspendChildLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Returns the same collection as GetOwnControls, in the form that AddControl and
		/// RemoveControl accept.
		/// </summary>
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		/// <summary>
		/// The layout arguments here must be an UltraGridLayout; GetLayoutGroupByBox returns a box
		/// that the SpecialBox setters accept.
		/// </summary>
		internal static void SetLayoutBorderStyle(object layout, UIElementBorderStyle borderStyle)
		{
			((UltraGridLayout)layout).BorderStyle = borderStyle;
		}

		internal static void SetLayoutCaptionVisible(object layout, DefaultableBoolean visible)
		{
			((UltraGridLayout)layout).CaptionVisible = visible;
		}

		internal static object GetLayoutGroupByBox(object layout)
		{
			return ((UltraGridLayout)layout).GroupByBox;
		}

		internal static void SetSpecialBoxBorderStyle(object box, UIElementBorderStyle borderStyle)
		{
			((SpecialBoxBase)box).BorderStyle = borderStyle;
		}

		internal static void SetSpecialBoxHidden(object box, bool hidden)
		{
			((SpecialBoxBase)box).Hidden = hidden;
		}

		/// <summary>
		/// The argument must be an UltraGridOverride, not the layout.
		/// </summary>
		internal static void SetOverrideWrapHeaderText(object gridOverride, DefaultableBoolean wrap)
		{
			((UltraGridOverride)gridOverride).WrapHeaderText = wrap;
		}

		internal static void SetLayoutScrollBounds(object layout, ScrollBounds scrollBounds)
		{
			((UltraGridLayout)layout).ScrollBounds = scrollBounds;
		}

		internal static void SetLayoutScrollStyle(object layout, ScrollStyle scrollStyle)
		{
			((UltraGridLayout)layout).ScrollStyle = scrollStyle;
		}

		internal static void SetMargin(object control, System.Windows.Forms.Padding margin)
		{
			((Control)control).Margin = margin;
		}

		/// <summary>
		/// Handlers are added with +=, so a handler added twice runs twice; the handler must
		/// already be a ClickCellEventHandler.
		/// </summary>
		internal static void AddGridClickCell(object grid, object handler)
		{
			((UltraGrid)grid).ClickCell += (ClickCellEventHandler)handler;
		}

		internal static void AddKeyPress(object control, object handler)
		{
			((Control)control).KeyPress += (KeyPressEventHandler)handler;
		}

		internal static void SetPanelAutoScroll(object panel, bool autoScroll)
		{
			((UltraPanel)panel).AutoScroll = autoScroll;
		}

		internal static void SetPanelAutoScrollMinSize(object panel, Size minSize)
		{
			((UltraPanel)panel).AutoScrollMinSize = minSize;
		}

		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		/// <summary>
		/// Alignment is given by its string name and assigned through TextHAlignAsString.
		/// </summary>
		internal static void SetTextHAlign(object appearance, object align)
		{
			((AppearanceBase)appearance).TextHAlignAsString = (string)align;
		}

		internal static void SetTextVAlign(object appearance, object align)
		{
			((AppearanceBase)appearance).TextVAlignAsString = (string)align;
		}

		internal static void SetControlAppearance(object control, object appearance)
		{
			((ControlBase)control).Appearance = (AppearanceBase)appearance;
		}

		internal static void AddTextValueChanged(object editor, object handler)
		{
			((TextEditorControlBase)editor).ValueChanged += (EventHandler)handler;
		}

		internal static void SetAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static void SetTextReadOnly(object editor, bool readOnly)
		{
			((TextEditorControlBase)editor).ReadOnly = readOnly;
		}

		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		internal static void SetControlImageList(object control, object imageList)
		{
			((ControlBase)control).ImageList = (ImageList)imageList;
		}

		internal static void SetControlImageSize(object control, Size imageSize)
		{
			((ControlBase)control).ImageSize = imageSize;
		}

		internal static void AddClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has that name.
		/// </summary>
		internal static object GetResourceObject(object resources, object name)
		{
			return ((ResourceManager)resources).GetObject((string)name);
		}

		/// <summary>
		/// Expects an ImageListStreamer, such as the object GetResourceObject returns.
		/// </summary>
		internal static void SetImageStream(object imageList, object stream)
		{
			((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
		}

		internal static void SetImageListTransparentColor(object imageList, Color color)
		{
			((ImageList)imageList).TransparentColor = color;
		}

		internal static object GetImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		/// <summary>
		/// The index must refer to an image already in the collection, so the image stream has to
		/// be set first.
		/// </summary>
		internal static void SetImageKeyName(object images, int index, object keyName)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)keyName);
		}

		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		/// <summary>
		/// Scaling uses AutoScaleDimensions together with this mode.
		/// </summary>
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static object GetOwnControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetOwnName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetOwnSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		/// <summary>
		/// When performLayout is true, the control lays out pending changes at once.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void EndInitComponent(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void ResumeOwnLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Returns null for a control not yet placed in a parent.
		/// </summary>
		internal static object GetParent(object control)
		{
			return ((Control)control).Parent;
		}

		/// <summary>
		/// The form must be an FLichSuGiaoDich.
		/// </summary>
		internal static void LoadLichSuGiaoDich(object form)
		{
			((FLichSuGiaoDich)form).LoadForm();
		}

		internal static void RemoveControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Remove((Control)control);
		}

		internal static void CloseLoadingForm()
		{
			// Static call with no form argument, unlike the FLoading1 instances that the send
			// steps close.
			ZThreadLoadingFrm.CloseForm();
		}
	}
}
