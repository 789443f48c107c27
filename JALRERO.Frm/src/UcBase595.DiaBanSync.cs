/*
 * Keeps three groups of address codes in a grid row in step. When one group's code at the Matinh,
 * Mahuyen or Maxa level is edited, that level of the other two groups (suffixes KS, NN, HK) is
 * filled in wherever it is still empty. Before that, editing column GTLT1 sets the row's
 * QuanHuyen_Coquan flag to true. Column keys come from NsLaoDongModel properties through _mapName,
 * and any exception is reported in a message instead of being thrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        /// <summary>
        /// The GTLT1 flag applies on any band, but the address sync only runs for rows of the first
        /// band.
        /// </summary>
        private void SyncDiaBanCells(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == "GTLT1")
                {
                    // The flag is set only when the band has a QuanHuyen_Coquan column and the
                    // edited GTLT1 column is visible.
                    if (e.Cell != null
                        && e.Cell.Row.Band.Columns.Cast<UltraGridColumn>().Any(c => c.Key == "QuanHuyen_Coquan")
                        && e.Cell.Row.Cells["QuanHuyen_Coquan"] != null
                        && !e.Cell.Column.Hidden)
                    {
                        UltraGridCell flagCell = e.Cell.Row.Cells["QuanHuyen_Coquan"];
                        // Null or false becomes true; a value that is not a bool throws on the
                        // cast and lands in the catch below, which also skips the address sync.
                        if (flagCell.Value == null || !(bool)flagCell.Value)
                        {
                            flagCell.Value = true;
                        }
                    }
                }

                // Rows of child bands are left alone.
                if (e.Cell.Band.Index != 0)
                    return;

                CellsCollection cells = e.Cell.Row.Cells;
                string key = e.Cell.Column.Key;

                // Each column key comes from _mapName.NameProperty applied to a property of
                // NsLaoDongModel, so the nine keys follow the model rather than fixed strings.
                string matinhKS = _mapName.NameProperty(a => a.Matinh_KS);
                string mahuyenKS = _mapName.NameProperty(a => a.Mahuyen_KS);
                string maxaKS = _mapName.NameProperty(a => a.Maxa_KS);
                string matinhNN = _mapName.NameProperty(a => a.Matinh_NN);
                string mahuyenNN = _mapName.NameProperty(a => a.Mahuyen_NN);
                string maxaNN = _mapName.NameProperty(a => a.Maxa_NN);
                string matinhHK = _mapName.NameProperty(a => a.Matinh_HK);
                string mahuyenHK = _mapName.NameProperty(a => a.Mahuyen_HK);
                string maxaHK = _mapName.NameProperty(a => a.Maxa_HK);

                // Each block copies the edited value to the same level of the other two groups,
                // but only into cells that exist in the row and still hold null. A cell with any
                // value, even an empty string, is kept. Example: editing Matinh_KS to "01" while
                // Matinh_NN is null and Matinh_HK is "79" sets Matinh_NN to "01" and leaves
                // Matinh_HK at "79".
                if (key == matinhKS)
                {
                    if (cells.Exists(matinhNN) && cells[matinhNN].Value == null)
                        cells[matinhNN].Value = cells[matinhKS].Value;
                    if (cells.Exists(matinhHK) && cells[matinhHK].Value == null)
                        cells[matinhHK].Value = cells[matinhKS].Value;
                }

                // Same rule at the Mahuyen level, with the KS group as the source.
                if (key == mahuyenKS)
                {
                    if (cells.Exists(mahuyenNN) && cells[mahuyenNN].Value == null)
                        cells[mahuyenNN].Value = cells[mahuyenKS].Value;
                    if (cells.Exists(mahuyenHK) && cells[mahuyenHK].Value == null)
                        cells[mahuyenHK].Value = cells[mahuyenKS].Value;
                }

                if (key == maxaKS)
                {
                    if (cells.Exists(maxaNN) && cells[maxaNN].Value == null)
                        cells[maxaNN].Value = cells[maxaKS].Value;
                    if (cells.Exists(maxaHK) && cells[maxaHK].Value == null)
                        cells[maxaHK].Value = cells[maxaKS].Value;
                }

                // From here the NN group is the source, filling KS first and then HK.
                if (key == matinhNN)
                {
                    if (cells.Exists(matinhKS) && cells[matinhKS].Value == null)
                        cells[matinhKS].Value = cells[matinhNN].Value;
                    if (cells.Exists(matinhHK) && cells[matinhHK].Value == null)
                        cells[matinhHK].Value = cells[matinhNN].Value;
                }

                if (key == mahuyenNN)
                {
                    if (cells.Exists(mahuyenKS) && cells[mahuyenKS].Value == null)
                        cells[mahuyenKS].Value = cells[mahuyenNN].Value;
                    if (cells.Exists(mahuyenHK) && cells[mahuyenHK].Value == null)
                        cells[mahuyenHK].Value = cells[mahuyenNN].Value;
                }

                if (key == maxaNN)
                {
                    if (cells.Exists(maxaKS) && cells[maxaKS].Value == null)
                        cells[maxaKS].Value = cells[maxaNN].Value;
                    if (cells.Exists(maxaHK) && cells[maxaHK].Value == null)
                        cells[maxaHK].Value = cells[maxaNN].Value;
                }

                // From here the HK group is the source, filling NN first and then KS.
                if (key == matinhHK)
                {
                    if (cells.Exists(matinhNN) && cells[matinhNN].Value == null)
                        cells[matinhNN].Value = cells[matinhHK].Value;
                    if (cells.Exists(matinhKS) && cells[matinhKS].Value == null)
                        cells[matinhKS].Value = cells[matinhHK].Value;
                }

                if (key == mahuyenHK)
                {
                    if (cells.Exists(mahuyenNN) && cells[mahuyenNN].Value == null)
                        cells[mahuyenNN].Value = cells[mahuyenHK].Value;
                    if (cells.Exists(mahuyenKS) && cells[mahuyenKS].Value == null)
                        cells[mahuyenKS].Value = cells[mahuyenHK].Value;
                }

                if (key == maxaHK)
                {
                    if (cells.Exists(maxaNN) && cells[maxaNN].Value == null)
                        cells[maxaNN].Value = cells[maxaHK].Value;
                    if (cells.Exists(maxaKS) && cells[maxaKS].Value == null)
                        cells[maxaKS].Value = cells[maxaHK].Value;
                }
            }
            catch (Exception ex)
            {
                // Failures go to ShowLogWinForm with false and an empty string rather than
                // propagating out of the grid event.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
