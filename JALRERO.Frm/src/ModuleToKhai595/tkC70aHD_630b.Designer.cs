namespace JALRERO.Frm.ModuleToKhai595
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using JALRERO.Frm.ModuleToKhai;
    using Infragistics.Win.UltraWinGrid;
    using System.Drawing;
    using JALRERO.Core595.Model;
    using System.Collections.Generic;

    public class tkC70aHD_630b : tkC70aHD
    {

        public tkC70aHD_630b(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
        }
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> dictionary = new Dictionary<int, List<string>>();
            List<string> list = new List<string> { Application.StartupPath + string.Format(RuntimeSupport.HiddenStrings.Get(7920), (object) RuntimeSupport.HiddenStrings.Get(249710)) };
            dictionary.Add(0, list);
            return dictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            CellsCollection cells = e.Row.Cells;
            cells[this._property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi)].Value = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            base.ValueListToRowByActive(ultraRow, activeCell);
            UltraGridCell cell = ultraRow.Cells[this._property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)];
            cell.Value = 2;
            cell.Activation = Activation.Disabled;
            cell.ActiveAppearance.BackColor = Color.DimGray;
            cell.Appearance.BackColor = Color.DimGray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
