/*
 * Specializes the tkM01BHSB grid form for one variant. It supplies one Excel template path under
 * sheet index 0 and sets LoaiDeNghi to 1 on each newly inserted row. After the base fills a row
 * from value lists, it forces LoaiCheDo to 3 and locks that cell. Each override calls the base
 * first, so these values replace whatever the base wrote.
 */
using JALRERO.Core595.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595
{
    public class tkM01bHSB_630c : tkM01BHSB
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps sheet index to template file paths; the path is resolved under the application's
        /// startup folder.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            var lstSheets = new Dictionary<int, List<string>>();
            var lstSheetContent = new List<string>
            {
                Application.StartupPath + @"\ToKhaiTemplateHoSo\M01B-HSB_630c\630c_HoSoBaoHiemXaHoi_mau01B.xlsx",
            };

            lstSheets.Add(0, lstSheetContent);

            return lstSheets;
        }

        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            var rCell = e.Row.Cells;

            rCell[_property_M01BHSB_595_Model.NameProperty(p => p.LoaiDeNghi)].Value = 1;
        }

        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            base.ValueListToRowByActive(ultraRow, activeCell);

            var rCell = ultraRow.Cells;

            // The value is set before the cell is disabled. Both the normal and active appearances
            // are grey, so the cell looks the same when focused.
            rCell[_property_M01BHSB_595_Model.NameProperty(p => p.LoaiCheDo)].Value = 3;
            rCell[_property_M01BHSB_595_Model.NameProperty(p => p.LoaiCheDo)].Activation = Activation.Disabled;
            rCell[_property_M01BHSB_595_Model.NameProperty(p => p.LoaiCheDo)].ActiveAppearance.BackColor = System.Drawing.Color.DimGray;
            rCell[_property_M01BHSB_595_Model.NameProperty(p => p.LoaiCheDo)].Appearance.BackColor = System.Drawing.Color.DimGray;
        }

        #region[Dispose]
        protected override void Dispose(bool disposing)
        {
            // The components field may be null, so it is checked; the base is disposed either way.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
