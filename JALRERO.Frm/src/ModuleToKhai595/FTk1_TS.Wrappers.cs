/*
 * Static adapters that each take their arguments typed as object, cast them to a concrete
 * WinForms, Infragistics or model type, and then read one member, set one member or call one
 * method. Because every body is a single cast plus one access, a wrong argument type fails with
 * InvalidCastException inside the wrapper. A null target fails with NullReferenceException on the
 * member access, while a null passed where a string is expected goes through as a null value. Some
 * pairs must be called in order by their caller: BeginInit before EndInit, and a Suspend call
 * before the matching Resume call. The service getters return the ServiceDanhMuc catalogue
 * services typed as object, so callers cast them back.
 */
using JALRERO.Core595.Model;
using JALRERO.Frm.Properties;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class FTk1_TS : Form
    {
        /// <summary>
        /// Needs an UltraButtonBase and raises that button's click as if the user had pressed it.
        /// </summary>
        internal static void PerformButtonClick(object button)
        {
            ((UltraButtonBase)button).PerformClick();
        }

        /// <summary>
        /// Returns the hospital catalogue service from ServiceDanhMuc. The Huyen, Xa and ThonXom
        /// getters below follow the same pattern for their catalogues.
        /// </summary>
        internal static object GetBenhVienService()
        {
            return ServiceDanhMuc.IdmBenhVienService;
        }

        internal static object GetHuyenService()
        {
            return ServiceDanhMuc.IdmHuyenService;
        }

        internal static object GetXaService()
        {
            return ServiceDanhMuc.IdmXaService;
        }

        /// <summary>
        /// Both text arguments must be strings or null. The result is the DialogResult of the
        /// button the user pressed, which is one of those allowed by the buttons argument.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Sets the Tk1_Save flag on a D02TS_LaoDong_595_Model and nothing else on the model.
        /// </summary>
        internal static void SetTk1Save(object model, bool value)
        {
            ((D02TS_LaoDong_595_Model)model).Tk1_Save = value;
        }

        /// <summary>
        /// Runs the delegate at once on the calling thread. Any delegate type other than a
        /// parameterless Action fails the cast.
        /// </summary>
        internal static void InvokeAction(object action)
        {
            ((Action)action)();
        }

        /// <summary>
        /// The value replaces the whole mask of the UltraMaskedEdit; it is not merged with the mask
        /// already set.
        /// </summary>
        internal static void SetInputMask(object editor, object value)
        {
            ((UltraMaskedEdit)editor).InputMask = (string)value;
        }

        internal static void SetEditAs(object editor, EditAsType value)
        {
            ((UltraMaskedEdit)editor).EditAs = value;
        }

        /// <summary>
        /// List&lt;T&gt;.ToArray returns a new array, so later changes to the list do not show in
        /// the result.
        /// </summary>
        internal static object ToStringArray(object list)
        {
            return ((List<string>)list).ToArray();
        }

        internal static object GetTag(object control)
        {
            return ((Control)control).Tag;
        }

        /// <summary>
        /// Reads the IDTk1 Guid from the model; the cast requires a D02TS_LaoDong_595_Model.
        /// </summary>
        internal static Guid GetIDTk1(object model)
        {
            return ((D02TS_LaoDong_595_Model)model).IDTk1;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static object GetThonXomService()
        {
            return ServiceDanhMuc.IdmThonXomService;
        }

        /// <summary>
        /// Because this static method sits inside FTk1_TS, it can call the protected Dispose(bool)
        /// of any FTk1_TS instance. The cast rejects other Form types.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FTk1_TS)form).Dispose(disposing);
        }

        /// <summary>
        /// Must be followed by EndInit on the same component, or the component stays in its
        /// initializing state.
        /// </summary>
        internal static void BeginInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static object GetClientArea(object panel)
        {
            return ((UltraPanel)panel).ClientArea;
        }

        /// <summary>
        /// Body is identical to SuspendContainerLayout; each call must be matched by a ResumeLayout
        /// on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Sets the horizontal text alignment by name through TextHAlignAsString. SetTextVAlign
        /// below does the same for vertical alignment.
        /// </summary>
        internal static void SetTextHAlign(object appearance, object value)
        {
            ((AppearanceBase)appearance).TextHAlignAsString = (string)value;
        }

        internal static void SetTextVAlign(object appearance, object value)
        {
            ((AppearanceBase)appearance).TextVAlignAsString = (string)value;
        }

        /// <summary>
        /// Requires an Infragistics ControlBase. SetEditorAppearance and SetPanelAppearance below
        /// do the same job for editor and panel types.
        /// </summary>
        internal static void SetControlAppearance(object control, object appearance)
        {
            ((ControlBase)control).Appearance = (AppearanceBase)appearance;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Writes BackColorInternal on an Infragistics ControlBase, which is a different member
        /// from the BackColor that SetBackColor sets.
        /// </summary>
        internal static void SetBackColorInternal(object control, Color value)
        {
            ((ControlBase)control).BackColorInternal = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetAppearanceBackColor(object appearance, Color value)
        {
            ((AppearanceBase)appearance).BackColor = value;
        }

        internal static void SetEditorAppearance(object editor, object appearance)
        {
            ((TextEditorControlBase)editor).Appearance = (AppearanceBase)appearance;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// Only UltraComboEditor is accepted; other editor types fail the cast.
        /// </summary>
        internal static void SetDropDownStyle(object combo, DropDownStyle value)
        {
            ((UltraComboEditor)combo).DropDownStyle = value;
        }

        internal static void SetMaxLength(object editor, int value)
        {
            ((TextEditorControlBase)editor).MaxLength = value;
        }

        internal static void SetImageHAlign(object appearance, HAlign value)
        {
            ((AppearanceBase)appearance).ImageHAlign = value;
        }

        /// <summary>
        /// Targets UltraMaskedEdit, while SetEditorNullText below targets TextEditorControlBase, so
        /// each wrapper accepts a different group of editors.
        /// </summary>
        internal static void SetMaskedNullText(object editor, object value)
        {
            ((UltraMaskedEdit)editor).NullText = (string)value;
        }

        internal static void SetAutoCompleteMode(object combo, Infragistics.Win.AutoCompleteMode value)
        {
            ((UltraComboEditor)combo).AutoCompleteMode = value;
        }

        internal static void SetAutoSuggestFilterMode(object combo, AutoSuggestFilterMode value)
        {
            ((UltraComboEditor)combo).AutoSuggestFilterMode = value;
        }

        internal static void SetEditorNullText(object editor, object value)
        {
            ((TextEditorControlBase)editor).NullText = (string)value;
        }

        /// <summary>
        /// Each call adds another subscription, so wiring the same handler twice makes it run twice
        /// per value change. AddClick, AddLinkClicked and AddFormClosing behave the same way.
        /// </summary>
        internal static void AddValueChanged(object editor, object handler)
        {
            ((TextEditorControlBase)editor).ValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Alpha is always 255. Color.FromArgb throws ArgumentException if any component is outside
        /// 0 to 255, for example ColorFromRgb(0, 0, 300).
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetAppearanceForeColor(object appearance, Color value)
        {
            ((AppearanceBase)appearance).ForeColor = value;
        }

        internal static void SetNullTextAppearance(object editor, object appearance)
        {
            ((TextEditorControlBase)editor).NullTextAppearance = (AppearanceBase)appearance;
        }

        internal static void SetMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        internal static void SetMultiline(object editor, bool value)
        {
            ((UltraTextEditor)editor).Multiline = value;
        }

        internal static void SetScrollbars(object editor, System.Windows.Forms.ScrollBars value)
        {
            ((UltraTextEditor)editor).Scrollbars = value;
        }

        internal static void SetShowInkButton(object editor, ShowInkButton value)
        {
            ((EditorButtonControlBase)editor).ShowInkButton = value;
        }

        internal static void SetTextRenderingMode(object control, TextRenderingMode value)
        {
            ((UltraControlBase)control).TextRenderingMode = value;
        }

        /// <summary>
        /// These numeric-editor setters accept any UltraNumericEditorBase, except SetNullable,
        /// which needs the narrower UltraNumericEditor.
        /// </summary>
        internal static void SetFormatProvider(object editor, object provider)
        {
            ((UltraNumericEditorBase)editor).FormatProvider = (IFormatProvider)provider;
        }

        internal static void SetMaskInput(object editor, object value)
        {
            ((UltraNumericEditorBase)editor).MaskInput = (string)value;
        }

        internal static void SetNullable(object editor, bool value)
        {
            ((UltraNumericEditor)editor).Nullable = value;
        }

        /// <summary>
        /// Returns the grid's layout object. Callers pass it to SetCaptionVisible, SetScrollBounds
        /// or SetScrollStyle, or pass GetOverride's result to SetWrapHeaderText.
        /// </summary>
        internal static object GetDisplayLayout(object grid)
        {
            return ((UltraGridBase)grid).DisplayLayout;
        }

        internal static void SetCaptionVisible(object layout, DefaultableBoolean value)
        {
            ((UltraGridLayout)layout).CaptionVisible = value;
        }

        internal static object GetOverride(object layout)
        {
            return ((UltraGridLayout)layout).Override;
        }

        internal static void SetWrapHeaderText(object gridOverride, DefaultableBoolean value)
        {
            ((UltraGridOverride)gridOverride).WrapHeaderText = value;
        }

        internal static void SetScrollBounds(object layout, ScrollBounds value)
        {
            ((UltraGridLayout)layout).ScrollBounds = value;
        }

        internal static void SetScrollStyle(object layout, ScrollStyle value)
        {
            ((UltraGridLayout)layout).ScrollStyle = value;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetPanelAppearance(object panel, object appearance)
        {
            ((UltraPanel)panel).Appearance = (AppearanceBase)appearance;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// The controls argument must be a Control.ControlCollection, such as the value returned by
        /// GetControls or GetFormControls.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null for a name it does not hold, and that null is
        /// passed on to the caller unchanged.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        internal static void SetSizeMode(object pictureBox, PictureBoxSizeMode value)
        {
            ((PictureBox)pictureBox).SizeMode = value;
        }

        internal static void SetPictureTabIndex(object pictureBox, int value)
        {
            ((PictureBox)pictureBox).TabIndex = value;
        }

        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        internal static void SetLabelTabStop(object label, bool value)
        {
            ((Label)label).TabStop = value;
        }

        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        /// <summary>
        /// The image is assigned without a cast because the appearance's Image property is typed as
        /// object.
        /// </summary>
        internal static void SetAppearanceImage(object appearance, object image)
        {
            ((AppearanceBase)appearance).Image = image;
        }

        internal static void SetImageList(object control, object imageList)
        {
            ((ControlBase)control).ImageList = (ImageList)imageList;
        }

        internal static void SetImageSize(object control, Size value)
        {
            ((ControlBase)control).ImageSize = value;
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Needs an ImageListStreamer; it replaces the image list's contents with the images from
        /// that stream.
        /// </summary>
        internal static void SetImageStream(object imageList, object stream)
        {
            ((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
        }

        internal static void SetTransparentColor(object imageList, Color value)
        {
            ((ImageList)imageList).TransparentColor = value;
        }

        internal static object GetImages(object imageList)
        {
            return ((ImageList)imageList).Images;
        }

        /// <summary>
        /// The index is a position in the ImageCollection, for example one taken from GetImages
        /// after SetImageStream has filled the list.
        /// </summary>
        internal static void SetKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((Label)label).TextAlign = value;
        }

        /// <summary>
        /// Returns whatever the Resources member iXekSAnek6 gives, typed as object for
        /// SetBackgroundImage, which casts it to Image.
        /// </summary>
        internal static object GetBackgroundResource()
        {
            return Resources.iXekSAnek6();
        }

        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetInitialImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).InitialImage = (Image)image;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle value)
        {
            ((Form)form).FormBorderStyle = value;
        }

        internal static void SetIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        internal static void AddFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void EndInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// With performLayout false, pending layout is deferred until PerformControlLayout runs.
        /// ResumeFormLayout below has the same body.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
