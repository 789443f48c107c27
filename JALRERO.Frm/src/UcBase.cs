/*
 * Provides a base user control for list-editing screens built around one Infragistics grid. A
 * derived control assigns the grid to UgDanhSach and the shared model to _model, then calls
 * LoadForm. LoadForm resets validation highlights and the model's pending deletions, subscribes to
 * the model's Reading event, wires the grid's events and context menu, and then loads data. The
 * grid handlers here turn Enter and the arrow and page keys into cell-to-cell editing moves. They
 * also block an insert when the row count equals the starting sequence number, and replace the
 * grid's built-in error dialog with Vietnamese messages.
 */
#pragma warning disable 0168
#pragma warning disable 0219
using System;
using System.Windows.Forms;
using JALRERO.Data.Validate;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Frm.Models.View;
using JALRERO.Frm.Utils;
using Object = System.Object;

namespace JALRERO.Frm
{
    public partial class UcBase : UserControl
    {
        /// <summary>
        /// Holds defaults read by the insert check; BeforeRowInsert reads MauTT02.STT from it, so
        /// it is created with the control rather than left null.
        /// </summary>
        public System.PropertyDefault<Core.Domain.tkTK1TS> propertyDefault { get; set; } = new System.PropertyDefault<Core.Domain.tkTK1TS>();

        /// <summary>
        /// Set to true in the constructor unless the control is in design mode.
        /// </summary>
        private bool eventExceptionInputKeyDown = false;

        /// <summary>
        /// Folders under the application's base directory, built in the constructor by plain string
        /// concatenation.
        /// </summary>
        public string pathChuKy;
        public string pathBarcode;

        /// <summary>
        /// Backing field for Highlight; assigning null makes the getter build a fresh instance on
        /// the next read.
        /// </summary>
        protected Utils.ValidateHighlight _Highlight;

        /// <summary>
        /// Lazily creates the highlighter bound to this control and to whatever grid UgDanhSach
        /// holds at the first read. UgDanhSach must therefore be assigned before anything reads
        /// Highlight, or the highlighter is bound to a null grid.
        /// </summary>
        protected Utils.ValidateHighlight Highlight
        {
            get
            {
                if (_Highlight == null)
                {
                    _Highlight = new Utils.ValidateHighlight(this, UgDanhSach);
                }
                return _Highlight;
            }
            set { _Highlight = value; }
        }
        public string typeFile { set; get; } = "";
        /// <summary>
        /// Shared model for the screen; LoadForm dereferences it without a null check, so a derived
        /// control must set it before calling LoadForm.
        /// </summary>
        public BaseModel _model;

        private IDictionary<string, InputType> _InputValidate;

        /// <summary>
        /// Map from a key to the InputType expected for it; this class only stores and returns it.
        /// </summary>
        public IDictionary<string, InputType> InputValidate
        {
            get { return _InputValidate; }
            set { _InputValidate = value; }
        }

        protected BindingSource BindingSource = new BindingSource();

        private UltraGrid _UgDanhSach;

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStripGrid;
        private ToolStripMenuItem toolStripMenuItemGrid;

        /// <summary>
        /// The grid that LoadEvenGrid wires up and the highlighter binds to; while it is null,
        /// LoadEvenGrid does nothing.
        /// </summary>
        public UltraGrid UgDanhSach
        {
            get { return _UgDanhSach; }
            set { _UgDanhSach = value; }
        }

        /// <summary>
        /// InitializeComponent builds the designer components first; Dispose releases them later.
        /// </summary>
        public UcBase()
        {
            InitializeComponent();
            // DesignMode is true only when the control is hosted by a designer, so the flag is
            // turned on only at run time.
            if (!DesignMode)
            {
                eventExceptionInputKeyDown = true;
            }
            pathChuKy = AppDomain.CurrentDomain.BaseDirectory + "ChuKyBAYT";
            pathBarcode = AppDomain.CurrentDomain.BaseDirectory + "BarCode";
        }

