/*
 * Adapts the M01BHSB screen to one form. The Excel export uses a single template,
 * Report\30B_TK.xlsx under the program folder, for sheet 0. Each inserted row starts with
 * LoaiDeNghi set to 1. Each row filled from a value list gets LoaiCheDo fixed at 2, disabled and
 * shaded dark grey.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain.M01BHSB;
using Infragistics.Win;
using JALRERO.Utils;
using Ionic.Zip;
using System.Collections.Generic;

namespace JALRERO.Frm.ModuleToKhai595
{
    public class tkM01bHSB_630b : tkM01BHSB
    {
        IContainer components;

        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            var dic = new Dictionary<int, List<string>>();
            var lstSheet1 = new List<string>() { System.IO.Path.Combine(Application.StartupPath, "Report\\30B_TK.xlsx") };
            dic.Add(0, lstSheet1);
            return dic;
        }

        /// <summary>
        /// The base handler runs first, so the value set here overrides any default the base gave
        /// the new row.
        /// </summary>
        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            var ultraGridCell = e.Row.Cells;
            ultraGridCell[_property_M01BHSB_595_Model.NameProperty(p => ((M01BHSB_595)p).LoaiDeNghi)].Value = 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code do Designer tạo ra
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        /// <summary>
        /// Runs after the base fill so the fixed value 2 takes effect. Disabled blocks editing and
        /// also makes CheckRequiredCell and CheckRegexCell skip highlighting this cell. Both the
        /// active and the normal appearance are grey, so the cell looks the same when selected.
        /// </summary>
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            base.ValueListToRowByActive(ultraRow, activeCell);
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(p => ((M01BHSB_595)p).LoaiCheDo)].Value = 2;
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(p => ((M01BHSB_595)p).LoaiCheDo)].Activation = Activation.Disabled;
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(p => ((M01BHSB_595)p).LoaiCheDo)].ActiveAppearance.BackColor = Color.DimGray;
            ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(p => ((M01BHSB_595)p).LoaiCheDo)].Appearance.BackColor = Color.DimGray;
        }
    }
}
