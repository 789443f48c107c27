/*
 * Colours the status cells of each top-level C70aHD row as the grid initialises it. A cell turns
 * light green when its backing value is set and white when it is not. For GCS, GKSTL and GRV, the
 * test is whether the matching _NoiDung_595 list has at least one item, not the property itself.
 */
using System.Drawing;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : UcBase595
    {
        protected override void InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only top-level rows are coloured. The cast below expects band 0 rows to wrap
            // C70aHD_595_Model objects and would throw for any other type.
            if (e.Row.Band.Index != 0)
                return;

            var row = (C70aHD_595_Model)e.Row.ListObject;

            // Both colours are set explicitly, so a cell whose value was cleared goes back to
            // white when the row is initialised again instead of keeping its earlier green.
            if (row.GCN2 == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GCN2)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GCN2)].Appearance.BackColor = Color.LightGreen;

            // A null list and an empty list both count as no content, so a row with an empty GCS
            // list stays white.
            if (row.GCS_NoiDung_595 != null && row.GCS_NoiDung_595.Count > 0)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GCS)].Appearance.BackColor = Color.LightGreen;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GCS)].Appearance.BackColor = Color.White;

            if (row.GDYK == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GDYK)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GDYK)].Appearance.BackColor = Color.LightGreen;

            // Same list rule as GCS: a GKSTL list with at least one item gives green.
            if (row.GKSTL_NoiDung_595 != null && row.GKSTL_NoiDung_595.Count > 0)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GKSTL)].Appearance.BackColor = Color.LightGreen;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GKSTL)].Appearance.BackColor = Color.White;

            if (row.TDGDT == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TDGDT)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TDGDT)].Appearance.BackColor = Color.LightGreen;

            if (row.NNC == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.NNC)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.NNC)].Appearance.BackColor = Color.LightGreen;

            if (row.TTBA == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TTBA)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TTBA)].Appearance.BackColor = Color.LightGreen;

            if (row.TTMTH == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TTMTH)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TTMTH)].Appearance.BackColor = Color.LightGreen;

            if (row.XNDT == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.XNDT)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.XNDT)].Appearance.BackColor = Color.LightGreen;

            // GRV follows the list rule like GCS and GKSTL; the other cells use the null test.
            if (row.GRV_NoiDung_595 != null && row.GRV_NoiDung_595.Count > 0)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GRV)].Appearance.BackColor = Color.LightGreen;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GRV)].Appearance.BackColor = Color.White;

            if (row.GKTTL == null)
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GKTTL)].Appearance.BackColor = Color.White;
            else
                e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GKTTL)].Appearance.BackColor = Color.LightGreen;
        }
    }
}
