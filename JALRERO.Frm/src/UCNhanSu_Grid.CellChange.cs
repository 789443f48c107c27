/*
 * Reacts to each cell edit in the employee grid. While the grid is being bound it does nothing.
 * Otherwise it flags the page as changed and clears DaDongBo on an edited NsLaoDongModel row. For
 * rows of the top band only, it copies a Matinh, Mahuyen or Maxa code entered in one of the _KS,
 * _NN and _HK column groups into the same code of the other two groups. A code goes only into a
 * cell that exists in the row and is still null, so values already entered are never overwritten.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using JALRERO.Core595;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        void grid_nsLaoDong_CellChange(object sender, CellEventArgs e)
        {
            // Binding raises cell events too while isLoading is set; returning here keeps a load
            // from counting as a user change.
            if (isLoading)
                return;
            isDataChanged = true;

            // The band key is compared with the model type's name, so only rows bound to
            // NsLaoDongModel get DaDongBo cleared; the as-cast and null test still skip a row
            // whose list object is another type.
            if (e.Cell.Row.Band.Key == typeof(NsLaoDongModel).Name)
            {
                var data = e.Cell.Row.ListObject as NsLaoDongModel;
                if (data != null)
                    data.DaDongBo = false;
            }

            // Child-band rows stop here: the address codes are copied only within band 0.
            if (e.Cell.Band.Index != 0)
                return;

            var cells = e.Cell.Row.Cells;
            string key = e.Cell.Column.Key;

            // The nine keys come from Property.NameProperty over lambdas rather than string
            // literals, so they follow the model's property names.
            string matinhKS = Property.NameProperty(x => x.Matinh_KS);
            string mahuyenKS = Property.NameProperty(x => x.Mahuyen_KS);
            string maxaKS = Property.NameProperty(x => x.Maxa_KS);
            string matinhNN = Property.NameProperty(x => x.Matinh_NN);
            string mahuyenNN = Property.NameProperty(x => x.Mahuyen_NN);
            string maxaNN = Property.NameProperty(x => x.Maxa_NN);
            string matinhHK = Property.NameProperty(x => x.Matinh_HK);
            string mahuyenHK = Property.NameProperty(x => x.Mahuyen_HK);
            string maxaHK = Property.NameProperty(x => x.Maxa_HK);

            if (key == matinhKS)
            {
                // Example: entering 01 in Matinh_KS on a row whose Matinh_NN is null and whose
                // Matinh_HK is already 02 fills Matinh_NN with 01 and leaves Matinh_HK at 02.
                if (cells.Exists(matinhNN) && cells[matinhNN].Value == null)
                    cells[matinhNN].Value = cells[matinhKS].Value;
                if (cells.Exists(matinhHK) && cells[matinhHK].Value == null)
                    cells[matinhHK].Value = cells[matinhKS].Value;
            }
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
            // The nine blocks apply the same rule, each with a different source column; at most
            // one runs, because key can equal only one of the nine distinct names.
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
    }
}
