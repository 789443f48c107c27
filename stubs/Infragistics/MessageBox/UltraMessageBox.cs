// Stand-in for the Infragistics library (Infragistics.Win.UltraMessageBox), which can't be had here:
// shows the message through the WinForms MessageBox and returns the button the user pressed.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraMessageBox
{
    /// <summary>
    /// Shows a plain WinForms MessageBox: header and footer are joined to the text with blank
    /// lines, and the owner falls back to ContainingControl. Appearance, sound, alignment, width
    /// and FooterFormatted settings are stored but never read, unlike Infragistics, whose dialog
    /// applies them.
    /// </summary>
    public class UltraMessageBoxInfo
    {
        public string Text { get; set; }
        public string Caption { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public string FooterFormatted { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public DefaultableBoolean EnableSounds { get; set; }
        public HAlign ButtonAlignment { get; set; }
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        public IWin32Window Owner { get; set; }
        public AppearanceBase Appearance { get; } = new Appearance();
        public AppearanceBase HeaderAppearance { get; } = new Appearance();
        public AppearanceBase ContentAreaAppearance { get; } = new Appearance();
        public AppearanceBase FooterAppearance { get; } = new Appearance();
        public AppearanceBase ButtonAppearance { get; } = new Appearance();
    }

    public class UltraMessageBoxManager : Component
    {
        public UltraMessageBoxManager() { }
        public UltraMessageBoxManager(IContainer container) { container?.Add(this); }

        public IWin32Window ContainingControl { get; set; }

        /// <summary>Shows the message modally and returns the user's choice.</summary>
        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            string text = info.Text ?? string.Empty;
            if (!string.IsNullOrEmpty(info.Header)) text = info.Header + Environment.NewLine + Environment.NewLine + text;
            if (!string.IsNullOrEmpty(info.Footer)) text = text + Environment.NewLine + Environment.NewLine + info.Footer;
            IWin32Window owner = info.Owner ?? ContainingControl;
            return owner != null
                ? MessageBox.Show(owner, text, info.Caption ?? string.Empty, info.Buttons, info.Icon, info.DefaultButton)
                : MessageBox.Show(text, info.Caption ?? string.Empty, info.Buttons, info.Icon, info.DefaultButton);
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(new UltraMessageBoxInfo { Text = text, Caption = caption, Buttons = buttons, Icon = icon });
        }
    }
}
