/*
 * A base Windows Forms dialog for record-editing screens: it wires footer and close buttons, runs
 * a validate-then-save flow, and offers helpers for Infragistics grids, combos and date strings.
 * Subclasses override the empty virtual hooks (ValidateData, Save, Delete, LoadDetail, Stt,
 * InsertRow, DeleteRow, GetTable), and the public Ghi, Xoa, XoaDong and KeyInsert entry points
 * call those hooks in a fixed order. ValidateData returning true means the input has errors, and
 * then nothing is saved. The grid helpers collect ids of removed rows in IdDelete, which LoadData
 * clears again on every reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using DataObject;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class FormDialogBase:Form
    {
        public UcFooter UcFooter { get; set; }
        /// <summary>
        /// Ids of removed grid rows that had a positive id. The delete helpers and the addNew
        /// branch of NapDuLieu add to this list, and LoadData replaces it with an empty list, so
        /// pending ids last only until the next reload.
        /// </summary>
        protected List<int> IdDelete = new List<int>();
        protected C70aHD_595_Model C70aHd595Model { get; set; }
        /// <summary>
        /// Only Ghi sets this: false when ValidateData reported errors, true just before Save runs.
        /// </summary>
        public bool ValidData { get; private set; }
        public string IdRef { get; set; }
        private readonly Button _btnCancel = new Button();
        private IContainer components;
        /// <summary>
        /// Created in the constructor for this form and cleared by LoadForm before each reload.
        /// </summary>
        protected readonly ValidateHighlight ValidateHighlight;
        #region Load,save,validate,delete

        public FormDialogBase()
        {
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight(this);
        }

        /// <summary>
        /// Call once per form, after the form has its final width: the close button is placed at
        /// Size.Width minus its own 33-pixel width, and each call attaches another set of click
        /// handlers to the footer buttons.
        /// </summary>
        public void AddButton(UcFooter ucFooter)
        {
            UcFooter = ucFooter;
            // Clicking the red button closes the form.
            _btnCancel.Click += (sender, args) => Close();
            _btnCancel.BackColor = Color.Red;
            _btnCancel.SetBounds(0, 0, 33, 33);
            _btnCancel.FlatAppearance.BorderSize = 0;
            _btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            _btnCancel.FlatStyle = FlatStyle.Flat;
            _btnCancel.Font = new Font("Wingdings", 10.25F,FontStyle.Bold);
            _btnCancel.ForeColor = Color.White;
            _btnCancel.Location = new Point(Size.Width - _btnCancel.Size.Width, 0);
            _btnCancel.Margin = new Padding(0);
            _btnCancel.Name = "btnCancelForm";
            _btnCancel.TabIndex = 13;
            _btnCancel.Text = "ê";
            _btnCancel.UseVisualStyleBackColor = false;
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            Controls.Add(_btnCancel);
            _btnCancel.BringToFront();
            // Makes the Escape key trigger the close button as well.
            CancelButton = _btnCancel;
            ucFooter.btnDong.Click +=new EventHandler(btnDong_Click);
            ucFooter.btnDongY.Click += new EventHandler(btnDongY_Click);
            ucFooter.btnXoa.Click += new EventHandler(btnXoa_Click);
        }

        protected void btnDong_Click(object sender,EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves only when ValidateData returns false. A save that returns true shows success and
        /// closes the form, a save that returns false shows an error, and an exception is logged
        /// and reported with the same save error message.
        /// </summary>
        protected void btnDongY_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateData())
                {
                    if (Save())
                    {
                        System.Windows.Forms.ZMessageNotify.OkInformation(NotifyResource.SaveSuccess, Application.ProductName);
                        Close();
                    }
                    else
                    {
                        System.Windows.Forms.ZMessageNotify.OkError(NotifyResource.SaveError, Application.ProductName);
                    }
                }
                else
                {
                    System.Windows.Forms.ZMessageNotify.OkError(NotifyResource.InputError, Application.ProductName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                System.Windows.Forms.ZMessageNotify.OkError(NotifyResource.SaveError, Application.ProductName);
            }
        }
       
        /// <summary>
        /// Shows a message only when Xoa returns true. A false result is silent, and an exception
        /// is logged and reported as a delete error.
        /// </summary>
        protected void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (Xoa())
                {
                    System.Windows.Forms.ZMessageNotify.OkInformation(NotifyResource.DeleteSucess, Application.ProductName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                System.Windows.Forms.ZMessageNotify.OkError(NotifyResource.DeleteError, Application.ProductName);
            }
        }

        /// <summary>
        /// Subclasses return an empty table with the grid's schema. DeleteRowGrid uses it to rebind
        /// an emptied grid, and NapDuLieu uses it as the fresh target when replacing rows.
        /// </summary>
        public virtual DataTable GetTable()
        {
            return null;
        }

        /// <summary>
        /// Clears the pending delete ids, then loads the detail rows, then renumbers them with Stt.
        /// </summary>
        protected virtual void LoadData()
        {
            IdDelete = new List<int>();
            LoadDetail();
            Stt();
        }

        protected virtual void LoadDetail()
        {
        }

        protected virtual bool SaveDetail()
        {
            return true;
        }

        protected virtual bool Save()
        {
            return true;
        }

        protected virtual bool Delete()
        {
            return true;
        }

        /// <summary>
        /// Returns true when the input has errors. The base version reports no errors, so a form
        /// that does not override it always saves.
        /// </summary>
        public virtual bool ValidateData()
        {
            return false;
        }

        /// <summary>
        /// Clears the validation highlights first, so marks from an earlier validation do not stay
        /// on reloaded data.
        /// </summary>
        public virtual void LoadForm()
        {
            if (ValidateHighlight != null)
            {
                ValidateHighlight.ClearAllHighlight();
            }
            LoadData();
        }

        #endregion

        #region Ctroke
        /// <summary>
        /// The validation and the reload run through Invoke, on the form's UI thread, while Save
        /// runs on the thread that called Ghi, so the form's handle must already exist. The form
        /// reloads after every save attempt, even a failed one, which also clears IdDelete.
        /// </summary>
        public virtual bool Ghi()
        {
            var check = true;
            void action() => check = ValidateData();
            Invoke(new Action(action));
            if (check)
            {
                ValidData = false;
                return false;
            }
            ValidData = true;
            var result = Save();
            void action1() => LoadForm();
            Invoke(new Action(action1));
            return result;
        }

        public virtual bool Keys_Ghi()
        {
            return Ghi();
        }

        /// <summary>
        /// Reloads the form through Invoke after Delete, whatever Delete returned.
        /// </summary>
        public virtual bool Xoa()
        {
            var result = Delete();
            void action1() => LoadForm();
            Invoke(new Action(action1));
            return result;
        }

        public virtual bool Keys_Xoa()
        {
            return Xoa();
        }

        /// <summary>
        /// Clearing is handled the same way as deleting.
        /// </summary>
        public virtual bool Keys_Clear()
        {
            return Xoa();
        }
        #endregion

        #region export
        public virtual void ExportWord()
        {
        }

        public virtual void ExportXML()
        {
        }
        #endregion

        #region Ultra

        /// <summary>
        /// Builds a new combo bound to dataSource that shows only the display column, 150 pixels
        /// wide and with no header. It receives the form's BindingContext so its rows are bound
        /// before the combo has any parent, which the column loop needs.
        /// </summary>
        protected UltraCombo CreateUltraCombo(object dataSource, string columnValue, string columnDisplay)
        {
            var combo = new UltraCombo();
            combo.BindingContext = BindingContext;
            combo.DataSource = dataSource;
            combo.DisplayMember = columnDisplay;
            combo.ValueMember = columnValue;
            foreach (var c in combo.Rows.Band.Columns)
            {
                c.Hidden = true;
            }
            combo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            combo.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            combo.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            combo.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            // Throws if columnDisplay is not a column of the data source, because the indexer
            // looks the column up by name.
            combo.Rows.Band.Columns[columnDisplay].Hidden = false;
            combo.Rows.Band.Columns[columnDisplay].Width = 150;
            combo.Rows.Band.ColHeadersVisible = false;
            return combo;
        }

        /// <summary>
        /// Configures an existing combo the same way, without the fixed width. Any exception, such
        /// as a display column name that does not exist, is logged and not rethrown.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;
                foreach (var c in uc.Rows.Band.Columns)
                {
                    c.Hidden = true;
                }
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Only binds the data and the display and value members. Any failure is logged and
        /// swallowed.
        /// </summary>
        protected void CreateUltraCombo(UltraComboEditor uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        #endregion

        #region show control

        /// <summary>
        /// Replaces everything in the panel with obj filled to its size, then focuses it by looking
        /// it up in the panel by obj.Name.
        /// </summary>
        public void showControl(Panel panel, Control obj)
        {
            panel.Controls.Clear();
            obj.Dock = DockStyle.Fill;
            panel.Controls.Add(obj);
            panel.Controls[obj.Name].Focus();
        }

        public void showControl(Infragistics.Win.Misc.UltraPanel panel, Control obj)
        {
            panel.ClientArea.Controls.Clear();
            obj.Dock = DockStyle.Fill;
            panel.ClientArea.Controls.Add(obj);
            panel.ClientArea.Controls[obj.Name].Focus();
        }
        #endregion

        #region Grid
        /// <summary>
        /// Hook for renumbering the grid rows. LoadData, XoaDong, KeyInsert and NapDuLieu call it
        /// after they change rows.
        /// </summary>
        protected virtual void Stt()
        {
        }

        protected virtual bool DeleteRow()
        {
            return false;
        }

        protected virtual bool InsertRow()
        {
            return true;
        }

        /// <summary>
        /// Puts the given cell into edit mode. It does nothing on an empty grid, but a row or
        /// column index out of range still throws.
        /// </summary>
        protected void ActivateCell(UltraGrid grid, int indexRow, int indexColumn)
        {
            if (grid.Rows.Count > 0)
            {
                grid.Rows[indexRow].Cells[indexColumn].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        protected void ActivateCell(UltraGrid grid, int indexRow, string nameColumn)
        {
            grid.Rows[indexRow].Cells[nameColumn].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Removes rows through the DeleteRow hook, then renumbers with Stt even when the hook
        /// returned false.
        /// </summary>
        public virtual bool XoaDong()
        {
            var result = DeleteRow();
            Stt();
            return result;
        }

        public bool Keys_F11()
        {
            return XoaDong();
        }

        public virtual bool KeyInsert()
        {
            var result = InsertRow();
            Stt();
            return result;
        }

        public bool Keys_Insert()
        {
            return KeyInsert();
        }

        public virtual void FocusElement()
        {

        }

        /// <summary>
        /// Uses column 0 as the id column.
        /// </summary>
        protected void DeleteRowGrid(UltraGrid grid)
        {
            DeleteRowGrid(grid, 0);
        }

        /// <summary>
        /// Removes the selected rows, or the active row when none are selected, and keeps only
        /// positive ids for later deletion. An emptied grid gets a new placeholder row with id 0
        /// and sequence number 1. Focus then returns to column 2 of the row above the removed
        /// active row, for example row 2 after row 3 is removed, or to row 0.
        /// </summary>
        protected void DeleteRowGrid(UltraGrid grid, int indexColumnId)
        {
            var index = 0;
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow dr in grid.Selected.Rows)
                {
                    var id = dr.Cells[indexColumnId].Value.ToString();
                    // An empty cell gives the empty string here, and int.Parse throws on it, so
                    // every row needs an id value.
                    var idDelete = int.Parse(string.IsNullOrEmpty(id) ? "" : id);
                    if (idDelete > 0)
                    {
                        IdDelete.Add(idDelete);
                    }
                }
                // Only ids above zero are queued, so rows holding 0 leave nothing in IdDelete.
                grid.DeleteSelectedRows(false);
            }
            else if (grid.ActiveRow != null)
            {
                var id = grid.Rows[grid.ActiveRow.Index].Cells[indexColumnId].Value.ToString();
                var idDelete = int.Parse(string.IsNullOrEmpty(id) ? "" : id);
                index = grid.ActiveRow.Index;
                if (idDelete > 0)
                {
                    IdDelete.Add(idDelete);
                }
                grid.Rows[grid.ActiveRow.Index].Delete(false);
            }
            else
            {
                System.Windows.Forms.ZMessageNotify.OkInformation(NotifyResource.NoRowSelected, Application.ProductName);
            }

            // Keeps at least one row so the activation below always has a row to work on.
            if (grid.Rows.Count == 0)
            {
                InsertRowGrid(grid);
                grid.Rows[0].Cells[0].Value = 0;
                grid.Rows[0].Cells[1].Value = 1;
            }

            if (index != 0)
            {
                grid.Rows[index - 1].Activate();
            }
            else
            {
                grid.Rows[index].Activate();
            }
            // Assumes the grid has at least three columns.
            grid.ActiveRow.Cells[2].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Same as the index version, but it finds the id column and the cell to focus by name. An
        /// emptied grid is rebound to a fresh GetTable result instead of getting a placeholder row.
        /// </summary>
        protected void DeleteRowGrid(UltraGrid grid, string nameColumnId, string nameCellActive)
        {
            string sid;
            int index;

            if (grid.Selected.Rows.Count > 0)
            {
                foreach (var row in grid.Selected.Rows)
                {
                    sid = row.Cells[nameColumnId].Value.ToString();
                    var id = int.Parse(string.IsNullOrEmpty(sid) ? "" : sid);
                    if (id > 0)
                    {
                        IdDelete.Add(id);
                    }
                }
                grid.DeleteSelectedRows();
            }
            else if (grid.ActiveCell != null)
            {
                index = grid.ActiveCell.Row.Index;
                sid = grid.Rows[index].Cells[nameColumnId].Value.ToString();
                var id = int.Parse(string.IsNullOrEmpty(sid) ? "" : sid);
                if (id > 0)
                {
                    IdDelete.Add(id);
                }
                grid.Rows[index].Delete();
                // After removing row 3 of 5, focus goes to the new row 3, the row that followed
                // the removed one. If it was the last row, nothing new is activated.
                if (grid.Rows.Count == 1)
                {
                    grid.Rows[0].Cells[nameCellActive].Activate();
                }
                else if (grid.Rows.Count > index)
                {
                    grid.Rows[index].Cells[nameCellActive].Activate();
                }
                // An empty cell name means the focus is moved without entering edit mode.
                if (!string.IsNullOrEmpty(nameCellActive))
                {
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            else
            {
                System.Windows.Forms.ZMessageNotify.OkInformation(NotifyResource.NoRowSelected, Application.ProductName);
            }

            if (grid.Rows.Count == 0)
            {
                var dt = GetTable();
                grid.DataSource = dt;
            }
        }

        protected bool CapNhatStt(UltraGrid grid)
        {
            return CapNhatStt(grid, 1);
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into the given column, in table order, and skips deleted rows.
        /// For rows A, B (deleted) and C, A gets 1 and C gets 2. The grid's DataSource must be a
        /// DataTable, and the method always returns true.
        /// </summary>
        protected bool CapNhatStt(UltraGrid grid, int indexColumnId)
        {
            var dt = (DataTable)grid.DataSource;
            var stt = 0;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    dr[indexColumnId] = ++stt;
                }
                // The table is assigned again so the grid picks up the new numbers.
                grid.DataSource = dt;
            }

            return true;
        }

        /// <summary>
        /// Same numbering, with the column chosen by name.
        /// </summary>
        protected bool CapNhatStt(UltraGrid grid, string nameColumnId)
        {
            var dt = (DataTable)grid.DataSource;
            var stt = 0;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    dr[nameColumnId] = ++stt;
                }
                grid.DataSource = dt;
            }

            return true;
        }

        protected UltraGridRow InsertRowGrid(UltraGrid grid)
        {
            return InsertRowGrid(grid, "");
        }

        /// <summary>
        /// Appends a row to the first band and returns it. If a row was active, that row is
        /// activated again after AddNew. A null or empty cell name skips moving to a cell and
        /// entering edit mode.
        /// </summary>
        protected UltraGridRow InsertRowGrid(UltraGrid grid, string indexNameCellActive)
        {
            UltraGridRow row;
            if (grid.ActiveRow == null)
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            else
            {
                var index = grid.ActiveRow.Index;
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[index].Activate();
            }

            if (indexNameCellActive != null)
            {
                if (!string.IsNullOrEmpty(indexNameCellActive))
                {
                    row.Cells[indexNameCellActive].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            return row;
        }

        /// <summary>
        /// Same as the string version, but it also selects the previously active row, and a column
        /// index of -1 or less skips the cell activation.
        /// </summary>
        protected UltraGridRow InsertRowGrid(UltraGrid grid, int indexNameCellActive)
        {
            UltraGridRow row;
            if (grid.ActiveRow == null)
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            else
            {
                var index = grid.ActiveRow.Index;
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[index].Activate();
                grid.Rows[index].Selected = true;
            }

            if (indexNameCellActive > -1)
            {
                row.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }

            return row;
        }
        public virtual bool NapDuLIeu(DataTable data, bool addNew)
        {
            return true;
        }

        public virtual bool NapDuLIeu(DataSet data, bool addNew)
        {
            return true;
        }

        /// <summary>
        /// Excel imports go through the overridable NapDuLIeu overloads.
        /// </summary>
        public bool Nap_dulieu_TuExcel(DataSet data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }
        public bool Nap_dulieu_TuExcel(DataTable data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }

        /// <summary>
        /// Merges imported rows into the grid's table. A single row with an empty column 2 is
        /// treated as a blank placeholder and removed first. With addNew, every existing row with a
        /// non-empty id is queued in IdDelete, and the import goes into a fresh GetTable table, so
        /// the import replaces the current rows. Otherwise it is appended to the current table.
        /// </summary>
        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, string nameColumnId)
        {
            if (data == null)
            {
                return;
            }

            if (grid.Rows.Count == 1)
            {
                if (string.IsNullOrEmpty(grid.Rows[0].Cells[2].Value.ToString()))
                {
                    grid.Rows[0].Delete();
                }
            }

            DataTable dt;
            if (addNew)
            {
                dt = GetTable();
                if (grid.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Rows)
                    {
                        var id = row.Cells[nameColumnId].Value.ToString();
                        if (string.IsNullOrEmpty(id) || id.Equals(""))
                        {
                            continue;
                        }
                        // Any non-empty id is queued here, including 0, and int.Parse throws on
                        // text that is not a number.
                        IdDelete.Add(int.Parse(id));
                    }
                }
            }
            else
            {
                dt = (DataTable)grid.DataSource;
            }

            // DataTable.Merge needs the imported columns to match the target schema.
            dt.Merge(data);
            grid.DataSource = dt;
            Stt();
        }

        /// <summary>
        /// Like the name-based overload, but the placeholder test runs on the table: a single row
        /// with every column from index 2 onward empty is dropped by switching to a fresh GetTable
        /// table. The first two columns are not checked, which matches the id and sequence cells of
        /// the placeholder row that DeleteRowGrid creates.
        /// </summary>
        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, int indexColumnId)
        {
            DataTable dt;
            if (addNew)
            {
                dt = GetTable();
                if (grid.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Rows)
                    {
                        var id = row.Cells[indexColumnId].Value.ToString();
                        if (id == "" || string.IsNullOrEmpty(id))
                        {
                            continue;
                        }
                        IdDelete.Add(int.Parse(id));
                    }
                }
            }
            else
            {
                dt = (DataTable)grid.DataSource;
                if (dt.Rows.Count == 1)
                {
                    var hasValue = false;
                    for (var i = 2; i < dt.Columns.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[0][i].ToString()))
                        {
                            hasValue = true;
                            break;
                        }
                    }

                    if (!hasValue)
                    {
                        dt = GetTable();
                    }
                }
            }

            dt.Merge(data);
            grid.DataSource = dt;
            Stt();
        }

        /// <summary>
        /// Puts the given column of the last row into edit mode. The grid must have at least one
        /// row.
        /// </summary>
        protected void PerformAction(UltraGrid Grid, int index)
        {
            Grid.Rows[Grid.Rows.Count - 1].Cells[index].Activate();
            Grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Makes the arrow keys leave the edit, move, and start editing again, so keyboard moves
        /// stay in edit mode. Left and Right follow tab order between cells and do not move the
        /// caret inside the text. Marking the event handled keeps the grid's default arrow handling
        /// from running as well.
        /// </summary>
        protected void Grid_KeyDown(UltraGrid grid, KeyEventArgs e)
        {
            var key = e.KeyCode;
            switch (key)
            {
                case Keys.Up:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.AboveCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Down:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.BelowCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Left:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Right:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.NextCellByTab, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
            }
        }
        #endregion

        #region Format code

        /// <summary>
        /// True only for one or more digits. An empty string fails, and .NET's \d also accepts
        /// non-ASCII Unicode digits.
        /// </summary>
        protected bool CheckNumber(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, @"^\d+$");
        }

        /// <summary>
        /// Pads the day and month to two digits but not the year: day 5 and month 3 give "05/03/"
        /// followed by the year.
        /// </summary>
        protected string GetFormatDD_MM_YYYY(DateTime dt)
        {
            return string.Format("{0}/{1}/{2}", dt.Day.ToString("00"), dt.Month.ToString("00"), dt.Year);
        }

        /// <summary>
        /// Adds the 24-hour hour and the minute, both padded, after a space.
        /// </summary>
        protected string GetFormatDD_MM_YYYY_HH_MM(DateTime dt)
        {
            return string.Format("{0}/{1}/{2} {3}:{4}", dt.Day.ToString("00"), dt.Month.ToString("00"), dt.Year, dt.Hour.ToString("00"), dt.Minute.ToString("00"));
        }
        #endregion

        /// <summary>
        /// Disposes the components container created in InitializeComponent before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "";
        }
    }
}
