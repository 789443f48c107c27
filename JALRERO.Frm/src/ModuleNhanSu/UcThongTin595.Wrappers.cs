/*
 * Static helpers on the user control that take loosely typed arguments, cast each one to its
 * concrete Infragistics or Windows Forms type, and then set one property or make one call on it.
 * They keep no state, so any ordering, such as calling EndInit before resuming layout, is up to
 * the caller. A wrong argument type throws InvalidCastException at the cast.
 */
namespace JALRERO.Frm.ModuleNhanSu
{
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class UcThongTin595 : UserControl
	{
		internal static void SetImageHAlign(object appearance, HAlign align)
		{
			((AppearanceBase)appearance).ImageHAlign = align;
		}

		/// <summary>
		/// The string cast lets null through, which sets NullText to null, while any non-string
		/// value throws.
		/// </summary>
		internal static void SetNullText(object editor, object text)
		{
			((TextEditorControlBase)editor).NullText = (string)text;
		}

		internal static void SetAutoCompleteMode(object comboEditor, Infragistics.Win.AutoCompleteMode mode)
		{
			((UltraComboEditor)comboEditor).AutoCompleteMode = mode;
		}

		internal static void SetAutoSuggestFilterMode(object comboEditor, AutoSuggestFilterMode mode)
		{
			((UltraComboEditor)comboEditor).AutoSuggestFilterMode = mode;
		}

		internal static void SetMultiline(object textEditor, bool multiline)
		{
			((UltraTextEditor)textEditor).Multiline = multiline;
		}

		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			// With three components the colour is fully opaque, so (255, 0, 0) gives solid red; a
			// component outside 0–255 throws ArgumentException.
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetForeColor(object appearance, Color color)
		{
			((AppearanceBase)appearance).ForeColor = color;
		}

		internal static void SetNullTextAppearance(object editor, object appearance)
		{
			((TextEditorControlBase)editor).NullTextAppearance = (AppearanceBase)appearance;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static object GetControls(object control)
		{
			// Returns the live collection typed as object, so it can be passed straight to
			// AddControl.
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adding a control that already belongs to another parent moves it into this collection.
		/// </summary>
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void EndInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		/// <summary>
		/// Passing true runs any pending layout requests right away; passing false resumes layout
		/// without forcing it.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}
	}
}
