/*
 * Base WinForms form for data-entry screens built on Infragistics grids and combos. Subclasses
 * override the empty virtual hooks (LoadDetail, Save, Delete, ValidateData, Stt, InsertRow,
 * DeleteRow, GetTable, NapDuLIeu). The public entry points (Ghi, Xoa, XoaDong, KeyInsert and the
 * Keys_ wrappers) call those hooks in a fixed order: validate, save or delete, then reload. The
 * protected helpers bind combos, insert and delete grid rows, renumber rows, merge imported tables
 * and handle arrow-key navigation. Deleting or replacing grid rows queues their positive ids in
 * IdDelete, and each LoadData resets that list.
 */
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public class FControl : Form
    {
        /// <summary>
        /// Set by Ghi: false when validation rejects the data, true once validation passes and just
        /// before Save runs.
        /// </summary>
        public bool ValidData { get; private set; }
        public string IdRef { get; set; }

        /// <summary>
        /// Created in the constructor after InitializeComponent, so the form's controls already
        /// exist when it is built; LoadForm clears its highlights.
        /// </summary>
        protected readonly ValidateHighlight ValidateHighlight;
        /// <summary>
        /// Ids of database rows removed from a grid by DeleteRowGrid or replaced by NapDuLieu with
        /// addNew. This class only fills it; LoadData replaces it with an empty list.
        /// </summary>
        protected List<int> IdDelete;

        private IContainer components = null;
        public UltraPanel FrmControlMau_Fill_Panel;

        /// <summary>
        /// IdDelete must exist before any hook runs, and ValidateHighlight is built last, against
        /// the fully initialized form.
        /// </summary>
        public FControl()
        {
            IdDelete = new List<int>();
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight(this, null);
        }

        #region Method nap du lieu

        /// <summary>
        /// Empty template table for the grid. DeleteRowGrid(grid, name, name) rebinds to it when
        /// the grid empties, and NapDuLieu uses it for addNew or a placeholder-only grid. The base
        /// returns null, so a subclass using those helpers must override it, or Merge will fail on
        /// null.
        /// </summary>
        public virtual DataTable GetTable()
        {
            return null;
        }

        /// <summary>
        /// Dropping IdDelete here discards deletions queued before the reload. Rows are renumbered
        /// through Stt only after LoadDetail has filled them.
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

        /// <summary>
        /// Not called anywhere in this class; a subclass decides when to use it.
        /// </summary>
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
        /// Inverted meaning: true signals invalid data and makes Ghi stop before Save. The base
        /// returns false, so Ghi always proceeds.
        /// </summary>
        protected virtual bool ValidateData()
        {
            return false;
        }

        /// <summary>
        /// Called by Ghi and Xoa through Invoke after every save or delete, so the form is reloaded
        /// whatever Save or Delete returned.
        /// </summary>
        public virtual void LoadForm()
        {
            //Luôn xóa highlight mỗi lần load form
            //=> các form kế thừa FControl nếu override LoadForm thì bắt buộc phải gọi lại lệnh này ở form cha. 
            if(ValidateHighlight != null)
            {
                ValidateHighlight.ClearAllHighlight();
            }
            LoadData();
        }

        /// <summary>
        /// Validation and reload are marshalled to the form's UI thread with Invoke, while Save
        /// runs on the calling thread. Example: ValidateData returns true, so ValidData becomes
        /// false, Ghi returns false and nothing is saved or reloaded.
        /// </summary>
        public virtual bool Ghi()
        {
            bool check = true;
            Invoke(new Action(() => check = ValidateData()));
            if (check)
            {
                ValidData = false;
                return false;
            }
            ValidData = true;
            bool ketQua = Save();
            Invoke(new Action(() => LoadForm()));
            return ketQua;
        }

        /// <summary>
        /// Keyboard entry point that just forwards to Ghi, so overriding Ghi changes both paths.
        /// </summary>
        public virtual bool Keys_Ghi()
        {
            return Ghi();
        }

        /// <summary>
        /// No validation step here: Delete runs directly, then LoadForm runs on the UI thread even
        /// when Delete returns false.
        /// </summary>
        public virtual bool Xoa()
        {
            bool ketQua = Delete();
            Invoke(new Action(() => LoadForm()));
            return ketQua;
        }

        public virtual bool Keys_Xoa()
        {
            return Xoa();
        }

        /// <summary>
        /// Clearing goes down the same path as Xoa, so it also calls Delete and reloads the form.
        /// </summary>
        public virtual bool Keys_Clear()
        {
            return Xoa();
        }
        #endregion

        #region Method ultra combo, ultra grid

        /// <summary>
        /// Setting the form's BindingContext lets the new, unparented combo build its rows from
        /// dataSource immediately. All columns are then hidden except columnDisplay, which is shown
        /// 150 wide with no headers. columnDisplay must name an existing column or the column
        /// indexer throws.
        /// </summary>
        protected UltraCombo CreateUltraCombo(object dataSource, string columnValue, string columnDisplay)
        {
            var comboC04 = new UltraCombo
            {
                BindingContext = BindingContext,
                DataSource = dataSource,
                DisplayMember = columnDisplay,
                ValueMember = columnValue
            };
            foreach (var column in comboC04.Rows.Band.Columns)
            {
                column.Hidden = true;
            }
            comboC04.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            comboC04.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            comboC04.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            comboC04.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            comboC04.Rows.Band.Columns[columnDisplay].Hidden = false;
            comboC04.Rows.Band.Columns[columnDisplay].Width = 150;
            comboC04.Rows.Band.ColHeadersVisible = false;
            return comboC04;
        }

        /// <summary>
        /// Same column layout for an existing UltraCombo, but with no fixed width. Any exception is
        /// shown through ShowException_MessageBox instead of reaching the caller.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;

                uc.DisplayMember = display;
                uc.ValueMember = value;

                foreach (var column in uc.Rows.Band.Columns)
                {
                    column.Hidden = true;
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
                ex.ShowException_MessageBox();
            }
        }

        /// <summary>
        /// Only binds data source and members; no column layout applies to an UltraComboEditor
        /// here.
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
                ex.ShowException_MessageBox();
            }
        }

        #endregion

        #region Event Form

        /// <summary>
        /// Replaces whatever the panel held with obj docked to fill it. Focus is found again by
        /// obj.Name, which must identify obj among the panel's children.
        /// </summary>
        public void showControl(System.Windows.Forms.Panel panel, Control obj)
        {
            panel.Controls.Clear();
            obj.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add(obj);
            panel.Controls[obj.Name].Focus();
        }

        /// <summary>
        /// UltraPanel variant: children go into ClientArea rather than the panel's own Controls.
        /// </summary>
        public void showControl(UltraPanel panel, Control obj)
        {
            panel.ClientArea.Controls.Clear();
            obj.Dock = DockStyle.Fill;
            panel.ClientArea.Controls.Add(obj);
            panel.ClientArea.Controls[obj.Name].Focus();
        }

        #endregion

        #region Control insert row, delete row

        /// <summary>
        /// Renumbering hook, run after LoadData, XoaDong, KeyInsert and both NapDuLieu helpers;
        /// subclasses usually call CapNhatStt here.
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
        /// Only an empty grid is guarded; indexRow and indexColumn must still be in range.
        /// </summary>
        protected void ActivateCell(UltraGrid grid, int indexRow, int indexColumn)
        {
            if (grid.Rows.Count > 0)
            {
                grid.Rows[indexRow].Cells[indexColumn].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// No guard at all: an empty grid or a bad index throws.
        /// </summary>
        protected void ActivateCell(UltraGrid grid, int indexRow, string nameColumn)
        {
            grid.Rows[indexRow].Cells[nameColumn].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Stt runs even when DeleteRow returns false, so numbering is refreshed either way.
        /// </summary>
        public virtual bool XoaDong()
        {
            bool ketQua = DeleteRow();
            Stt();
            return ketQua;
        }

        /// <summary>
        /// Not virtual; override XoaDong to change F11 behaviour.
        /// </summary>
        public bool Keys_F11()
        {
            return XoaDong();
        }

        /// <summary>
        /// As with XoaDong, rows are renumbered whatever InsertRow returns.
        /// </summary>
        public virtual bool KeyInsert()
        {
            bool ketQua = InsertRow();
            Stt();
            return ketQua;
        }

        public bool Keys_Insert()
        {
            return KeyInsert();
        }

        public virtual void FocusElement()
        {
            
        }


        /// <summary>
        /// DeleteRowGrid (grid, 0) - Xoa tat ca cac dong duoc chon, ta focus ve dong ngay truoc do
        /// </summary>
        /// <param name="grid"></param>
        protected void DeleteRowGrid(UltraGrid grid)
        {
            DeleteRowGrid(grid, 0);
        }

        /// <summary>
        /// DeleteRowGrid (grid, indexColumnId) - Xoa tat ca cac dong duoc chon, ta focus ve dong ngay truoc do
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexColumnId"></param>
        protected void DeleteRowGrid(UltraGrid grid, int indexColumnId)
        {
            // Stays 0 on the multi-selection path, so focus then goes to the first row.
            int indexActive = 0;
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (var row in grid.Selected.Rows)
                {
                    // A null cell counts as 0 and an empty string as 0; any other text goes to
                    // int.Parse, which throws on non-numeric values. Only ids above 0 are queued,
                    // so unsaved rows with id 0 leave no trace.
                    var id = ((row.Cells[indexColumnId].Value ?? 0).ToString());
                    int idValue = id == String.Empty ? 0 : int.Parse(id);
                    if (idValue > 0)
                    {
                        IdDelete.Add(idValue);
                    }
                }
                // The false argument deletes without the grid's confirmation prompt.
                grid.DeleteSelectedRows(false);
            }
            else if (grid.ActiveRow == null)
            {
                // Nothing is deleted in this case, but the method still goes on to the focus steps
                // below.
                ZMessageNotify.OkWarning("Thông báo", "Lưu");
            }
            else
            {
                var id = ((grid.Rows[grid.ActiveRow.Index].Cells[indexColumnId].Value ?? 0).ToString());
                int idValue = id == String.Empty ? 0 : int.Parse(id);
                indexActive = grid.ActiveRow.Index;
                if (idValue > 0)
                {
                    IdDelete.Add(idValue);
                }
                grid.Rows[grid.ActiveRow.Index].Delete(false);
            }

            // The grid is never left empty: a placeholder row gets id 0 in cell 0 and number 1 in
            // cell 1.
            if (grid.Rows.Count <= 0)
            {
                InsertRowGrid(grid);
                grid.Rows[0].Cells[0].Value = 0;
                grid.Rows[0].Cells[1].Value = 1;
            }
            // Focus moves to the row above the deleted one. Example: deleting active row 3
            // activates row 2; deleting row 0 activates row 0, now the former row 1.
            if (indexActive != 0)
            {
                grid.Rows[indexActive - 1].Activate();
            }
            else
            {
                grid.Rows[indexActive].Activate();
            }
            // Assumes column 2 is the first editable column and that an active row exists at this
            // point.
            grid.ActiveRow.Cells[2].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// DeleteRowGrid (grid, name, nameCell) - Xoa cac dong duoc chon hoac dong dang chon
        /// Sau do focus ve cot nameCellActive
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nameColumnId"></param>
        /// <param name="nameCellActive"></param>
        protected void DeleteRowGrid(UltraGrid grid, string nameColumnId, string nameCellActive)
        {
            // Name-based variant. The grid is not refilled with a placeholder row; when it
            // empties, it is rebound to GetTable instead.
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (var row in grid.Selected.Rows)
                {
                    var id = ((row.Cells[nameColumnId].Value ?? 0).ToString());
                    int idValue = id == String.Empty ? 0 : int.Parse(id);
                    if (idValue > 0)
                    {
                        IdDelete.Add(idValue);
                    }
                }
                grid.DeleteSelectedRows();
            }
            else if (grid.ActiveCell == null)
            {
                ZMessageNotify.OkWarning("Thông báo", "Lưu");
            }
            else
            {
                // After the delete, the next row shifts into indexActive. Example: with 5 rows,
                // deleting index 4 leaves 4 rows, 4 > 4 fails, and no cell is activated.
                int indexActive = grid.ActiveCell.Row.Index;
                var id = ((grid.Rows[indexActive].Cells[nameColumnId].Value ?? 0).ToString());
                int idValue = id == String.Empty ? 0 : int.Parse(id);
                if (idValue > 0)
                {
                    IdDelete.Add(idValue);
                }
                grid.Rows[indexActive].Delete();
                if (grid.Rows.Count == 1)
                {
                    grid.Rows[0].Cells[nameCellActive].Activate();
                }
                else if (grid.Rows.Count > indexActive)
                {
                    grid.Rows[indexActive].Cells[nameCellActive].Activate();
                }
                if (!string.IsNullOrEmpty(nameCellActive))
                {
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            // Rebinding to a fresh template replaces the empty table instead of inserting a
            // placeholder row.
            if (grid.Rows.Count <= 0)
            {
                grid.DataSource = GetTable();
            }
        }

        /// <summary>
        /// CapNhatStt (grid, indexColumnStt = 1)
        /// Ung voi cot STT la cot thu 2
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected bool CapNhatStt(UltraGrid grid)
        {
            // Column 1 is the number column by default.
            return CapNhatStt(grid, 1);
        }
        /// <summary>
        /// CapNhatStt (grid, indexColumnStt)
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexColumnId"></param>
        /// <returns></returns>
        protected bool CapNhatStt(UltraGrid grid, int indexColumnId)
        {
            // DataSource must be a DataTable or the cast throws. Deleted rows are skipped because
            // their values cannot be read or written. Example: rows A, B (deleted), C become A=1,
            // C=2. The table is rebound so the grid shows the new numbers, and the method always
            // returns true.
            var dt = (DataTable)grid.DataSource;
            if (dt.Rows.Count > 0)
            {
                int stt = 0;
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    row[indexColumnId] = ++stt;
                }
                grid.DataSource = dt;
            }
            return true;
        }
        /// <summary>
        /// CapNhatStt (grid, nameColumnStt)
        /// Ung voi cot co ten nameColumnStt
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nameColumnId"></param>
        /// <returns></returns>
        protected bool CapNhatStt(UltraGrid grid, string  nameColumnId)
        {
            // Same renumbering as the index overload, but the column is found by name.
            var dt = (DataTable)grid.DataSource;
            if (dt.Rows.Count > 0)
            {
                int stt = 0;
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    row[nameColumnId] = ++stt;
                }
                grid.DataSource = dt;
            }
            return true;
        }
        

        /// <summary>
        /// InsertRowGrid (grid) - Thêm 1 dòng rỗng vào grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected UltraGridRow InsertRowGrid(UltraGrid grid)
        {
            // An empty name means the new row is added without activating any cell.
            return InsertRowGrid(grid, "");
        }
        /// <summary>
        /// InsertRowGrid (grid, indexNameCellActive) - Thêm 1 dòng rỗng vào grid. Tham số là tên cột active. Đối với cột dạng chữ thì không cần phải truyền tham số vào. 
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexNameCellActive"></param>
        /// <returns></returns>
        protected UltraGridRow InsertRowGrid(UltraGrid grid, string indexNameCellActive)
        {
            // AddNew activates the new row, so the previously active row is reactivated by its
            // saved index. Naming a column then activates that cell in the new row and enters edit
            // mode.
            int index;
            UltraGridRow row;
            if (grid.ActiveRow != null)
            {
                index = grid.ActiveRow.Index;
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[index].Activate();
            }
            else
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            if (!string.IsNullOrEmpty(indexNameCellActive))
            {
                row.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return row;
        }

        /// <summary>
        /// "InsertRowGrid (grid, indexColumnActive - int)"
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexNameCellActive"></param>
        /// <returns></returns>
        protected UltraGridRow InsertRowGrid(UltraGrid grid, int indexNameCellActive)
        {
            // Besides restoring the previously active row, this variant also selects it. A
            // negative column index skips activation.
            UltraGridRow row;
            if (grid.ActiveRow != null)
            {
                int indexGridTruoc = grid.ActiveRow.Index;

                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[indexGridTruoc].Activate();
                grid.Rows[indexGridTruoc].Selected = true;
            }
            else
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            if (indexNameCellActive >= 0)
            {
                row.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return row;
        }

        /// <summary>
        /// Import hooks behind Nap_dulieu_TuExcel; the base ignores data and reports success.
        /// </summary>
        public virtual bool NapDuLIeu(DataTable data, bool addNew)
        {
            return true;
        }
        public virtual bool NapDuLIeu(DataSet data, bool addNew)
        {
            return true;
        }
        public bool Nap_dulieu_TuExcel(DataSet data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }

        public bool Nap_dulieu_TuExcel(DataTable data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }

        /// <summary>
        /// Null data is ignored. A lone row whose column 2 is empty counts as a placeholder and is
        /// removed first.
        /// </summary>
        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, string nameColumnId)
        {
            if (data == null)
            {
                return;
            }

            if (grid.Rows.Count == 1 && string.IsNullOrEmpty((grid.Rows[0].Cells[2].Value ?? string.Empty).ToString()))
            {
                grid.Rows[0].Delete();
            }

            DataTable table;
            // Replacing the grid queues every existing id except empty or "0". Negative ids are
            // queued too, unlike in DeleteRowGrid, and text that is not a number makes int.Parse
            // throw.
            if (addNew)
            {
                table = GetTable();
                foreach (UltraGridRow row in grid.Rows)
                {
                    var id = (row.Cells[nameColumnId].Value ?? string.Empty).ToString();
                    if (string.IsNullOrEmpty(id) || id == "0")
                    {
                        continue;
                    }
                    IdDelete.Add(int.Parse(id));
                }
            }
            else
            {
                table = (DataTable)grid.DataSource;
            }

            // DataTable.Merge matches rows by primary key when the table has one and appends them
            // otherwise. Stt then renumbers the result.
            table.Merge(data);
            grid.DataSource = table;
            Stt();
        }

        /// <summary>
        /// No null check on data here. The placeholder test reads the bound table rather than the
        /// grid.
        /// </summary>
        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, int indexColumnId)
        {
            DataTable table;
            if (addNew)
            {
                table = GetTable();
                foreach (UltraGridRow row in grid.Rows)
                {
                    var id = (row.Cells[indexColumnId].Value ?? string.Empty).ToString();
                    if (id == "0" || string.IsNullOrEmpty(id))
                    {
                        continue;
                    }
                    IdDelete.Add(int.Parse(id));
                }
            }
            else
            {
                table = (DataTable)grid.DataSource;
                // A single row whose columns from index 2 onward are all empty (DBNull prints as
                // empty) is treated as a placeholder and swapped for a fresh template.
                if (table.Rows.Count == 1)
                {
                    bool coDuLieu = false;
                    for (int i = 2; i < table.Columns.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(table.Rows[0][i].ToString()))
                        {
                            coDuLieu = true;
                            break;
                        }
                    }
                    if (!coDuLieu)
                    {
                        table = GetTable();
                    }
                }
            }

            table.Merge(data);
            grid.DataSource = table;
            Stt();
        }


        /// <summary>
        /// Always targets the last row, so the grid needs at least one row or the index -1 throws.
        /// </summary>
        protected void PerformAction(UltraGrid Grid, int index)
        {
            Grid.Rows[Grid.Rows.Count - 1].Cells[index].Activate();
            Grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Called from a subclass's KeyDown handler. Each arrow leaves edit mode, moves one cell
        /// and re-enters edit mode. Left and Right step in tab order. Setting Handled keeps the
        /// arrow from being processed again; other keys are left alone.
        /// </summary>
        protected void Grid_KeyDown(UltraGrid grid, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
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
            }
        }
        #endregion

        /// <summary>
        /// Standard designer dispose: components is only disposed when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single UltraPanel fills the form, and the icon is loaded from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FControl));
            this.FrmControlMau_Fill_Panel = new UltraPanel();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.Cursor = Cursors.Default;
            this.FrmControlMau_Fill_Panel.Dock = DockStyle.Fill;
            this.FrmControlMau_Fill_Panel.Location = new Point(0, 0);
            this.FrmControlMau_Fill_Panel.Name = "FrmControlMau_Fill_Panel";
            this.FrmControlMau_Fill_Panel.Size = new Size(369, 209);
            this.FrmControlMau_Fill_Panel.TabIndex = 0;
            // 
            // FControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(369, 209);
            this.Controls.Add(this.FrmControlMau_Fill_Panel);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FControl";
            this.Text = "FControl";
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
