using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALRERO.Frm
{
	public partial class FKetXuat595_Dialog : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowListObject(object a)
		{
			return ((UltraGridRow)a).ListObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileXem(object a)
		{
			return ((FileToKhaiModel)a).fileXem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotNullString(object a)
		{
			return StringUtil.IsNotNull((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileExport(object a)
		{
			return ((FileToKhaiModel)a).fileExport;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenFilePath(object a)
		{
			FilePathProcess.OpenFile((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object a)
		{
			return Path.GetFileName((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFileName(object a, object b)
		{
			((FileDialog)a).FileName = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtension(object a)
		{
			return Path.GetExtension((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFilter(object a, object b)
		{
			((FileDialog)a).Filter = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object a, object b)
		{
			((FileDialog)a).Title = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogWithOwner(object a, object b)
		{
			return ((CommonDialog)a).ShowDialog((IWin32Window)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDialogFileName(object a)
		{
			return ((FileDialog)a).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyFile(object a, object b, bool c)
		{
			File.Copy((string)a, (string)b, c);
		}

#if CELL_APPEARANCE // same name and parameters as .Proxies' GetCellAppearance (a column's cell appearance)
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAppearance(object a)
		{
			return ((UltraGridCell)a).Appearance;
		}
#endif

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstResource()
		{
			return Resources.X6L6JyT2WA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondResource()
		{
			return Resources.x0nkTWAWV4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetThirdResource()
		{
			return Resources.piYkgtQFPF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandRow(object a)
		{
			((UltraGridRow)a).ExpandAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRestoreDirectory(object a, bool b)
		{
			((FileDialog)a).RestoreDirectory = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckPathExists(object a, bool b)
		{
			((FileDialog)a).CheckPathExists = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaDonVi(object a)
		{
			return ((ThongTin)a).MaDonVi;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object a, object b, object c)
		{
			return string.Format((string)a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyString(object a)
		{
			return string.IsNullOrEmpty((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DoEvents()
		{
			Application.DoEvents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOpenForms()
		{
			return Application.OpenForms;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object a)
		{
			return ((ReadOnlyCollectionBase)a).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object a, bool b)
		{
			((FKetXuat595_Dialog)a).Dispose(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
		{
			((Control)a).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitComponent(object a)
		{
			((ISupportInitialize)a).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object a)
		{
			((Control)a).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int a, int b, int c)
		{
			return Color.FromArgb(a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object a, Color b)
		{
			((Control)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object a, DockStyle b)
		{
			((Control)a).Dock = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object a, object b)
		{
			((Control)a).Font = (Font)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhite()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object a, Color b)
		{
			((Control)a).ForeColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object a, Point b)
		{
			((Control)a).Location = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object a, Padding b)
		{
			((Control)a).Margin = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object a, int b)
		{
			((Control)a).TabIndex = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object a, ContentAlignment b)
		{
			((Label)a).TextAlign = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBackColor(object a, Color b)
		{
			((AppearanceBase)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetInactiveCaptionColor()
		{
			return SystemColors.InactiveCaption;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBorderColor(object a, Color b)
		{
			((AppearanceBase)a).BorderColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutAppearance(object a, object b)
		{
			((UltraGridLayout)a).Appearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutBorderStyle(object a, UIElementBorderStyle b)
		{
			((UltraGridLayout)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLayoutCaptionVisible(object a, DefaultableBoolean b)
		{
			((UltraGridLayout)a).CaptionVisible = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetActiveBorderColor()
		{
			return SystemColors.ActiveBorder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlDarkColor()
		{
			return SystemColors.ControlDark;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBackColor2(object a, Color b)
		{
			((AppearanceBase)a).BackColor2 = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceGradientStyle(object a, GradientStyle b)
		{
			((AppearanceBase)a).BackGradientStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGroupByBox(object a)
		{
			return ((UltraGridLayout)a).GroupByBox;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSpecialBoxAppearance(object a, object b)
		{
			((GroupByBox)a).Appearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayTextColor()
		{
			return SystemColors.GrayText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceForeColor(object a, Color b)
		{
			((AppearanceBase)a).ForeColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupByBandLabelAppearance(object a, object b)
		{
			((GroupByBox)a).BandLabelAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSpecialBoxBorderStyle(object a, UIElementBorderStyle b)
		{
			((SpecialBoxBase)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlLightLightColor()
		{
			return SystemColors.ControlLightLight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupByPromptAppearance(object a, object b)
		{
			((GroupByBox)a).PromptAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxColScrollRegions(object a, int b)
		{
			((UltraGridLayout)a).MaxColScrollRegions = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxRowScrollRegions(object a, int b)
		{
			((UltraGridLayout)a).MaxRowScrollRegions = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlTextColor()
		{
			return SystemColors.ControlText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetActiveCellAppearance(object a, object b)
		{
			((UltraGridOverride)a).ActiveCellAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightColor()
		{
			return SystemColors.Highlight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightTextColor()
		{
			return SystemColors.HighlightText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetActiveRowAppearance(object a, object b)
		{
			((UltraGridOverride)a).ActiveRowAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyleCell(object a, UIElementBorderStyle b)
		{
			((UltraGridOverride)a).BorderStyleCell = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyleRow(object a, UIElementBorderStyle b)
		{
			((UltraGridOverride)a).BorderStyleRow = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCardAreaAppearance(object a, object b)
		{
			((UltraGridOverride)a).CardAreaAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSilver()
		{
			return Color.Silver;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextTrimming(object a, TextTrimming b)
		{
			((AppearanceBase)a).TextTrimming = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellAppearance(object a, object b)
		{
			((UltraGridOverride)a).CellAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellClickAction(object a, CellClickAction b)
		{
			((UltraGridOverride)a).CellClickAction = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellPadding(object a, int b)
		{
			((UltraGridOverride)a).CellPadding = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackGradientAlignment(object a, GradientAlignment b)
		{
			((AppearanceBase)a).BackGradientAlignment = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupByRowAppearance(object a, object b)
		{
			((UltraGridOverride)a).GroupByRowAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextHAlign(object a, object b)
		{
			((AppearanceBase)a).TextHAlignAsString = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderAppearance(object a, object b)
		{
			((UltraGridOverride)a).HeaderAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderClickAction(object a, HeaderClickAction b)
		{
			((UltraGridOverride)a).HeaderClickAction = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderStyle(object a, Infragistics.Win.HeaderStyle b)
		{
			((UltraGridOverride)a).HeaderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowAppearance(object a, object b)
		{
			((UltraGridOverride)a).RowAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowSelectors(object a, DefaultableBoolean b)
		{
			((UltraGridOverride)a).RowSelectors = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlLightColor()
		{
			return SystemColors.ControlLight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTemplateAddRowAppearance(object a, object b)
		{
			((UltraGridOverride)a).TemplateAddRowAppearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBounds(object a, Infragistics.Win.UltraWinGrid.ScrollBounds b)
		{
			((UltraGridLayout)a).ScrollBounds = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollStyle(object a, Infragistics.Win.UltraWinGrid.ScrollStyle b)
		{
			((UltraGridLayout)a).ScrollStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewStyle(object a, Infragistics.Win.UltraWinGrid.ViewStyle b)
		{
			((UltraGridLayout)a).ViewStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddInitializeLayoutHandler(object a, object b)
		{
			((UltraGrid)a).InitializeLayout += (InitializeLayoutEventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddInitializeRowHandler(object a, object b)
		{
			((UltraGrid)a).InitializeRow += (InitializeRowEventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickCellButtonHandler(object a, object b)
		{
			((UltraGrid)a).ClickCellButton += (CellEventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object a, System.Windows.Forms.BorderStyle b)
		{
			((TextBoxBase)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxReadOnly(object a, bool b)
		{
			((TextBoxBase)a).ReadOnly = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object a, AnchorStyles b)
		{
			((Control)a).Anchor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFlatAppearance(object a)
		{
			return ((ButtonBase)a).FlatAppearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatBorderSize(object a, int b)
		{
			((FlatButtonAppearance)a).BorderSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatMouseOverBackColor(object a, Color b)
		{
			((FlatButtonAppearance)a).MouseOverBackColor = b;
		}
	}
}
