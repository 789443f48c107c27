/*
 * Handlers for the procedure grid ugThuTuc. The layout handler hides every column except the check
 * column chon and the name column tenThuTucChon. The click and Space-key handlers flip chon by
 * hand, because the column is NoEdit and the grid does not toggle it itself. The click, Space-key
 * and chon header-checkbox handlers all finish by calling RefreshDataGridDanhSachThuTuc. Each
 * handler shows exceptions through ShowLogWinForm instead of letting them escape.
 */
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        /// <summary>
        /// Toggles chon on the row of whichever cell was clicked, not only when the chon cell
        /// itself is clicked.
        /// </summary>
        void ugridDSDVChup_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                //Check select cell
                if (e.Cell != null)
                {
                    var row = e.Cell.Row;
                    // The cast to bool throws on a null cell value, and that exception ends in the
                    // message box below.
                    row.Cells[_thuTucProperty.NameProperty(x => x.chon)].Value = !(bool)row.Cells[_thuTucProperty.NameProperty(x => x.chon)].Value;

                    // Re-runs the procedure list refresh with the new chon value in place.
                    RefreshDataGridDanhSachThuTuc();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Space (char 32) on an active cell toggles that row's chon just like a click does; other
        /// keys are ignored.
        /// </summary>
        void ugridDSDVChup_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //Check Space key
                if (e.KeyChar == (char)32)
                {
                    //Check select cell
                    if (ugThuTuc.ActiveCell != null)
                    {
                        var row = ugThuTuc.ActiveCell.Row;
                        row.Cells[_thuTucProperty.NameProperty(x => x.chon)].Value = !(bool)row.Cells[_thuTucProperty.NameProperty(x => x.chon)].Value;

                        JALRERO.Frm.Utils.UIGrid.ChiToiDong(ugThuTuc, ugThuTuc.ActiveCell.Row.Index, ugThuTuc.ActiveCell.Column.Index);

                        // The refresh runs after ChiToiDong has been given the active row and
                        // column indexes.
                        RefreshDataGridDanhSachThuTuc();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        #region Grid

        /// <summary>
        /// Fix column dữ liệu trong Grid
        /// </summary>
        void ugridDSDVChup_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                JALRERO.Frm.Utils.UIGrid.FixGrid(ugThuTuc, false, true);
                UltraGridBand band0 = this.ugThuTuc.DisplayLayout.Bands[0];
                PropertyDefault<ThuTuc> thuTuc = new PropertyDefault<ThuTuc>();

                #region A

                // Every column of band 0 starts hidden, and only chon and tenThuTucChon are shown
                // again below. A new ThuTuc property therefore stays invisible unless it is
                // unhidden here.
                Infragistics.Win.UltraWinGrid.ColumnEnumerator _Col = this.ugThuTuc.DisplayLayout.Bands[0].Columns.GetEnumerator();
                while (_Col.MoveNext())
                {
                    _Col.Current.Hidden = true;
                }
                #endregion

                #region thuTuc.chon

                // The header checkbox, synchronized with the rows collection, sets or clears chon
                // on all rows at once. Each change raises AfterHeaderCheckStateChanged, which is
                // handled at the end of this file.
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Left;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Header.Fixed = true;
                // Width, MinWidth and MaxWidth are all 20, so the checkbox column keeps that width
                // even though the layout resizes all columns to fit.
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Width = 20;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].MaxWidth = 20;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].MinWidth = 20;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Header.VisiblePosition = 0;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Hidden = false;
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Header.Caption = "";
                // NoEdit keeps the grid from editing the cell itself; ClickCell and KeyPress
                // change the value instead.
                band0.Columns[thuTuc.NameProperty(x => x.chon)].Activation = Activation.NoEdit;
                #endregion

                #region Grid
                //Update the resizing option
                e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                // AutoFree row sizing together with CellMultiLine on the name column lets long
                // procedure names wrap onto extra lines.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowSelectors = DefaultableBoolean.False;
                #endregion

                #region thuTuc.tenThuTucChon
                band0.Columns[thuTuc.NameProperty(x => x.tenThuTucChon)].Header.Caption = "Tên thủ tục";
                band0.Columns[thuTuc.NameProperty(x => x.tenThuTucChon)].Hidden = false;
                band0.Columns[thuTuc.NameProperty(x => x.tenThuTucChon)].CellMultiLine = DefaultableBoolean.True;
                band0.Columns[thuTuc.NameProperty(x => x.tenThuTucChon)].Activation = Activation.NoEdit;
                #endregion

                // Transparent active-row and active-cell colours keep the clicked row from being
                // highlighted.
                e.Layout.Override.ActiveRowAppearance.BackColorAlpha = Alpha.Transparent;
                e.Layout.Override.ActiveCellAppearance.BackColor = Color.Transparent;
                e.Layout.Override.ActiveRowAppearance.BackColorAlpha = Alpha.Transparent;
                e.Layout.Override.ActiveCellAppearance.BackColor = Color.Transparent;
                e.Layout.Override.CellPadding = 5;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #region Event


        /// <summary>
        /// Only the chon header triggers a refresh; header checks on other columns are ignored.
        /// </summary>
        void ugridDSDVChup_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    if (e.Column.Key == _thuTucProperty.NameProperty(x => x.chon))
                    {
                        this.RefreshDataGridDanhSachThuTuc();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #endregion
        #endregion
    }
}
