/*
 * Saves the dossiers listed in grdDanhSach to an Excel file on a worker thread. The grid's list
 * and the chosen path go to the report model held by bindingSource1. The waiting form and the
 * cursor are reset on the UI thread through ThreadProcess.MyInvoke.
 */
using JALRERO.Core595.Domain;
using JALRERO.Data;
using JALRERO.Frm.Theme;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using JALRERO.Service595.Model;
using JALRERO.Services;
using JALRERO.Utils;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class FLichSuGiaoDich : UserControl
    {

        void ExportToKhai()
        {
            // An empty grid returns before the cursor or the waiting form change.
            if (grdDanhSach.Rows.Count == 0) return;
            this.Cursor = Cursors.WaitCursor;
            var waitingForm = new FLoading1();

            waitingForm.Show(this);
            SaveFileDialog openfiledialog = new SaveFileDialog() { FileName = "DS KeKhai" };
            openfiledialog.Filter = "Excel 2013|*.xlsx";
            // Cancelling undoes both the waiting form and the cursor change.
            if (openfiledialog.ShowDialog(this) != DialogResult.OK)
            {
                waitingForm.Close();
                this.Cursor = Cursors.Default;
                return;
            }
            // The grid's DataSource must be a List<HoSoModel>; otherwise the cast throws here on
            // the UI thread, outside any try.
            List<HoSoModel> lst = (List<HoSoModel>)grdDanhSach.DataSource;
            bool check = false;
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    check = ((Service595.Model.KetXuatBaoCao_Model)this.bindingSource1.DataSource).ExportToKhai(lst, openfiledialog.FileName);
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
                finally
                {
                    // Running in finally closes the waiting form and restores the cursor whether
                    // or not the export threw.
                    ThreadProcess.MyInvoke(this, () =>
                    {
                        waitingForm.Close();
                        this.Cursor = Cursors.Default;
                    });
                }
            });
            thread.Start();
        }
    }
}
