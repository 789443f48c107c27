/*
 * Handles row copy and paste in the grid, the two help links and disposal for the Hà Nội D02-TS
 * form. Copy keeps the active row's band key and bound object. A later Paste into a row of the
 * same band writes that object's values into the active row's object, then redraws the row. Paste
 * knows three bands: TK1-TS appendix rows, their member rows and D02-TS worker rows.
 */
namespace JALRERO.Frm.Module595ToKhai
{
    using JALRERO.Core595;
    using JALRERO.Core595.Model;
    using JALRERO.Frm.ModuleHeThong;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class tkD02_HN : UcBase595
    {
        /// <summary>
        /// Runs before the grid performs an action. Only Copy and Paste are handled here; any other
        /// action goes ahead unchanged.
        /// </summary>
        protected override void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            UltraGrid grid;
            string keyName;
            KeyValuePair<string, object> firstpair;
            object model;
            object rowclone;

            grid = (UltraGrid)sender;
            switch (e.UltraGridAction)
            {
                // Clearing first keeps only the latest copied row, stored under its band key so
                // that Paste can check which band it came from.
                case UltraGridAction.Copy:
                    uq.Clear();
                    uq.Add(grid.ActiveRow.Band.Key, grid.ActiveRow.ListObject);
                    break;
                case UltraGridAction.Paste:
                    // The grid's own paste is always cancelled. Pasting happens only through the
                    // object copy below, and not at all when nothing was copied or the bands
                    // differ.
                    e.Cancel = true;
                    if (uq == null || uq.Count <= 0)
                    {
                        break;
                    }
                    keyName = grid.ActiveRow.Band.Key;
                    firstpair = Enumerable.First(uq);
                    // A row copied from one band is never pasted into another band, for example a
                    // member row into an appendix row.
                    if (keyName != firstpair.Key)
                    {
                        break;
                    }
                    model = grid.ActiveRow.ListObject;
                    firstpair = Enumerable.First(uq);
                    rowclone = firstpair.Value;
                    // Appendix and worker rows are cloned before copying, and afterwards their
                    // child lists are cleared, so the pasted row starts with no member or appendix
                    // rows.
                    if (keyName == _mapNameTK1.NameProperty(x => x.ListTK1TS_PhuLuc_595))
                    {
                        ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595_Model>(
                            (TK1TS_PhuLuc_595_Model)ObjectUtil.CloneObject<object>(rowclone), (TK1TS_PhuLuc_595_Model)model,
                            new string[] { "Field_A", "Field_H", "Field_I", "Field_J", "Field_G" });
                        ((TK1TS_PhuLuc_595_Model)model).ListThanhVien_595.Clear();
                    }
                    else if (keyName == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                    {
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595_Model>(
                            (TK1TS_ThanhVien_595_Model)rowclone, (TK1TS_ThanhVien_595_Model)model,
                            new string[] { "Field_A", "Field_B", "Field_C", "Field_D", "Field_E", "Field_F", "Field_G" });
                    }
                    else if (keyName == typeof(D02TS_LaoDong_595_HN_Model).Name)
                    {
                        ConvertProcess.ConvertOneParent<D02TS_LaoDong_595_HN_Model, D02TS_LaoDong_595_HN_Model>(
                            ObjectUtil.CloneObject<D02TS_LaoDong_595_HN_Model>((D02TS_LaoDong_595_HN_Model)rowclone), (D02TS_LaoDong_595_HN_Model)model,
                            new string[] { "Field_A", "Field_B", "Field_K", "Field_D", "Field_L", "Field_G" });
                        ((D02TS_LaoDong_595_HN_Model)model).ListTK1TS_PhuLuc_595.Clear();
                    }
                    // Reloading the value lists and refreshing the row makes the copied values
                    // show in its cells.
                    LoadValueListToRow(grid.ActiveRow, null);
                    grid.ActiveRow.Refresh();
                    break;
            }
        }
        protected virtual void lb_Support_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, string.Concat("file:///", Application.StartupPath.Replace("\\", "/"), "/Libraries/Ho-tro.htm"), HelpNavigator.Index);
        }
        private void lb_NoteHaNoi_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            new FNoteHaNoi().ShowDialog();
        }
        /// <summary>
        /// Disposes the form's component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
