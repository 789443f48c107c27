// Stand-in for the Infragistics library (Infragistics.Win.FormattedLinkLabel), which can't be had here:
// shows formatted (markup) text as plain text in a read-only text box.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class UltraFormattedTextEditor : UltraControlBase
    {
        private readonly TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private object value;

        public UltraFormattedTextEditor() { HostControl(box); }

        public AppearanceBase Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool ReadOnly { get; set; } = true;

        /// <summary>The formatted text; line-break tags become new lines, other tags are dropped.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                string s = value == null ? string.Empty : value.ToString();
                s = Regex.Replace(s, @"<\s*(br|/p|/div)\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                s = Regex.Replace(s, "<[^>]+>", string.Empty);
                s = s.Replace("&edsp;", " ");
                box.Text = WebUtility.HtmlDecode(s).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
        }

        public override string Text { get { return box.Text; } set { Value = value; } }
    }
}
