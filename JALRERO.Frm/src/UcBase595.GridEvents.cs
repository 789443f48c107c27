/*
 * Wires the list grid once it exists. Built-in Enter key mappings are removed so that Enter is
 * handled by ProcessCmdKey. Row, cell, header, insert, layout and error events are routed to the
 * handlers in the other parts of UcBase595. A two-item context menu is attached for copying cell
 * values. OnLoadEvenGrid runs last, so forms can add their own wiring on a fully prepared grid.
 */
using JALRERO.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Drawing;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        protected void LoadEvenGrid()
        {
            // With no grid, nothing is wired and OnLoadEvenGrid is not called.
            if (UgDanhSach == null) return;
            // The mappings are copied with ToList before any are removed, because the mapping
            // collection cannot change while it is being enumerated. Without these mappings, Enter
            // reaches ProcessCmdKey, which enters edit mode and tabs to the next cell.
            var commands = UgDanhSach.KeyActionMappings.Cast<GridKeyActionMapping>().Where(a => a.KeyCode == Keys.Enter).ToList();
            foreach (GridKeyActionMapping commandToDelete in commands)
            {
                UgDanhSach.KeyActionMappings.Remove(commandToDelete);
            }

            var contextMenu = new ContextMenuStrip();
            ToolStripMenuItem copyCellValue = new ToolStripMenuItem();
            ToolStripMenuItem copyColValue = new ToolStripMenuItem();


            // Each call subscribes the handlers again, so calling this method twice runs every
            // handler twice per event.
            UgDanhSach.CellDataError += UgDanhSach_CellDataError;
            UgDanhSach.InitializeRow += grdData_IndexRowCombo_InitializeRow;
            UgDanhSach.KeyPress += uGrid_KeyPress;
            UgDanhSach.DoubleClickHeader += UgDanhSach_DoubleClickHeader;
            UgDanhSach.BeforeRowInsert += UgDanhSach_BeforeRowInsert;
            UgDanhSach.CellChange += SyncDiaBanCells;
            // Row activation is routed to UgDanhSach_AfterCellActivate, which selects the active
            // row; cell activation goes to a separate handler.
            UgDanhSach.AfterRowActivate += UgDanhSach_AfterCellActivate;
            UgDanhSach.AfterCellActivate += UGrid_AfterCellActivate;
            UgDanhSach.AfterRowInsert += uGrid_XuatExcel_RowListChanged;
            UgDanhSach.BeforePerformAction += UgDanhSach_BeforePerformAction;
            UgDanhSach.InitializeLayout += Ug_InitializeLayout;
            UgDanhSach.Error += UgDanhSach_Error;
            UgDanhSach.ContextMenuStrip = contextMenu;

            //
            // copyCellValue
            //
            copyCellValue.Image = Properties.Resources.CopyChiTieu;
            copyCellValue.Name = "CopyChiTieu";
            // Ctrl+T copies the active cell's text to the clipboard.
            copyCellValue.ShortcutKeys = Keys.Control | Keys.T;
            copyCellValue.Size = new System.Drawing.Size(136, 22);
            copyCellValue.Text = "Copy chỉ tiêu";
            copyCellValue.Click += copyCellValue_Click;

            copyColValue.Image = Properties.Resources.CopyGiaTri;
            copyColValue.Name = "CopyGiaTri";
            // Ctrl+D copies the active cell's value into the same column of every row below it,
            // skipping the add-row.
            copyColValue.ShortcutKeys = Keys.Control | Keys.D;
            copyColValue.Size = new System.Drawing.Size(136, 22);
            copyColValue.Text = "Copy giá trị";
            copyColValue.Click += copyColValue_Click;

            contextMenu.Name = "cms";
            contextMenu.Size = new System.Drawing.Size(137, 48);
            contextMenu.Items.AddRange(new ToolStripItem[] {
                copyCellValue,
                copyColValue});

            // Runs after all handlers and the menu are in place, so an override sees the grid
            // fully wired.
            OnLoadEvenGrid();
        }

        protected virtual void UgDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // The sender is cast to UltraGrid, and its active row, if any, is marked as selected.
            HighlightActiveRow((UltraGrid)sender);
        }

        protected virtual void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
        }
    }
}
