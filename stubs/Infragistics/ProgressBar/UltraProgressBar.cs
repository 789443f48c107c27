// Stand-in for the Infragistics library (Infragistics.Win.UltraWinProgressBar), which can't be had here:
// a progress bar over the WinForms ProgressBar.
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : UltraControlBase
    {
        private readonly ProgressBar bar = new ProgressBar();

        public UltraProgressBar() { HostControl(bar); }

        public int Value { get { return bar.Value; } set { bar.Value = value < bar.Minimum ? bar.Minimum : value > bar.Maximum ? bar.Maximum : value; } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Step { get { return bar.Step; } set { bar.Step = value; } }
        public void PerformStep() { bar.PerformStep(); }
        /// <summary>
        /// Appearance and FillAppearance are stored only and never painted, unlike Infragistics,
        /// whose bar draws with them.
        /// </summary>
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase FillAppearance { get; set; } = new Appearance();
    }
}
