/*
 * Holds the control's shared state and the grid handlers that LoadEvenGrid subscribes. The
 * constructor creates the property-name helpers, the personnel list, the result map and the
 * binding source that the handlers rely on. Double-clicking the HoTen header toggles between
 * expanding and collapsing all rows. Root rows with a Guid id are saved through _model after
 * editing. Row inserts can be refused by an application-wide row limit. Grid error texts are
 * either rewritten, silenced or shown in a custom box. ProcessCmdKey adds spreadsheet-like Enter
 * and arrow navigation on top of the default key handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Linq;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using JALRERO.Service595;
using JALRERO.ListOfItems;
using JALRERO.Core595;
using System.Linq.Expressions;
using System.ComponentModel;
using JALRERO.Core595.Model;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        public UcBase595()
        {
            // The PropertyDefault helpers turn model property expressions into column keys, so
            // handlers compare keys against property names rather than literal strings.
            _mapName = new PropertyDefault<NsLaoDongModel>();
            _mapNameTK1 = new PropertyDefault<TK1TS_LaoDong_595_Model>();
            _mapName_TK1TS_PhuLuc_595_Model = new PropertyDefault<TK1TS_PhuLuc_595_Model>();
            _mapName_TK1TS_ThanhVien_595_Model = new PropertyDefault<TK1TS_ThanhVien_595_Model>();
            _mapName_TK1TS_LaoDong_595_Model = new PropertyDefault<TK1TS_LaoDong_595_Model>();
            uq = new Dictionary<string, object>();
            // The flag starts true, so the first double-click on the HoTen header expands the
            // rows.
            _isInitialized = true;
            dsNhanSu = new BindingList<NsLaoDongModel>();
            _currentNhanSu = new NsLaoDongModel();
            ListResult = new Dictionary<Guid, NsLaoDongModel>();
            bindingSource = new BindingSource();
            _textValue = "";
        }

        void UgDanhSach_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    // Only the HoTen header toggles. The first double-click expands all rows,
                    // including nested ones, and flips the flag to false; the next collapses them
                    // and flips it back.
                    if (e.Header.Column.Key == _mapName.NameProperty(m => m.HoTen))
                    {
                        UltraGrid grid = (UltraGrid)sender;
                        if (_isInitialized == true)
                        {
                            grid.Rows.ExpandAll(true);
                        }
                        else
                        {
                            grid.Rows.CollapseAll(true);
                        }

                        _isInitialized = !_isInitialized;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        void UgDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
        }

        void UgDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            try
            {
                // Only root-band rows are saved. The method returns early when the row has no
                // bound object, the band has no ID column, or the ID is not a Guid, such as a null
                // ID on a fresh row.
                if (e.Row.Band.Index == 0)
                {
                    if (e.Row.ListObject == null)
                    {
                        return;
                    }

                    if (!e.Row.Band.Columns.Exists(_mapName.NameProperty(m => m.ID)))
                    {
                        return;
                    }

                    object value = e.Row.Cells[_mapName.NameProperty(m => m.ID)].Value;
                    if (!(value is Guid))
                    {
                        return;
                    }

                    // The single edited object is passed to the model. When the update reports
                    // success, the binding source re-reads the list, schema included. The row is
                    // redrawn in either case.
                    if (_model.Update(null, new List<object> { e.Row.ListObject }, null, null, out _))
                    {
                        bindingSource.ResetBindings(true);
                    }
                    e.Row.Refresh();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        protected virtual void UgDanhSach_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            try
            {
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                // The grid is refreshed before the limit check, so the row count read below is
                // current.
                UIGrid.RefreshData(grid, false);
                // A GLOBAL_APP_MODE of 0 means no limit. Otherwise the insert is refused only when
                // the row count equals that value and the insert targets band 0. For example, with
                // a mode of 3, a fourth root row is refused once 3 rows exist, while child-band
                // inserts still go through.
                if (AppInfo.GLOBAL_APP_MODE == 0)
                {
                    return;
                }
                if (AppInfo.GLOBAL_APP_MODE != grid.Rows.Count)
                {
                    return;
                }
                if (e.Band.Index != 0)
                {
                    return;
                }
                ZMessageNotify.OkStop(string.Concat("Room mode : ", AppInfo.GLOBAL_APP_MODE, "\r\nTừ chối thực hiện"), "Thông báo");
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }


        void InitData()
        {

        }

        #region KeyHandle
        void UgDanhSach_KeyDown(object sender, KeyEventArgs e)
        {

        }

        void UgDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                // The active cell is tinted before any text is checked, so it stays marked even
                // when the error is then silenced.
                HienThiCellbiLoi((UltraGrid)sender);
                // Texts containing this marker are cancelled with no message and skip every later
                // mapping.
                if (e.ErrorText.Contains("ERROR_TEXT_IGNORED"))
                {
                    e.Cancel = true;
                    return;
                }
                // Exact matches are replaced with user messages; the prefix and suffix checks
                // below then run on the replaced text.
                if (e.ErrorText == "ERROR_TEXT_1")
                {
                    e.ErrorText = "MESSAGE_1";
                }
                if (e.ErrorText == "ERROR_TEXT_2")
                {
                    e.ErrorText = "MESSAGE_2";
                }
                if (e.ErrorText == "ERROR_TEXT_3")
                {
                    e.ErrorText = "MESSAGE_3";
                }
                // The prefix is stripped and the error cancelled, which also stops the grid from
                // showing its own error display.
                if (e.ErrorText.StartsWith("ERROR_TEXT_PREFIX"))
                {
                    e.ErrorText = e.ErrorText.Replace("ERROR_TEXT_PREFIX", "");
                    e.Cancel = true;
                    return;
                }
                // For texts ending with this suffix, the grid's own display is cancelled and a
                // custom error box is shown, titled with the caption of the failing column.
                if (e.ErrorText.EndsWith("ERROR_TEXT_SUFFIX"))
                {
                    e.Cancel = true;
                    ZMessageNotify.OkError(e.ErrorText, string.Format("MESSAGE_COLUMN {0}", e.DataErrorInfo.Cell.Column.Header.Caption));
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        void UgDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // An unparsable entry restores the cell's previous value and leaves edit mode, so
                // the user is not held in the cell.
                e.RestoreOriginalValue = true;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }
        #endregion

        #region Utils
        /// <summary>
        /// Sự kiện override của đối tượng base
        /// </summary>
        public virtual void _model_Reading(object arg1, WriteExcelEventArgs arg2)
        {
        }

        protected virtual void BeforeRowInsert(object sender, EventArgs e) { }
        protected virtual void AfterExitEditMode(object sender, EventArgs e) { }
        protected virtual void InitializeLayout(object sender, InitializeLayoutEventArgs e) { }
        protected virtual void InitializeRow(object sender, InitializeRowEventArgs e) { }
        protected virtual void AfterRowInsert(object sender, RowEventArgs e) { }

        protected virtual Dictionary<int, List<string>> GetTeamplate()
        {return new Dictionary<int, List<string>>(); }
    #endregion

        protected virtual void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null) { }

        #region btn
        void btnXoa_Click(object sender, EventArgs e)
        {
            // The string passed here is the column key that DeleteRowGrid uses to read row ids.
            DeleteRowGrid("the row please");
        }

        void btnThem_Click(object sender, EventArgs e)
        {
            // The returned row is not used; the call only moves the focus.
            InsertRowGrid();
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Ctrl+L triggers the same action as the editor button, with no sender and no
                // arguments.
                if (keyData == (Keys.Control | Keys.L))
                {
                    this.btn_EditorButtonClick(null, null);
                }
                else if (keyData == (Keys.Control | Keys.N))
                {
                    if (UgDanhSach != null)
                    {
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        foreach (var item in LoadCauHinhGrid())
                        {
                            foreach (var item1 in item.Value)
                            {
                                if (dic.ContainsKey(item1.Key))
                                {
                                    continue;
                                }
                                dic.Add(item1.Key, item1.Value.TieuDeCot);
                            }
                        }
                    }
                }
                if (UgDanhSach != null)
                {
                    if (UgDanhSach.ActiveRow != null)
                    {
                        // This pairs with the Enter mappings removed in LoadEvenGrid: Enter opens
                        // the cell for editing and then tabs to the next cell.
                        if (keyData == Keys.Enter)
                        {
                            UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            UgDanhSach.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        }
                        // Arrow and page keys get special handling only while the active row has
                        // uncommitted changes; otherwise only the grid's default navigation
                        // applies.
                        if (UgDanhSach.ActiveRow.DataChanged)
                        {
                            switch (keyData)
                            {
                                case Keys.Up:
                                case Keys.Down:
                                    // Up and Down first try to commit the row. Update returns
                                    // false when the commit fails, and the row is then selected to
                                    // mark it before the base call moves on.
                                    if (UgDanhSach.ActiveRow != null && UgDanhSach.ActiveRow.DataChanged && UgDanhSach.ActiveRow.ListObject != null && !UgDanhSach.ActiveRow.Update())
                                    {
                                        UgDanhSach.ActiveRow.Selected = true;
                                    }
                                    break;
                                case Keys.Right:
                                    // Leave edit mode, move one cell, then re-enter edit mode, so
                                    // typing continues in the neighbouring cell. PageUp and
                                    // PageDown do the same vertically.
                                    UgDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.NextCell, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    break;
                                case Keys.Left:
                                    UgDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.PrevCell, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    break;
                                case Keys.PageUp:
                                    UgDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.AboveCell, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    break;
                                case Keys.PageDown:
                                    UgDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.BelowCell, false, false);
                                    UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    break;
                            }
                        }
                    }
                    else if(UgDanhSach.ActiveCell!=null)
                    {
                        // With no active row but an active cell, Enter activates the cell, opens
                        // it for editing and tabs on.
                        if(keyData==Keys.Enter)
                        {
                            UgDanhSach.PerformAction(UltraGridAction.ActivateCell, false, false);
                            UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            UgDanhSach.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        }
                    }
                }
                // The base method runs on every path, so this handling adds to the default key
                // processing rather than replacing it, and its result is returned.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
                // After an exception is shown, the key still goes to the base method so that
                // normal processing is not lost.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

    }
}
