/*
 * Specializes the tkC70aHD declaration form with a single report template and fixed grid defaults.
 * It returns one template path, sets LoaiDeNghi to 1 on each newly inserted row, and pins
 * LoaiCheDo to 3 in a locked gray cell whenever values are pushed into a row. Both grid overrides
 * run the base first and then write their cells, so these values replace whatever the base put
 * there.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Model;
using System.Linq.Expressions;
using DataObject;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD_630c : tkC70aHD
    {

        public tkC70aHD_630c(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
        }
        #region map dữ liệu sheet
        /// <summary>
        /// Returns the templates keyed by sheet index; the path is built under the application's
        /// startup folder, with both {0} placeholders filled by the same reports segment.
        /// </summary>
        protected override Dictionary<int, System.Collections.Generic.List<string>> GetTeamplate()
        {
            Dictionary<int, System.Collections.Generic.List<string>> dtSheet = new Dictionary<int, System.Collections.Generic.List<string>>();
            System.Collections.Generic.List<string> templates = new System.Collections.Generic.List<string>()
            {
                Application.StartupPath + string.Format(@"{0}TKTHU-CST06a{0}6_3q_TKTHU_CST_6a", @"\Reports"),
            };
            // Key 0 is the only entry, so the form has exactly one template list holding one path.
            dtSheet.Add(0, templates);
            return dtSheet;
        }
        #endregion

        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            // Runs after the base handler, so any LoaiDeNghi value the base set for the new row is
            // replaced by 1.
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(n => n.LoaiDeNghi)].Value = 1;
        }
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            base.ValueListToRowByActive(ultraRow, activeCell);
            ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(n => n.LoaiCheDo)].Value = 3;
            // Disabling the cell stops the user from editing the forced value of 3.
            ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(n => n.LoaiCheDo)].Activation = Activation.Disabled;
            (ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(n => n.LoaiCheDo)]).ActiveAppearance.BackColor = Color.DimGray;
            // Both the active and the normal appearance are set, so the cell stays gray whether or
            // not it has focus.
            ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(n => n.LoaiCheDo)].Appearance.BackColor = Color.DimGray;
        }

        #region Resource


        protected override void Dispose(bool disposing)
        {
            // components may still be null if InitializeComponent never ran, so it is checked
            // before disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #endregion
    }

}
