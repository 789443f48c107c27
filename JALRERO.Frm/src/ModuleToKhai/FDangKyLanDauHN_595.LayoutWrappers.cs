/*
 * Static one-line adapters that take their targets as object, cast them to a concrete type, and
 * then set one property, read one value or make one framework call. They fall into three groups.
 * The first fills the registration content and its attached declaration-file records (NoiDung,
 * Hoso, FileToKhai). The second reads files, encodes them as Base64, and loads or saves an
 * XmlDocument. The third covers the WinForms and Infragistics setters, event hookups and
 * suspend/resume calls used to build a form. No cast is checked first, so a wrong argument type
 * throws InvalidCastException at run time rather than failing to compile.
 */
using JALRERO.Core595.XML.HosoDKLanDauHN;
using Infragistics.Win;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class FDangKyLanDauHN_595 : Form
    {
        /// <summary>
        /// Only a is cast to NoiDung. b is cast to string, so a null b stores null and a non-string
        /// b throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNgayDangKy(object a, object b)
        {
            ((NoiDung)a).NgayDangKy = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaIVan(object a, object b)
        {
            ((NoiDung)a).MaIVan = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTenIVan(object a, object b)
        {
            ((NoiDung)a).TenIVan = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRadioChecked(object a)
        {
            // Reads Checked directly. With AutoCheck on, checking one RadioButton unchecks the
            // others in the same container, so at most one of them reports true.
            return ((RadioButton)a).Checked;
        }

        /// <summary>
        /// The value comes in as a plain int, so only the target needs a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPTNhanKetQua(object a, int b)
        {
            ((NoiDung)a).PTNhanKetQua = b;
        }

        /// <summary>
        /// A null b is stored as null, because casting null to a reference type succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHosoNoiDung(object a, object b)
        {
            ((Hoso)a).NoiDung = (NoiDung)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileBytes(object a)
        {
            // Loads the whole file into memory in one call. A missing file throws
            // FileNotFoundException and a null path throws ArgumentNullException.
            return File.ReadAllBytes((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64(object a)
        {
            // The result has 4 × ceil(n / 3) characters, so a 10-byte array gives 16 characters.
            // Together with ReadFileBytes and SetNoiDungFile, this lets file bytes be stored as
            // text.
            return Convert.ToBase64String((byte[])a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHosoNoiDung(object a)
        {
            // Returns the content object as object, so callers cast it again before using its
            // members.
            return ((Hoso)a).NoiDung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToKhais(object a)
        {
            // Hands back the same collection reference the content object holds, so changes made
            // through it affect that object.
            return ((NoiDung)a).ToKhais;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaToKhai(object a, object b)
        {
            ((FileToKhai)a).MaToKhai = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMoTaToKhai(object a, object b)
        {
            ((FileToKhai)a).MoTaToKhai = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTenFile(object a, object b)
        {
            ((FileToKhai)a).TenFile = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLoaiFile(object a, object b)
        {
            ((FileToKhai)a).LoaiFile = (string)b;
        }


        /// <summary>
        /// Takes a long, matching FileInfo.Length, so a value from GetFileLength passes in without
        /// narrowing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoDaiFile(object a, long b)
        {
            ((FileToKhai)a).DoDaiFile = b;
        }

        /// <summary>
        /// Expects text, such as the Base64 string from ToBase64, rather than raw bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNoiDungFile(object a, object b)
        {
            ((FileToKhai)a).NoiDungFile = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object a)
        {
            // Keeps only the part after the last directory separator, so C:\a\b.pdf gives b.pdf. A
            // path that ends in a separator gives an empty string.
            return Path.GetFileName((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid NewGuid()
        {
            // Each call returns a new random GUID.
            return Guid.NewGuid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileText(object a)
        {
            // Detects the encoding from a byte-order mark and falls back to UTF-8 when there is
            // none.
            return File.ReadAllText((string)a);
        }

        /// <summary>
        /// Parses the whole string. Malformed XML throws XmlException and replaces none of the
        /// document's existing content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlText(object a, object b)
        {
            ((XmlDocument)a).LoadXml((string)b);
        }

        /// <summary>
        /// PreserveWhitespace only affects content loaded after it is set, so call this before
        /// LoadXmlText if the original spacing must survive SaveXml.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPreserveWhitespace(object a, bool b)
        {
            ((XmlDocument)a).PreserveWhitespace = b;
        }

        /// <summary>
        /// Writes to the given path and overwrites any existing file there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveXml(object a, object b)
        {
            ((XmlDocument)a).Save((string)b);
        }

        /// <summary>
        /// Disabling a container also disables every child control inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a)
        {
            // Blocks until the form closes and returns its DialogResult. A form shown this way is
            // not disposed when it closes, which is why DisposeForm exists separately.
            return ((Form)a).ShowDialog();
        }

        /// <summary>
        /// The cast is to this form class itself, which is what lets the protected Dispose(bool) be
        /// called. b set to true also releases managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object a, bool b)
        {
            ((FDangKyLanDauHN_595)a).Dispose(b);
        }

        /// <summary>
        /// Suspends are counted, so each call needs a matching ResumeControlLayout or
        /// ResumeFormLayout before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        /// <summary>
        /// Must be paired with EndInitComponent on the same object once its properties have been
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout and follows the same pairing rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhite()
        {
            // Returned by value, so it can be passed straight to SetBackColor.
            return System.Drawing.Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((Control)a).BackColor = b;
        }

        /// <summary>
        /// The first argument is the Controls collection, not the parent control. Adding a control
        /// that already has a parent moves it to this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        /// <summary>
        /// Any Dock value other than None overrides Location and part of Size during layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        /// <summary>
        /// Relative to the parent's client area. It has no effect on a docked control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((Control)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((Control)a).Size = b;
        }

        /// <summary>
        /// Sets the order in which Tab moves focus among siblings; lower values come first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        /// <summary>
        /// When true, a label ignores the Size set through SetSize and sizes itself to its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object a, bool b)
        {
            ((Control)a).AutoSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object a, object b)
        {
            ((Control)a).Font = (System.Drawing.Font)b;
        }

        /// <summary>
        /// A Label still cannot take focus, whatever TabStop holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object a, bool b)
        {
            ((System.Windows.Forms.Label)a).TabStop = b;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler makes it run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object a, object b)
        {
            ((LinkLabel)a).LinkClicked += (LinkLabelLinkClickedEventHandler)b;
        }

        /// <summary>
        /// Also uses +=, so repeated calls stack the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object a, object b)
        {
            ((Control)a).Click += (EventHandler)b;
        }

        /// <summary>
        /// Sets vertical image alignment on an Infragistics appearance object, not on a control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageVAlign(object a, VAlign b)
        {
            ((AppearanceBase)a).ImageVAlign = b;
        }

        /// <summary>
        /// Takes the alignment as a string rather than as the enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextHAlignAsString(object a, object b)
        {
            ((AppearanceBase)a).TextHAlignAsString = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextVAlignAsString(object a, object b)
        {
            ((AppearanceBase)a).TextVAlignAsString = (string)b;
        }

        /// <summary>
        /// b must be an AppearanceBase. A null b passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorAppearance(object a, object b)
        {
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).Appearance = (AppearanceBase)b;
        }

        /// <summary>
        /// Limits how many characters the user can type into the editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorMaxLength(object a, int b)
        {
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).MaxLength = b;
        }

        /// <summary>
        /// This text is shown while the editor's value is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorNullText(object a, object b)
        {
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).NullText = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorReadOnly(object a, bool b)
        {
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).ReadOnly = b;
        }

        /// <summary>
        /// Targets the Infragistics.Win.Misc base class, which differs from the editor base class
        /// used in SetEditorAppearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMiscAppearance(object a, object b)
        {
            ((Infragistics.Win.Misc.ControlBase)a).Appearance = (AppearanceBase)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
        }

        /// <summary>
        /// With AutoCheck on, setting true clears the other radio buttons in the same container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object a, bool b)
        {
            ((RadioButton)a).Checked = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object a, bool b)
        {
            ((RadioButton)a).TabStop = b;
        }

        /// <summary>
        /// Stores any object. GetControlTag reads it back, and StringEquals compares it, which
        /// requires the tag to be a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object a, object b)
        {
            ((Control)a).Tag = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int a, int b, int c)
        {
            // Alpha is fixed at 255. Each component must be between 0 and 255 or ArgumentException
            // is thrown, so (0, 0, 255) gives opaque blue.
            return System.Drawing.Color.FromArgb(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, System.Drawing.Color b)
        {
            ((Control)a).ForeColor = b;
        }

        /// <summary>
        /// Blocks typing but still allows selecting and copying the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxReadOnly(object a, bool b)
        {
            ((TextBoxBase)a).ReadOnly = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparent()
        {
            // Assigning this as BackColor throws ArgumentException on a control that does not
            // support transparent back colors.
            return System.Drawing.Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b)
        {
            // Returns null when the resource name is not found, rather than throwing.
            return ((System.Resources.ResourceManager)a).GetObject((string)b);
        }

        /// <summary>
        /// A null image passes the cast and clears the background, for example when
        /// GetResourceObject finds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object a, object b)
        {
            ((Control)a).BackgroundImage = (System.Drawing.Image)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object a, ImageLayout b)
        {
            ((Control)a).BackgroundImageLayout = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            // A shared system cursor, so there is no need to dispose it.
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object a, object b)
        {
            ((Control)a).Cursor = (Cursor)b;
        }

        /// <summary>
        /// When the form is shown modally, clicking this button sets the form's DialogResult and
        /// closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object a, DialogResult b)
        {
            ((Button)a).DialogResult = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object a, FlatStyle b)
        {
            ((System.Windows.Forms.ButtonBase)a).FlatStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object a, System.Windows.Forms.Padding b)
        {
            ((Control)a).Margin = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object a, System.Drawing.Color b)
        {
            ((AppearanceBase)a).ForeColor = b;
        }

        /// <summary>
        /// Targets UltraComboEditor specifically and controls whether the user may type free text
        /// or only pick from the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDropDownStyle(object a, Infragistics.Win.DropDownStyle b)
        {
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)a).DropDownStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, System.Windows.Forms.Padding b)
        {
            ((Control)a).Padding = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object a, System.Drawing.ContentAlignment b)
        {
            ((System.Windows.Forms.Label)a).TextAlign = b;
        }

        /// <summary>
        /// Set this before SetAutoScaleMode, so that scaling compares against the right design
        /// dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        /// <summary>
        /// Sets the inner area; the outer size grows to fit the border and caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((Form)a).ClientSize = b;
        }


        /// <summary>
        /// Only changes the frame and border style of the window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object a, FormBorderStyle b)
        {
            ((Form)a).FormBorderStyle = b;
        }

        /// <summary>
        /// A null icon passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object a, object b)
        {
            ((Form)a).Icon = (System.Drawing.Icon)b;
        }

        /// <summary>
        /// Does the same as SetName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        /// <summary>
        /// Does the same as SetPadding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormPadding(object a, System.Windows.Forms.Padding b)
        {
            ((Control)a).Padding = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object a, FormStartPosition b)
        {
            ((Form)a).StartPosition = b;
        }

        /// <summary>
        /// Load fires once, just before the form is first shown. Repeated calls attach the handler
        /// more than once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object a, object b)
        {
            ((Form)a).Load += (EventHandler)b;
        }

        /// <summary>
        /// With b set to true, any layout held back while suspended is run immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        /// <summary>
        /// Forces a layout pass now; layout stays suspended if a suspend is still active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((Control)a).PerformLayout();
        }

        /// <summary>
        /// Closes the BeginInitComponent pair, and the component applies its batched settings at
        /// this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }

        /// <summary>
        /// Does the same as ResumeControlLayout; the suspend/resume count rules apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }
    }
}
