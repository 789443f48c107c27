// Moved aside from UCNhanSu_Grid.Toolbar.cs: these handlers call UltraGrid_AfterCellUpdate (UCNhanSu_Grid.AfterCellUpdate.cs, which needs
// UIGrid.CheckCell/SetFormat*/Convert*, UpdateGridToValueList, Cap.NganHang_ChiNhanh and ECCNS.NgayThangNam that exist
// nowhere) under its scrambled name, and a scrambled template helper NJYRNVMrZB defined nowhere. Left out of the build.
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        private void uGridAList_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            if (grid.ActiveCell == null)
            {
                return;
            }

            UltraGridRow row = grid.ActiveCell.Row;
            qONRiHLgyr(row, grid.ActiveCell);

            Utils.UIGrid.RefreshData(grid, false);
        }

        private void uGridDanhSachNhanVien_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row != null)
            {
                qONRiHLgyr(e.Row, null);
            }
        }

        private void linkLabel_MauHopLe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NJYRNVMrZB();
        }
    }
}