        /// <summary>
        /// LoadEvenGrid runs before LoadData, so the layout and row-initialization handlers are
        /// already attached when the data arrives.
        /// </summary>
        public virtual void LoadForm()
        {
            if (Highlight != null)
            {
                Highlight.Clear();
            }
            // Drops the ids of rows queued for deletion by an earlier load; a null list is left as
            // it is.
            if (_model.IdDelete != null)
            {
                _model.IdDelete.Clear();
            }
            // The handler is added on every call to LoadForm, and nothing in this class removes
            // it.
            _model.Reading += _model_Reading;
            LoadEvenGrid();
            LoadData();
        }
        protected void LoadEvenGrid()
        {
            if (UgDanhSach != null)
            {
                // ToList copies the matching F2 mappings first, because removing items from
                // KeyActionMappings while enumerating it directly would change the collection
                // mid-loop. Once these mappings are gone, the grid no longer acts on F2 by
                // default.
                foreach (var item in UgDanhSach.KeyActionMappings.Cast<GridKeyActionMapping>().Where(i => i.KeyCode == Keys.F2).ToList())
                {
                    UgDanhSach.KeyActionMappings.Remove(item);
                }
                // Every insert into the grid now passes through the sequence-number check in
                // UgDanhSach_BeforeRowInsert.
                UgDanhSach.BeforeRowInsert += UgDanhSach_BeforeRowInsert;
                // Tạo một ContextMenuStrip
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

                // Tạo các ToolStripMenuItem
                var toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                var toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();

                // The two item texts mean add new row and copy row; they carry the Ctrl+T and
                // Ctrl+X shortcuts.
                toolStripMenuItem1.Text = "Thêm dòng mới";
                toolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.T;
                toolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
                toolStripMenuItem2.Text = "Sao chép dòng";
                toolStripMenuItem2.ShortcutKeys = Keys.Control | Keys.X;
                toolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
                toolStripMenuItem1.Click += AddRowMenuItem_Click;

                toolStripMenuItem2.Click += CopyRowMenuItem_Click;

                
                contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    toolStripMenuItem1,
                    toolStripMenuItem2
                });
                contextMenuStrip.Size = new System.Drawing.Size(137, 48);
                // Thêm ContextMenuStrip vào UltraGrid
                UgDanhSach.ContextMenuStrip = contextMenuStrip;
                // Each call to LoadEvenGrid subscribes these handlers again, so calling it twice
                // makes each handler run twice per event.
                UgDanhSach.InitializeRow += UgDanhSach_InitializeRow;
                UgDanhSach.Error += UgDanhSach_Error;
                UgDanhSach.InitializeLayout += UgDanhSach_InitializeLayout;
                UgDanhSach.CellDataError += UgDanhSach_CellDataError;
                UgDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
                UgDanhSach.KeyDown += UgDanhSach_KeyDown;
                UgDanhSach.RowEnter += UgDanhSach_RowEnter;
            }
        }
        /// <summary>
        /// Refreshes the grid through UIGrid.RefreshData before counting rows, then cancels the
        /// insert only when a nonzero STT default equals the current row count. Example: with STT 5
        /// and 5 rows, the warning shows and the insert is cancelled; with 4 or 6 rows, or with STT
        /// 0, the row is added.
        /// </summary>
        private void UgDanhSach_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            UIGrid.RefreshData(UgDanhSach, false);
            if (propertyDefault.MauTT02.STT == 0)
            {
                return;
            }

            if (propertyDefault.MauTT02.STT != UgDanhSach.Rows.Count)
            {
                return;
            }

            // The message tells the user that the list numbering starts at the STT value and asks
            // them to check the data before adding.
            ZMessageNotify.OkStop(@"Số thứ tự trong danh sách bắt đầu từ " + propertyDefault.MauTT02.STT + @". Vui lòng kiểm tra lại dữ liệu trước khi thêm mới!", @"Chú ý");
            e.Cancel = true;
        }

        private static void UgDanhSach_KeyDown(object s, object e)
        {
            try
            {
                var grid = (UltraGrid) s;
                var args = (KeyEventArgs) e;
                if (grid.ActiveCell == null)
                {
                    return;
                }

                // Outside edit mode only Return is acted on, by opening the active cell's editor;
                // every other key falls through to the grid's default handling.
                if (!grid.ActiveCell.IsInEditMode)
                {
                    if (args.KeyCode == Keys.Return)
                    {
                        grid.ActiveCell.Activated = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                    return;
                }

                var key = args.KeyCode;
                // Tab in the last visible column of band 0 leaves edit mode and clears the active
                // cell instead of moving on. That column is the one with the highest Index, not
                // necessarily the rightmost on screen. Any other Tab is left to the grid.
                if (key == Keys.Tab)
                {
                    var col = grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().ToList()
                        .OrderByDescending(x => x.Index)
                        .FirstOrDefault(x => x.Hidden == false);
                    if (col != null && grid.ActiveCell.Column.Key == col.Key)
                    {
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.ActiveCell = null;
                    }
                    return;
                }

                switch (key)
                {
                    // Up and Down open a closed dropdown on cells that have a value list; Handled
                    // stays false, so the grid still receives the key.
                    case Keys.Up:
                    case Keys.Down:
                    {
                        if (grid.ActiveCell.ValueListResolved != null && !grid.ActiveCell.DroppedDown)
                        {
                            grid.ActiveCell.DroppedDown = true;
                        }
                        break;
                    }
                    // Left, Right, Page Up and Page Down each leave edit mode, move one cell (by
                    // tab order, or above or below), and reopen the editor, so typing continues in
                    // the new cell. Handled keeps the grid from applying its own handling of the
                    // same key.
                    case Keys.Left:
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        args.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Right:
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        args.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Prior:
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.AboveCell, false, false);
                        args.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Next:
                        grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        grid.PerformAction(UltraGridAction.BelowCell, false, false);
                        args.Handled = true;
                        grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    // Home and End get no extra handling and reach the grid unchanged.
                    case Keys.Home:
                        break;
                    case Keys.End:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a sender or argument of an unexpected type, is shown in a
                // message box instead of propagating out of the grid event.
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        private static void UgDanhSach_Error(object sender, object e)
        {
            try
            {
                var ultraGrid = (UltraGrid)sender;
                var args = (ErrorEventArgs)e;
                // Runs before the error text is examined.
                HighlightUtils.SetCellValue(ultraGrid);
                // Matches English fragments of the data-binding error texts and swaps in
                // Vietnamese messages for a bad number format, an empty required value, and too
                // many characters. The replacement texts contain none of the later fragments, so
                // at most one replacement applies per error.
                if (args.ErrorText.Contains("value to integer"))
                {
                    args.ErrorText = @"Định dạng dữ liệu trong danh sách không đúng!";
                }
                if (args.ErrorText.Contains("AllowDBNull"))
                {
                    args.ErrorText = @"Dữ liệu bỏ trống!";
                }
                if (args.ErrorText.Contains("maximum length"))
                {
                    args.ErrorText = @"Dữ liệu nhập vượt quá số ký tự cho phép!";
                }
                // Cancel suppresses the grid's own error display, so only this message appears; an
                // empty text leaves the grid's default behavior in place.
                if (!string.IsNullOrEmpty(args.ErrorText))
                {
                    args.Cancel = true;
                    ZMessageNotify.OkError(args.ErrorText, @"Chú ý");
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        /// <summary>
        /// Sends cell conversion failures on to UgDanhSach_Error and leaves edit mode instead of
        /// keeping the editor open.
        /// </summary>
        private static void UgDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = true;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        /// <summary>
        /// Releases the designer-created components before the base control disposes itself; when
        /// disposing is false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
