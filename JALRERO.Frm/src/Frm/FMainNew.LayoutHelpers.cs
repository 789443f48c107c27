/*
 * Wraps single property writes, property reads, collection adds and event subscriptions on
 * WinForms and Infragistics controls in static methods that take and return plain object, so
 * layout code can configure the form's controls through untyped calls. Methods that take object
 * arguments cast them to the concrete type they need and then make one member access, so a wrong
 * type throws InvalidCastException and a null target throws NullReferenceException at that access.
 * No method keeps state of its own; all state lives on the controls passed in. Several getters
 * return a sub-object owned by a control (a button's flat appearance, a tool strip's items, an
 * explorer bar's appearances, a group's settings and their appearance sets), and the caller passes
 * that result into the matching setter, so the getter has to run first. Every method is marked so
 * the JIT will not inline it, which keeps each one a separate call.
 */
using JALRERO.Frm.Properties;
using LORSANIA.Data.WinForm;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace JALRERO.Frm.Frm
{
	public partial class FMainNew : FormContainerBase
	{
		/// <summary>
		/// Docking to any style other than None hands the control's bounds to the parent's layout,
		/// so a Location set through SetLocation is overridden while docked; with Fill, for
		/// example, the control takes all of the parent's client area that other docked siblings
		/// leave.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(object target, DockStyle value)
		{
			((Control)target).Dock = value;
		}

		/// <summary>
		/// Location is measured in the parent's client coordinates, so Point(0, 0) is the parent's
		/// top-left inner corner, and it only holds while the control is not docked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		/// <summary>
		/// The value goes through a (string) cast, so null is accepted and clears the name, but any
		/// non-string object throws InvalidCastException before the name changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		/// <summary>
		/// Control.TabIndex rejects negative values with ArgumentOutOfRangeException; siblings may
		/// share an index, in which case their z-order decides which gets focus first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Each channel must lie in 0 to 255; a value such as 256 throws ArgumentException rather
		/// than wrapping around.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			// The three-argument Color.FromArgb fixes alpha at 255, so the result is always fully
			// opaque: ColorFromRgb(10, 20, 30) yields ARGB (255, 10, 20, 30).
			return Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// The cursor comes back typed as object, so the caller has to cast it to Cursor before
		/// assigning it to a control's Cursor property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHandCursor()
		{
			// Cursors.Hand is a stock system cursor that the Cursors class caches, so repeated
			// calls hand back the same cursor across controls.
			return Cursors.Hand;
		}

		/// <summary>
		/// The returned object is the button's own FlatButtonAppearance; SetFlatBorderSize and
		/// SetFlatMouseOverBackColor expect it as their target, not the button itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFlatAppearance(object target)
		{
			// Changes made on this appearance show only while the owning button's FlatStyle is
			// Flat, set through SetFlatStyle.
			return ((ButtonBase)target).FlatAppearance;
		}

		/// <summary>
		/// BorderSize must be zero or more: zero draws no border, and a negative value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFlatBorderSize(object target, int value)
		{
			((FlatButtonAppearance)target).BorderSize = value;
		}

		/// <summary>
		/// The hover color is drawn only under FlatStyle.Flat; with Standard or System styles the
		/// button's normal hover painting is used instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFlatMouseOverBackColor(object target, Color value)
		{
			((FlatButtonAppearance)target).MouseOverBackColor = value;
		}

		/// <summary>
		/// Flat makes the FlatAppearance settings take effect; with FlatStyle.System the operating
		/// system draws the button, so flat settings and the Image set through SetButtonImage do
		/// not appear.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object target, FlatStyle value)
		{
			((ButtonBase)target).FlatStyle = value;
		}

		/// <summary>
		/// A control with no Font of its own inherits its parent's; once a font is set here, later
		/// font changes on the parent no longer reach it, and passing null restores inheritance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		/// <summary>
		/// Returns the named system color White, used as a value for the color setters in this
		/// class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			// Color.White is a known named color, so Equals reports it unequal to
			// ColorFromRgb(255, 255, 255) even though both have the same ARGB value; compare with
			// ToArgb when mixing the two.
			return Color.White;
		}

		/// <summary>
		/// Like Font, ForeColor is ambient: children that have not set their own ForeColor pick up
		/// this color, and setting it here stops this control inheriting from its parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object target, Color value)
		{
			((Control)target).ForeColor = value;
		}

		/// <summary>
		/// Looks up an embedded resource by name through the given ResourceManager, which must
		/// really be one or the cast throws; the result is untyped, so the caller casts it, for
		/// example to Image for SetButtonImage.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resourceManager, object name)
		{
			// GetObject searches the current UI culture and then its fallback cultures, returning
			// null when no resource of that name exists, while a null name throws
			// ArgumentNullException.
			return ((global::System.Resources.ResourceManager)resourceManager).GetObject((string)name);
		}

		/// <summary>
		/// A null from a failed GetResourceObject lookup casts cleanly and simply clears the image,
		/// whereas a non-Image object throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object target, object value)
		{
			((ButtonBase)target).Image = (Image)value;
		}

		/// <summary>
		/// Positions the image within the button's client area; when it shares a position with the
		/// text set by SetButtonTextAlign the two can overlap.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonImageAlign(object target, ContentAlignment value)
		{
			((ButtonBase)target).ImageAlign = value;
		}

		/// <summary>
		/// Margin is outside spacing read by layout containers such as FlowLayoutPanel and
		/// TableLayoutPanel; controls placed by Location or Dock alone do not use it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object target, Padding value)
		{
			((Control)target).Margin = value;
		}

		/// <summary>
		/// Aligns the caption inside the button; the image placed by SetButtonImageAlign is
		/// positioned independently of it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonTextAlign(object target, ContentAlignment value)
		{
			((ButtonBase)target).TextAlign = value;
		}

		/// <summary>
		/// A ToolTip keeps one text per control, so calling this again for the same control
		/// replaces its tip rather than adding a second one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlToolTip(object toolTip, object control, object text)
		{
			((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
		}

		/// <summary>
		/// When true and visual styles are active, the button paints the theme background and its
		/// BackColor is not shown; false lets a custom BackColor appear.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Each call adds the handler again; the same delegate added twice runs twice per click,
		/// and nothing in this class removes it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControlClick(object target, object handler)
		{
			((Control)target).Click += (EventHandler)handler;
		}

		/// <summary>
		/// The strip opens on right-click or the menu key over the control; a null value removes
		/// any strip already attached.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlContextMenuStrip(object target, object value)
		{
			((Control)target).ContextMenuStrip = (ContextMenuStrip)value;
		}

		/// <summary>
		/// Returns the named system color Navy; like GetWhiteColor, it is a known color and differs
		/// by Equals from an RGB-built color of the same value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetNavyColor()
		{
			return Color.Navy;
		}

		/// <summary>
		/// TextAlign places text within the label's bounds, so it only shows a visible effect when
		/// the label is larger than its text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object target, ContentAlignment value)
		{
			((Label)target).TextAlign = value;
		}

		/// <summary>
		/// Items whose ImageScaling is SizeToFit are drawn at this size, for example 32 by 32
		/// shrinks a 48-pixel icon; items set to None keep their own image size.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageScalingSize(object target, Size value)
		{
			((ToolStrip)target).ImageScalingSize = value;
		}

		/// <summary>
		/// Returns the strip's item collection itself, which AddToolStripItems then fills.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object target)
		{
			// The collection belongs to the strip, so items added to it appear on the strip
			// without any further call.
			return ((ToolStrip)target).Items;
		}

		/// <summary>
		/// Items are appended in array order, which becomes their display order; a null array
		/// throws ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object collection, object items)
		{
			((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
		}

		/// <summary>
		/// A null image clears the item's picture; the displayed size depends on
		/// SetToolStripItemImageScaling together with the strip's ImageScalingSize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object target, object value)
		{
			((ToolStripItem)target).Image = (Image)value;
		}

		/// <summary>
		/// None draws the image at its own pixel size whatever the strip's ImageScalingSize is,
		/// while SizeToFit scales it to that size.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImageScaling(object target, ToolStripItemImageScaling value)
		{
			((ToolStripItem)target).ImageScaling = value;
		}

		/// <summary>
		/// The name is cast from object, so it has to be a string or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object target, object value)
		{
			((ToolStripItem)target).Name = (string)value;
		}

		/// <summary>
		/// An explicit Size only holds while the item's AutoSize is false; an auto-sized item
		/// recomputes its size from its text and image.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object target, Size value)
		{
			((ToolStripItem)target).Size = value;
		}

		/// <summary>
		/// The item's text is shown according to its display style, so an item drawing only its
		/// image keeps the text without showing it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object target, object value)
		{
			((ToolStripItem)target).Text = (string)value;
		}

		/// <summary>
		/// As with AddControlClick, repeated calls stack the same handler, so it would run once per
		/// subscription.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClick(object target, object handler)
		{
			((ToolStripItem)target).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Sets where a background image is measured from on an Infragistics appearance, which
		/// matters only when that appearance also has a background image.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageBackgroundOrigin(object target, Infragistics.Win.ImageBackgroundOrigin value)
		{
			((Infragistics.Win.AppearanceBase)target).ImageBackgroundOrigin = value;
		}

		/// <summary>
		/// Chooses how the background image fills the element, working together with the origin set
		/// by SetImageBackgroundOrigin on the same appearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageBackgroundStyle(object target, Infragistics.Win.ImageBackgroundStyle value)
		{
			((Infragistics.Win.AppearanceBase)target).ImageBackgroundStyle = value;
		}

		/// <summary>
		/// The target must be an UltraPanel and the value an Infragistics appearance object; either
		/// wrong type throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelAppearance(object target, object value)
		{
			((Infragistics.Win.Misc.UltraPanel)target).Appearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// False makes the control ignore the application-wide style library and draw with only its
		/// own appearance settings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseAppStyling(object target, bool value)
		{
			((Infragistics.Win.UltraControlBase)target).UseAppStyling = value;
		}

		/// <summary>
		/// DefaultableBoolean has three states: Default defers to the resolved or inherited
		/// setting, while True and False force the choice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseOsThemes(object target, Infragistics.Win.DefaultableBoolean value)
		{
			((Infragistics.Win.UltraControlBase)target).UseOsThemes = value;
		}

		/// <summary>
		/// The target must be an UltraSplitter; the style value controls how the splitter's
		/// collapse button is drawn.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSplitterButtonStyle(object target, Infragistics.Win.UIElementButtonStyle value)
		{
			((Infragistics.Win.Misc.UltraSplitter)target).ButtonStyle = value;
		}

		/// <summary>
		/// The target must be an UltraSplitter, and the width or height value goes straight to its
		/// RestoreExtent property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSplitterRestoreExtent(object target, int value)
		{
			((Infragistics.Win.Misc.UltraSplitter)target).RestoreExtent = value;
		}

		/// <summary>
		/// Like SetUseOsThemes, this takes a DefaultableBoolean, so Default leaves the decision to
		/// the control's resolved setting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseFlatMode(object target, Infragistics.Win.DefaultableBoolean value)
		{
			((Infragistics.Win.UltraControlBase)target).UseFlatMode = value;
		}

		/// <summary>
		/// The target must be an UltraSplitter; DefaultableBoolean.Default leaves hot tracking to
		/// the resolved setting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSplitterUseHotTracking(object target, Infragistics.Win.DefaultableBoolean value)
		{
			((Infragistics.Win.Misc.UltraSplitter)target).UseHotTracking = value;
		}

		/// <summary>
		/// Sets vertical image placement on the appearance, the counterpart of SetImageHAlign.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageVAlign(object target, Infragistics.Win.VAlign value)
		{
			((Infragistics.Win.AppearanceBase)target).ImageVAlign = value;
		}

		/// <summary>
		/// Takes horizontal text alignment as a string through the appearance's string-typed
		/// property, the alternative to its enum-typed alignment.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextHAlignAsString(object target, object value)
		{
			((Infragistics.Win.AppearanceBase)target).TextHAlignAsString = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextVAlignAsString(object target, object value)
		{
			((Infragistics.Win.AppearanceBase)target).TextVAlignAsString = (string)value;
		}

		/// <summary>
		/// Assigns a base appearance to the whole explorer bar; group and item appearances set
		/// elsewhere are applied on top of it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetExplorerBarAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).Appearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Returns the bar's appearance collection, into which AddAppearance registers appearance
		/// objects.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetExplorerBarAppearances(object target)
		{
			return ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).Appearances;
		}

		/// <summary>
		/// The collection argument should be the object returned by GetExplorerBarAppearances; the
		/// appearance must be a concrete Infragistics Appearance, not just an AppearanceBase.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddAppearance(object collection, object appearance)
		{
			// The int from AppearancesCollection.Add is returned to the caller unchanged.
			return ((Infragistics.Win.AppearancesCollection)collection).Add((Infragistics.Win.Appearance)appearance);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetExplorerBarAutoScrollStyle(object target, Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).AutoScrollStyle = value;
		}

		/// <summary>
		/// Sets the gap between columns of groups on the explorer bar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnSpacing(object target, int value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).ColumnSpacing = value;
		}

		/// <summary>
		/// Target is an item appearances set, such as one returned by GetItemAppearancesSmall, not
		/// the item itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemAppearances)target).Appearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Items are appended in array order, which is their order inside the group; the collection
		/// is a group's item collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddExplorerBarItems(object collection, object items)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemsCollection)collection).AddRange((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[])items);
		}

		/// <summary>
		/// Key is the group's identifier within the bar, separate from the caption shown by
		/// SetGroupText.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupKey(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)target).Key = (string)value;
		}

		/// <summary>
		/// Returns the group's settings object; GetGroupAppearancesLarge, GetGroupAppearancesSmall
		/// and the settings setters all expect this object, not the group.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGroupSettings(object target)
		{
			return ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)target).Settings;
		}

		/// <summary>
		/// The large and small appearance sets are separate objects, so a header appearance put on
		/// one does not reach the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGroupAppearancesLarge(object target)
		{
			return ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings)target).AppearancesLarge;
		}

		/// <summary>
		/// Target is a group appearances set from GetGroupAppearancesLarge or
		/// GetGroupAppearancesSmall.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupHeaderAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupAppearances)target).HeaderAppearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Returns the small appearance set of the settings object from GetGroupSettings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGroupAppearancesSmall(object target)
		{
			return ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings)target).AppearancesSmall;
		}

		/// <summary>
		/// Styles the strip drawn for the current group when the navigation pane is collapsed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCollapsedGroupAreaAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupAppearances)target).NavigationPaneCollapsedGroupAreaAppearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Target is the settings object from GetGroupSettings; the text is cast from object, so it
		/// must be a string or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCollapsedGroupAreaText(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings)target).NavigationPaneCollapsedGroupAreaText = (string)value;
		}

		/// <summary>
		/// Target is the settings object from GetGroupSettings; Default defers to the bar-level
		/// setting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowExpansionIndicator(object target, Infragistics.Win.DefaultableBoolean value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings)target).ShowExpansionIndicator = value;
		}

		/// <summary>
		/// Accepts any settings object that derives from the explorer bar settings base, so it
		/// works for both group settings and item settings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowInkButton(object target, Infragistics.Win.ShowInkButton value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarSettingsBase)target).ShowInkButton = value;
		}

		/// <summary>
		/// Like SetShowInkButton, this works on any settings type deriving from the explorer bar
		/// settings base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowToolTips(object target, Infragistics.Win.DefaultableBoolean value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarSettingsBase)target).ShowToolTips = value;
		}

		/// <summary>
		/// Also works on any settings base; when enabled, an ampersand in a group or item caption
		/// marks a keyboard mnemonic.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseMnemonics(object target, Infragistics.Win.DefaultableBoolean value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarSettingsBase)target).UseMnemonics = value;
		}

		/// <summary>
		/// Text is the caption the user sees; the Key from SetGroupKey stays unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupText(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)target).Text = (string)value;
		}

		/// <summary>
		/// The tooltip text is shown only when tooltips are enabled through SetShowToolTips.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupToolTipText(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)target).ToolTipText = (string)value;
		}

		/// <summary>
		/// Target is an item settings object such as one from GetGroupItemSettings; the result
		/// feeds SetItemAppearance or SetItemActiveAppearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemAppearancesSmall(object target)
		{
			return ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemSettings)target).AppearancesSmall;
		}

		/// <summary>
		/// Returns settings that apply to all items of this group, the item-level counterpart of
		/// GetGroupSettings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGroupItemSettings(object target)
		{
			return ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)target).ItemSettings;
		}

		/// <summary>
		/// Returns the image through the project's resources class as object, ready for an image
		/// setter in this class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFinancialReportImage()
		{
			return Resources.financial_report_28;
		}

		/// <summary>
		/// Sets the base appearance for the group body within a group appearances set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupAppearances)target).Appearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Returns a resource image typed as object, like GetFinancialReportImage.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBookstoreImage()
		{
			return Resources.bookstore_32;
		}

		/// <summary>
		/// Returns a resource image typed as object, like GetFinancialReportImage.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAddDatabaseImage()
		{
			return Resources.Add_Database_32;
		}

		/// <summary>
		/// Applies while an item is the active one, layered over the item's base appearance from
		/// SetItemAppearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemActiveAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemAppearances)target).ActiveAppearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Returns a resource image typed as object, like GetFinancialReportImage.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCustomersImage()
		{
			return Resources.Customers_32;
		}

		/// <summary>
		/// Applies to the header of the active group, layered over the header appearance from
		/// SetGroupHeaderAppearance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupActiveHeaderAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupAppearances)target).ActiveHeaderAppearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Groups are appended in array order, which is their display order; a null array throws
		/// ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddExplorerBarGroups(object collection, object groups)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupsCollection)collection).AddRange((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[])groups);
		}

		/// <summary>
		/// Styles the expansion button of the navigation pane; target is a group appearances set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetExpansionButtonAppearance(object target, object value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupAppearances)target).NavigationPaneExpansionButtonAppearance = (Infragistics.Win.AppearanceBase)value;
		}

		/// <summary>
		/// Horizontal image placement on the appearance, the counterpart of SetImageVAlign.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageHAlign(object target, Infragistics.Win.HAlign value)
		{
			((Infragistics.Win.AppearanceBase)target).ImageHAlign = value;
		}

		/// <summary>
		/// Sets how the group lays out its items; target is the settings object from
		/// GetGroupSettings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupStyle(object target, Infragistics.Win.UltraWinExplorerBar.GroupStyle value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings)target).Style = value;
		}

		/// <summary>
		/// Sets the gap between groups on the explorer bar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupSpacing(object target, int value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).GroupSpacing = value;
		}

		/// <summary>
		/// Target is item settings, such as those from GetGroupItemSettings, not the bar or the
		/// group.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyle(object target, Infragistics.Win.UltraWinExplorerBar.ItemStyle value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemSettings)target).Style = value;
		}

		/// <summary>
		/// Sets the minimum height of the current group area in navigation-pane view.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCurrentGroupAreaMinHeight(object target, int value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).NavigationCurrentGroupAreaMinHeight = value;
		}

		/// <summary>
		/// Shows or hides the overflow button area in navigation-pane view.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetOverflowButtonAreaVisible(object target, bool value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).NavigationOverflowButtonAreaVisible = value;
		}

		/// <summary>
		/// Sets how the navigation pane expands and collapses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNavigationPaneExpansionMode(object target, Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).NavigationPaneExpansionMode = value;
		}

		/// <summary>
		/// Sets which scrollbars the explorer bar uses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetExplorerBarScrollbars(object target, Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).Scrollbars = value;
		}

		/// <summary>
		/// The view style decides which navigation settings above are used; the NavigationPane
		/// properties only matter when the bar is in a navigation-pane style.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetExplorerBarViewStyle(object target, Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle value)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).ViewStyle = value;
		}

		/// <summary>
		/// Each call adds the handler again; the handler must be a GroupExpandedEventHandler or the
		/// cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddGroupExpanded(object target, object handler)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).GroupExpanded += (Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler)handler;
		}

		/// <summary>
		/// Each call adds the handler again; the handler must be an ItemClickEventHandler or the
		/// cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddExplorerBarItemClick(object target, object handler)
		{
			((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)target).ItemClick += (Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler)handler;
		}

		/// <summary>
		/// Setting Enabled to true starts the Windows Forms timer, which raises Tick on the UI
		/// thread every Interval milliseconds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimerEnabled(object target, bool value)
		{
			((Timer)target).Enabled = value;
		}

		/// <summary>
		/// Interval is in milliseconds and must be greater than zero, otherwise
		/// ArgumentOutOfRangeException is thrown; 1000 gives one Tick per second.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object target, int value)
		{
			((Timer)target).Interval = value;
		}

		/// <summary>
		/// Repeated calls stack the handler, so it would run once per subscription on each Tick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTimerTick(object target, object handler)
		{
			((Timer)target).Tick += (EventHandler)handler;
		}

		/// <summary>
		/// Sets the dimensions the layout was designed at; at run time the scale factor is the
		/// current dimensions divided by these, so designing at (6, 13) and running at (7, 15)
		/// widens controls by 7/6.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}

		/// <summary>
		/// Picks what the AutoScaleDimensions from SetAutoScaleDimensions are measured in, such as
		/// Font or Dpi; the pair has to agree, since the factor is their ratio.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}

		/// <summary>
		/// Returns the user's theme color for window backgrounds, which follows the operating
		/// system setting rather than a fixed value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer form size is derived from it
		/// and varies with the window style.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}

		/// <summary>
		/// Returns the control's child collection as object, so the caller can cast it and add the
		/// controls built through the helpers above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object target)
		{
			return ((Control)target).Controls;
		}
	}
}
