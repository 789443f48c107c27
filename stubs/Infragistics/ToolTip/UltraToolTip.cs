// Stand-in for the Infragistics library (Infragistics.Win.UltraWinToolTip), which can't be had here:
// tool tips with a title and an icon, shown by a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win
{
    /// <summary>
    /// Keeps a tool tip setting for each control and shows it through one WinForms ToolTip with a
    /// title and a stock icon. Infragistics draws its own tips with appearances and custom images,
    /// but here those values are stored and never drawn.
    /// </summary>
    public enum ToolTipImage { Default = 0, None, Error, Info, Warning, Custom }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText; ToolTipImage = toolTipImage; ToolTipTitle = toolTipTitle; Enabled = enabled;
        }
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public Image ToolTipImageCustom { get; set; }
        public DefaultableBoolean Enabled { get; set; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
    }

    public class UltraToolTipManager : Component
    {
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private readonly ToolTip tip = new ToolTip { ShowAlways = true };
        private Control shownOn;

        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) { container?.Add(this); }

        public Control ContainingControl { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public bool Enabled { get { return tip.Active; } set { tip.Active = value; } }

        /// <summary>The control's tool tip settings (made on first ask).</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (!infos.TryGetValue(control, out info)) { info = new UltraToolTipInfo(); infos[control] = info; }
            return info;
        }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            infos[control] = info;
            tip.SetToolTip(control, info == null || info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
        }

        public void ShowToolTip(Control control) { ShowToolTip(control, Point.Empty); }

        /// <summary>Shows the control's tool tip next to a point of the control.</summary>
        public void ShowToolTip(Control control, Point location)
        {
            UltraToolTipInfo info = GetUltraToolTip(control);
            if (info.Enabled == DefaultableBoolean.False || string.IsNullOrEmpty(info.ToolTipText)) return;
            ToolTipImage image = info.ToolTipImage == ToolTipImage.Default ? ToolTipImage : info.ToolTipImage;
            tip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
            // Custom maps to no icon like None, so ToolTipImageCustom is never shown, although
            // Infragistics draws that image for Custom.
            tip.ToolTipIcon = image == ToolTipImage.Error ? ToolTipIcon.Error : image == ToolTipImage.Warning ? ToolTipIcon.Warning
                : image == ToolTipImage.Info ? ToolTipIcon.Info : ToolTipIcon.None;
            Point at = control.PointToClient(control.Parent == null ? location : control.Parent.PointToScreen(location));
            shownOn = control;
            tip.Show(info.ToolTipText, control, Math.Max(0, at.X) + 10, Math.Max(0, at.Y) + 10);
        }

        public void HideToolTip()
        {
            if (shownOn != null && !shownOn.IsDisposed) tip.Hide(shownOn);
            shownOn = null;
        }

        public bool IsToolTipVisible() { return shownOn != null; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
