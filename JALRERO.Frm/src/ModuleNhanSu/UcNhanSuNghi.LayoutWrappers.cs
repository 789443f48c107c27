/*
 * Static helpers that each cast their object arguments to a WinForms or Infragistics type and then
 * set one property, attach one handler, call one method or return one value; a wrong type throws
 * InvalidCastException at the cast. Getters such as GetOverride, GetControls and GetButtonsLeft
 * return objects meant to be passed back into the matching setters, which cast them again.
 * ReportExportState runs a report export around a waiting form and records in success whether a
 * file was written. ReportLoadState only holds a count, the waiting form, the owner and a
 * callback.
 */
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
	public partial class UcNhanSuNghi : UserControl
	{
		/// <summary>
		/// DefaultableBoolean also has Default, which leaves the choice to the layout's inherited
		/// setting.
		/// </summary>
		internal static void SetCaptionVisible(object a, DefaultableBoolean b)
		{
			((UltraGridLayout)a).CaptionVisible = b;
		}

		/// <summary>
		/// Returned as object so it can go straight into SetWrapHeaderText, which casts it back to
		/// UltraGridOverride.
		/// </summary>
		internal static object GetOverride(object a)
		{
			return ((UltraGridLayout)a).Override;
		}

		internal static void SetWrapHeaderText(object a, DefaultableBoolean b)
		{
			((UltraGridOverride)a).WrapHeaderText = b;
		}

		internal static void SetScrollBounds(object a, ScrollBounds b)
		{
			((UltraGridLayout)a).ScrollBounds = b;
		}

		internal static void SetScrollStyle(object a, ScrollStyle b)
		{
			((UltraGridLayout)a).ScrollStyle = b;
		}

		internal static void SetDock(object a, DockStyle b)
		{
			((Control)a).Dock = b;
		}

		/// <summary>
		/// b is cast to Font, so anything but a Font or null throws.
		/// </summary>
		internal static void SetFont(object a, object b)
		{
			((Control)a).Font = (Font)b;
		}

		internal static void SetLocation(object a, Point b)
		{
			((Control)a).Location = b;
		}

		internal static void SetName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		internal static void SetSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		internal static void SetTabIndex(object a, int b)
		{
			((Control)a).TabIndex = b;
		}

		/// <summary>
		/// Each call adds the handler again, so attaching the same one twice makes it run twice per
		/// event.
		/// </summary>
		internal static void AddInitializeLayoutHandler(object a, object b)
		{
			((UltraGrid)a).InitializeLayout += (InitializeLayoutEventHandler)b;
		}

		internal static void AddClickCellButtonHandler(object a, object b)
		{
			((UltraGrid)a).ClickCellButton += (CellEventHandler)b;
		}

		/// <summary>
		/// The collection is returned as object and AddControl casts it back to
		/// Control.ControlCollection; GetChildControls does the same.
		/// </summary>
		internal static object GetControls(object a)
		{
			return ((Control)a).Controls;
		}

		internal static void AddControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		internal static void SetBackColor(object a, Color b)
		{
			((Control)a).BackColor = b;
		}

		internal static void SetAnchor(object a, AnchorStyles b)
		{
			((Control)a).Anchor = b;
		}

		internal static void SetAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has that name, so callers get
		/// null rather than an exception.
		/// </summary>
		internal static object GetResourceObject(object a, object b)
		{
			return ((System.Resources.ResourceManager)a).GetObject((string)b);
		}

		internal static void SetButtonAppearance(object a, object b)
		{
			((Infragistics.Win.UltraWinEditors.EditorButtonBase)a).Appearance = (AppearanceBase)b;
		}

		internal static void SetButtonStyle(object a, UIElementButtonStyle b)
		{
			((Infragistics.Win.UltraWinEditors.EditorButton)a).ButtonStyle = b;
		}

		internal static void SetButtonWidth(object a, int b)
		{
			((Infragistics.Win.UltraWinEditors.EditorButtonBase)a).Width = b;
		}

		internal static object GetButtonsLeft(object a)
		{
			return ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)a).ButtonsLeft;
		}

		/// <summary>
		/// Returns the int that the collection's Add gives back for the new button.
		/// </summary>
		internal static int AddEditorButton(object a, object b)
		{
			return ((Infragistics.Win.UltraWinEditors.EditorButtonsCollection)a).Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)b);
		}

		internal static void SetNullText(object a, object b)
		{
			((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).NullText = (string)b;
		}

		internal static Color GetSilverColor()
		{
			return Color.Silver;
		}

		internal static void SetAppearanceForeColor(object a, Color b)
		{
			((AppearanceBase)a).ForeColor = b;
		}

		internal static void SetNullTextAppearance(object a, object b)
		{
			((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).NullTextAppearance = (AppearanceBase)b;
		}

		internal static void AddEditorButtonClickHandler(object a, object b)
		{
			((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)a).EditorButtonClick += (Infragistics.Win.UltraWinEditors.EditorButtonEventHandler)b;
		}

		internal static void AddKeyDownHandler(object a, object b)
		{
			((Control)a).KeyDown += (KeyEventHandler)b;
		}

		/// <summary>
		/// Alpha is fixed at 255, so the colour is opaque; a component outside 0 to 255 makes
		/// FromArgb throw ArgumentException.
		/// </summary>
		internal static Color ColorFromRgb(int a, int b, int c)
		{
			return Color.FromArgb(a, b, c);
		}

		internal static Color GetYellowColor()
		{
			return Color.Yellow;
		}

		internal static void SetForeColor(object a, Color b)
		{
			((Control)a).ForeColor = b;
		}

		internal static void SetLabelTextAlign(object a, ContentAlignment b)
		{
			((Label)a).TextAlign = b;
		}

		internal static void SetMiscAppearance(object a, object b)
		{
			((Infragistics.Win.Misc.ControlBase)a).Appearance = (AppearanceBase)b;
		}

		internal static void SetImageSize(object a, Size b)
		{
			((Infragistics.Win.Misc.ControlBase)a).ImageSize = b;
		}

		internal static void AddClickHandler(object a, object b)
		{
			((Control)a).Click += (EventHandler)b;
		}

		internal static Color GetChocolateColor()
		{
			return Color.Chocolate;
		}

		internal static void SetAppearanceBackColor(object a, Color b)
		{
			((AppearanceBase)a).BackColor = b;
		}

		internal static void SetAppearanceBackColorDisabled(object a, Color b)
		{
			((AppearanceBase)a).BackColorDisabled = b;
		}

		internal static void SetAutoRepeatDelay(object a, int b)
		{
			((Infragistics.Win.Misc.UltraButton)a).AutoRepeatDelay = b;
		}

		internal static void SetAutoRepeatInterval(object a, int b)
		{
			((Infragistics.Win.Misc.UltraButton)a).AutoRepeatInterval = b;
		}

		internal static void SetUseAppStyling(object a, bool b)
		{
			((Infragistics.Win.UltraControlBase)a).UseAppStyling = b;
		}

		internal static void SetUseOsThemes(object a, DefaultableBoolean b)
		{
			((Infragistics.Win.UltraControlBase)a).UseOsThemes = b;
		}

		internal static void SetTextHAlignAsString(object a, object b)
		{
			((AppearanceBase)a).TextHAlignAsString = (string)b;
		}

		internal static void SetTextVAlignAsString(object a, object b)
		{
			((AppearanceBase)a).TextVAlignAsString = (string)b;
		}

		internal static void SetImageTransparentColor(object a, Color b)
		{
			((Infragistics.Win.Misc.ControlBase)a).ImageTransparentColor = b;
		}

		/// <summary>
		/// b must be an ImageListStreamer; anything else throws at the cast.
		/// </summary>
		internal static void SetImageStream(object a, object b)
		{
			((ImageList)a).ImageStream = (ImageListStreamer)b;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetImageListTransparentColor(object a, Color b)
		{
			((ImageList)a).TransparentColor = b;
		}

		/// <summary>
		/// Gives the image at index b the key c, so it can also be found by name.
		/// </summary>
		internal static void SetImageKeyName(object a, int b, object c)
		{
			((ImageList.ImageCollection)a).SetKeyName(b, (string)c);
		}

		/// <summary>
		/// Returns the result of Properties.Resources.QjYbTdRFHv as object.
		/// </summary>
		internal static object GetResources()
		{
			return Properties.Resources.QjYbTdRFHv();
		}

		internal static void SetAutoScaleDimensions(object a, SizeF b)
		{
			((ContainerControl)a).AutoScaleDimensions = b;
		}

		internal static void SetAutoScaleMode(object a, AutoScaleMode b)
		{
			((ContainerControl)a).AutoScaleMode = b;
		}

		internal static object GetChildControls(object a)
		{
			return ((Control)a).Controls;
		}

		internal static void SetControlName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		internal static void SetControlSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		/// <summary>
		/// a must implement ISupportInitialize; EndInit closes the initialization batch that a
		/// BeginInit call opened.
		/// </summary>
		internal static void EndInitialize(object a)
		{
			((ISupportInitialize)a).EndInit();
		}

		/// <summary>
		/// With b true the pending layout is performed at once; ResumeControlLayout does exactly
		/// the same.
		/// </summary>
		internal static void ResumeChildLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		internal static void ResumeControlLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		/// <summary>
		/// Holds what one export needs: the waiting form, the owning control, the result flag and
		/// two delegates created on first use.
		/// </summary>
		private sealed class ReportExportState
		{
			public FLoading1 waitingForm;

			public UcNhanSuNghi owner;

			public bool success;

			public Action exportAction;

			public Action closeAction;

			internal void Run()
			{
				// Run shows a progress text, then runs ExportReport through ThreadProcess.MyInvoke
				// with the owner. In finally it runs CloseWaitingForm the same way, so the waiting
				// form closes even when the export throws.
				waitingForm.Update("Tải báo cáo..");
				try
				{
					// The delegate is created once and kept in exportAction, so later runs reuse
					// the same instance; closeAction below works the same way.
					Action obj = exportAction;
					if (obj == null)
					{
						obj = (exportAction = ExportReport);
					}
					ThreadProcess.MyInvoke(owner, obj);
				}
				catch (Exception ex)
				{
					// A failure is logged and leaves success false.
					LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
					success = false;
				}
				finally
				{
					Action obj2 = closeAction;
					if (obj2 == null)
					{
						obj2 = (closeAction = CloseWaitingForm);
					}
					ThreadProcess.MyInvoke(owner, obj2);
				}
			}

			internal void ExportReport()
			{
				string text = FilePathProcess.SaveDialogCopyFile595("BaoNghiOm_TheoThang", "0");
				// Only a non-empty path leads to filling the file, and success becomes true only
				// after CreateExcelTeamplate returns without throwing.
				if (text != string.Empty)
				{
					owner.CreateExcelTeamplate(text);
					success = true;
				}
			}

			internal void CloseWaitingForm()
			{
				waitingForm.Close();
			}
		}

		private sealed partial class ReportLoadState
		{
			/// <summary>
			/// total is an int count kept with the waiting form, the owner and a callback; nothing
			/// in this class acts on them.
			/// </summary>
			public int total;

			public FLoading1 waitingForm;

			public UcNhanSuNghi owner;

			public Action callback;
		}
	}
}
