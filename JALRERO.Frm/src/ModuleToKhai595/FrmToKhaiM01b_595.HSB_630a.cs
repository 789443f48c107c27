/*
 * Specialises the tkM01BHSB grid form by supplying a single Word template path and presetting
 * cells on grid rows. Inserted rows get LoaiDeNghi set to 1, and rows filled from a value list get
 * LoaiCheDo fixed at 1 and locked. Each override runs the base handling first, so these values
 * replace anything the base assigned.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Frm.ModuleToKhai595
{
    public class tkM01bHSB_630a : tkM01BHSB
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Returns one entry keyed 0 holding a single path; for example, a StartupPath of C:\App
        /// yields C:\App\Reports\HSB_630a.docx.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> dic = new Dictionary<int, List<string>>();
            List<string> tmplts = new List<string>();
            tmplts.Add(Application.StartupPath + string.Format(@"\Reports\{0}.docx", "HSB_630a"));
            dic.Add(0, tmplts);
            return dic;
        }

        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            // Set after the base call so this 1 overrides any default the base put in the cell.
            e.Row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiDeNghi)].Value = 1;
        }

        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            base.ValueListToRowByActive(ultraRow, activeCell);
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)].Value = 1;
            // Disabling blocks edits to the forced value; both appearances are set so the cell
            // stays grey whether or not it is active.
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)].Activation = Activation.Disabled;
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)].ActiveAppearance.BackColor = Color.DimGray;
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)].Appearance.BackColor = Color.DimGray;
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only when set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
    }
}
