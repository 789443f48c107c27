// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): the grid control.
// It binds to a DataSource (BindingSource, DataTable/DataView/DataSet, IList), builds bands and columns from the
// list's item properties (child lists become child bands), keeps rows over the list's items, and shows band 0 in a
// DataGridView in virtual mode, raising the grid's events when the data binds and when the user acts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public abstract class UltraGridBase : UltraControlBase
    {
        private object dataSource;
        private string dataMember = string.Empty;
        private IBindingList hookedList;
        private RowsCollection rows;
        private string structure;
        private bool initializing, bindPending, layoutDirty, layoutPosted;
        private UltraGridRow activeRow;
        private UltraGridCell activeCell;
        private readonly HashSet<UltraGridRow> initializingRows = new HashSet<UltraGridRow>();
        private readonly List<UltraGridColumn> viewColumns = new List<UltraGridColumn>();
        private UltraGridCell editingCell;
        internal readonly GridView View;

        protected UltraGridBase()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new Selected(this);
            KeyActionMappings = new GridKeyActionMappings();
            ActiveColScrollRegion = new ColScrollRegion(this);
            ActiveRowScrollRegion = new RowScrollRegion(this);
            View = new GridView(this);
            HookView();
            var band = new UltraGridBand(DisplayLayout, "Band 0", null, null);
            DisplayLayout.Bands.Add(band);
            rows = new RowsCollection(band, null, null);
        }

        public UltraGridLayout DisplayLayout { get; }
        public Selected Selected { get; }
        public GridKeyActionMappings KeyActionMappings { get; }
        public ColScrollRegion ActiveColScrollRegion { get; }
        public RowScrollRegion ActiveRowScrollRegion { get; }
        public UpdateMode UpdateMode { get; set; } = UpdateMode.OnRowChangeOrLostFocus;
        public IUIElementCreationFilter CreationFilter { get; set; }
        public RowsCollection Rows => rows;

        /// <summary>Stops the view from redrawing until EndUpdate.</summary>
        public void BeginUpdate() { View.SuspendLayout(); updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) { View.ResumeLayout(); RowsChanged(); } }
        private int updating;
        internal int RowHeight => View.RowTemplate.Height;

        #region binding
        [DefaultValue(null)]
        public object DataSource
        {
            get => dataSource;
            set => SetDataBinding(value, dataMember);
        }

        [DefaultValue("")]
        public string DataMember
        {
            get => dataMember;
            set => SetDataBinding(dataSource, value);
        }

        public void SetDataBinding(object dataSource, string dataMember) => SetDataBinding(dataSource, dataMember, false);

        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? string.Empty;
            structure = null;
            if (initializing) bindPending = true;
            else Bind();
        }

        /// <summary>Binds again to the data source: the rows follow the list; a new structure builds new bands.</summary>
        public void DataBind()
        {
            if (initializing) bindPending = true;
            else Bind();
        }

        public override void BeginInit()
        {
            base.BeginInit();
            initializing = true;
        }

        public override void EndInit()
        {
            base.EndInit();
            initializing = false;
            if (bindPending) { bindPending = false; Bind(); }
            ApplyLayout();
        }

        internal static IList ResolveList(object source, string member = "")
        {
            if (source == null) return null;
            object list;
            try { list = ListBindingHelper.GetList(source, member ?? string.Empty); }
            catch (ArgumentException) { return null; }
            if (list is IList l) return l;
            if (list is IEnumerable e && !(list is string)) return e.Cast<object>().ToList();
            return null;
        }

        private static bool IsChildList(PropertyDescriptor p) =>
            p.PropertyType != typeof(string) && p.PropertyType != typeof(byte[]) &&
            (typeof(IList).IsAssignableFrom(p.PropertyType) || typeof(IListSource).IsAssignableFrom(p.PropertyType) ||
             (p.PropertyType.IsGenericType && typeof(IEnumerable).IsAssignableFrom(p.PropertyType) && p.PropertyType.GetGenericArguments().Length == 1));

        private PropertyDescriptorCollection ItemProperties(IList list)
        {
            if (list != null) return ListBindingHelper.GetListItemProperties(list);
            return dataSource == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(dataSource, dataMember, null);
        }

        private string RootBandKey(IList list)
        {
            if (!string.IsNullOrEmpty(dataMember)) return dataMember;
            if (list is DataView view) return view.Table?.TableName ?? "Band 0";
            if (list is BindingSource bs) return bs.List?.GetType().Name ?? "Band 0";
            return list?.GetType().Name ?? "Band 0";
        }

        private void Bind()
        {
            if (IsDisposed) return;
            var list = ResolveList(dataSource, dataMember);
            Hook(list as IBindingList);
            var props = ItemProperties(list);
            string shape = RootBandKey(list) + ":" + string.Join(",", props.Cast<PropertyDescriptor>().Select(p => p.Name + "/" + p.PropertyType.Name));
            if (shape != structure || rows.Band.Layout == null)
            {
                structure = shape;
                BuildBands(props, list);
                rows = new RowsCollection(DisplayLayout.Bands[0], null, list);
                activeRow = null;
                activeCell = null;
                OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
                foreach (var r in rows) FireInitializeRow(r, false);
            }
            else rows.Sync(true, list);
            layoutDirty = true;
            RowsChanged();
        }

        private void BuildBands(PropertyDescriptorCollection props, IList list)
        {
            var old = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
            DisplayLayout.Bands.Clear();
            var root = new UltraGridBand(DisplayLayout, RootBandKey(list), null, null);
            DisplayLayout.Bands.Add(root);
            // unbound columns the code added stay with the grid
            if (old != null)
                foreach (UltraGridColumn c in old.Columns.Cast<UltraGridColumn>().Where(c => !c.IsBound).ToList()) root.Columns.AddBound(c);
            AddColumns(root, props, 0);
        }

        private void AddColumns(UltraGridBand band, PropertyDescriptorCollection props, int depth)
        {
            foreach (PropertyDescriptor p in props)
            {
                if (IsChildList(p))
                {
                    if (depth > 4) continue;
                    var child = new UltraGridBand(DisplayLayout, p.Name, band, p);
                    DisplayLayout.Bands.Add(child);
                    band.ChildBandList.Add(child);
                    var itemType = ItemType(p.PropertyType);
                    if (itemType != null && itemType != typeof(object) && !itemType.IsPrimitive && itemType != typeof(string))
                        AddColumns(child, TypeDescriptor.GetProperties(itemType), depth + 1);
                    continue;
                }
                band.Columns.AddBound(new UltraGridColumn(p));
            }
        }

        /// <summary>The item type of a list type (T of IList&lt;T&gt; / IEnumerable&lt;T&gt;, or an array's element), null when unknown.</summary>
        private static Type ItemType(Type listType)
        {
            if (listType.IsArray) return listType.GetElementType();
            var generic = listType.GetInterfaces().Concat(new[] { listType })
                .FirstOrDefault(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(IEnumerable<>)));
            return generic?.GetGenericArguments()[0];
        }

        /// <summary>A child band whose item type was not known from its property gets its columns from the first list seen.</summary>
        internal void EnsureBandColumns(UltraGridBand band, IList list)
        {
            if (band.Columns.Count > 0 || band.ChildBandList.Count > 0 || list == null) return;
            AddColumns(band, ListBindingHelper.GetListItemProperties(list), 1);
        }

        private void Hook(IBindingList list)
        {
            if (hookedList == list) return;
            if (hookedList != null) hookedList.ListChanged -= OnListChanged;
            hookedList = list;
            if (hookedList != null) hookedList.ListChanged += OnListChanged;
        }

        private bool inListChanged;

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (inListChanged || initializing) return;
            inListChanged = true;
            try
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemChanged:
                        if (e.NewIndex >= 0 && e.NewIndex < hookedList.Count)
                        {
                            var item = hookedList[e.NewIndex];
                            var row = rows.FirstOrDefault(r => ReferenceEquals(r.ListObject, item));
                            if (row != null) { FireInitializeRow(row, true); InvalidateRow(row); }
                        }
                        break;
                    case ListChangedType.Reset:
                    case ListChangedType.PropertyDescriptorAdded:
                    case ListChangedType.PropertyDescriptorDeleted:
                    case ListChangedType.PropertyDescriptorChanged:
                        Bind();
                        break;
                    default:
                        rows.Sync(true);
                        RowsChanged();
                        break;
                }
            }
            finally { inListChanged = false; }
        }

        internal void FireInitializeRow(UltraGridRow row, bool reInitialize)
        {
            if (!initializingRows.Add(row)) return;
            try { OnInitializeRow(new InitializeRowEventArgs(row, reInitialize)); }
            finally { initializingRows.Remove(row); }
        }
        #endregion

        #region values
        internal bool IsEditing(UltraGridCell cell) => editingCell == cell && View.IsCurrentCellInEditMode;
        internal bool EditingDroppedDown => false;
        internal void SetDroppedDown(UltraGridCell cell, bool value) { }

        internal object EditingValue()
        {
            var column = editingCell.Column;
            object text = View.EditingControl is IDataGridViewEditingControl ec ? ec.EditingControlFormattedValue : View.CurrentCell?.EditedFormattedValue;
            if (text is string s && column.ValueList != null)
            {
                int index = -1;
                var v = column.ValueList.GetValue(s, ref index);
                return index >= 0 ? v : s;
            }
            try { return UltraGridRow.ConvertTo(text, column.DataType, false); }
            catch (Exception) { return text; }
        }

        /// <summary>Display text: the value list's text for the value, else the value formatted with the column's Format.</summary>
        internal string FormatCell(UltraGridCell cell, object value)
        {
            if (value == null) return string.Empty;
            var list = cell.ValueListResolved;
            if (list != null)
            {
                int index = -1;
                var text = list.GetText(value, ref index);
                if (index >= 0) return text;
            }
            if (!string.IsNullOrEmpty(cell.Column.Format) && value is IFormattable f) return f.ToString(cell.Column.Format, cell.Column.FormatInfo);
            var mask = cell.Column.MaskInput;
            if (!string.IsNullOrEmpty(mask))
            {
                var culture = cell.Column.FormatInfo as System.Globalization.CultureInfo ?? System.Globalization.CultureInfo.CurrentCulture;
                if (UltraWinMaskedEdit.MaskUtil.IsNumeric(mask)) return UltraWinMaskedEdit.MaskUtil.FormatNumber(value, mask, culture);
                if (UltraWinMaskedEdit.MaskUtil.IsDate(mask) && value is DateTime d) return d.ToString(UltraWinMaskedEdit.MaskUtil.DateFormat(mask), culture);
            }
            return Convert.ToString(value, cell.Column.FormatInfo ?? System.Globalization.CultureInfo.CurrentCulture);
        }

        internal void SetCellValue(UltraGridCell cell, object value, bool fromUser)
        {
            var row = cell.Row;
            try { row.SetValue(cell.Column, value); }
            catch (Exception ex) when (fromUser)
            {
                RaiseDataError(cell, ex, value);
                return;
            }
            if (UpdateMode == UpdateMode.OnCellChange || UpdateMode == UpdateMode.OnCellChangeOrLostFocus) row.Update();
            OnAfterCellUpdate(new CellEventArgs(cell));
            FireInitializeRow(row, true);
            InvalidateRow(row);
        }

        private void RaiseDataError(UltraGridCell cell, Exception ex, object value)
        {
            var args = new CellDataErrorEventArgs(false);
            OnCellDataError(args);
            if (!args.RaiseErrorEvent) return;
            var message = ex.InnerException?.Message ?? ex.Message;
            var error = new ErrorEventArgs(new DataErrorInfo(ex, value, cell.Row, cell, DataErrorSource.CellUpdate, message));
            OnError(error);
            if (!error.Cancel) MessageBox.Show(error.ErrorText, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Commits the cell being edited and the rows' pending edits to the data source.</summary>
        public void UpdateData()
        {
            if (View.IsCurrentCellInEditMode) View.EndEdit();
            foreach (var r in rows.Where(r => r.DataChanged).ToList()) UpdateRow(r);
        }

        private void UpdateRow(UltraGridRow row)
        {
            if (!row.DataChanged) return;
            row.Update();
            OnAfterRowUpdate(new RowEventArgs(row));
        }
        #endregion

        #region rows, selection, activation
        public UltraGridRow ActiveRow
        {
            get => activeRow;
            set
            {
                if (value == activeRow) return;
                if (value != null && value.Band.Index == 0 && value.Index >= 0 && value.Index < View.RowCount)
                {
                    ApplyLayoutNow();
                    int col = View.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                    if (col >= 0) { View.CurrentCell = View[col, value.Index]; return; }
                }
                ChangeActive(value, null);
            }
        }

        public UltraGridCell ActiveCell
        {
            get => activeCell;
            set
            {
                if (value == activeCell) return;
                if (value == null) { ChangeActive(activeRow, null); return; }
                ApplyLayoutNow();
                int col = viewColumns.IndexOf(value.Column);
                if (value.Band.Index == 0 && col >= 0 && value.Row.Index >= 0 && value.Row.Index < View.RowCount)
                {
                    View.CurrentCell = View[col, value.Row.Index];
                    return;
                }
                ChangeActive(value.Row, value);
            }
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in View.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        private void ChangeActive(UltraGridRow row, UltraGridCell cell)
        {
            var oldRow = activeRow;
            var oldCell = activeCell;
            if (oldCell != null && oldCell != cell)
            {
                var args = new CancelEventArgs();
                OnBeforeCellDeactivate(args);
            }
            if (oldRow != null && oldRow != row)
            {
                if (UpdateMode == UpdateMode.OnRowChange || UpdateMode == UpdateMode.OnRowChangeOrLostFocus || UpdateMode == UpdateMode.OnCellChangeOrLostFocus)
                    UpdateRow(oldRow);
            }
            activeRow = row;
            activeCell = cell;
            if (row != oldRow && row != null) OnAfterRowActivate(EventArgs.Empty);
            if (cell != oldCell && cell != null) OnAfterCellActivate(EventArgs.Empty);
        }

        internal List<UltraGridRow> SelectedRowList()
        {
            var list = new List<UltraGridRow>();
            foreach (DataGridViewRow r in View.SelectedRows)
                if (r.Index >= 0 && r.Index < rows.Count) list.Add(rows[r.Index]);
            list.Sort((a, b) => a.Index.CompareTo(b.Index));
            return list;
        }

        internal void SelectRow(UltraGridRow row, bool selected)
        {
            if (row.Band.Index != 0 || row.Index < 0 || row.Index >= View.RowCount) return;
            View.Rows[row.Index].Selected = selected;
        }

        internal void ClearSelectedRows()
        {
            foreach (DataGridViewRow r in View.SelectedRows.Cast<DataGridViewRow>().ToList()) r.Selected = false;
        }

        /// <summary>Deletes the selected rows (or none): BeforeRowsDeleted may cancel or drop the prompt, then AfterRowsDeleted.</summary>
        public bool DeleteSelectedRows() => DeleteSelectedRows(true);

        public bool DeleteSelectedRows(bool displayPrompt) => DeleteRows(Selected.Rows.ToArray(), displayPrompt);

        internal bool DeleteRows(UltraGridRow[] toDelete, bool displayPrompt)
        {
            if (toDelete.Length == 0) return false;
            if (View.IsCurrentCellInEditMode) View.CancelEdit();
            var args = new BeforeRowsDeletedEventArgs(toDelete, displayPrompt);
            OnBeforeRowsDeleted(args);
            if (args.Cancel) return false;
            if (args.DisplayPromptMsg &&
                MessageBox.Show("You have selected " + toDelete.Length + " row(s) for deletion.\nChoose Yes to delete the rows or No to exit.",
                    "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            bool wasListChanged = inListChanged;
            inListChanged = true;
            try
            {
                foreach (var r in toDelete)
                {
                    if (r == activeRow) { activeRow = null; activeCell = null; }
                    r.ParentCollection.RemoveItem(r);
                }
            }
            finally { inListChanged = wasListChanged; }
            RowsChanged();
            OnAfterRowsDeleted(EventArgs.Empty);
            return true;
        }

        /// <summary>The grid's keyboard actions, done on the DataGridView showing band 0.</summary>
        public bool PerformAction(UltraGridAction action) => PerformAction(action, false, false);

        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            var args = new BeforeUltraGridPerformActionEventArgs(action);
            OnBeforePerformAction(args);
            if (args.Cancel) return false;
            ApplyLayoutNow();
            var current = View.CurrentCell;
            int row = current?.RowIndex ?? -1, col = current?.ColumnIndex ?? FirstVisibleColumn();
            switch (action)
            {
                case UltraGridAction.EnterEditMode: return current != null && View.BeginEdit(true);
                case UltraGridAction.ExitEditMode: return View.EndEdit();
                case UltraGridAction.UndoCell: return View.CancelEdit();
                case UltraGridAction.CommitRow: UpdateData(); return true;
                case UltraGridAction.DeleteRows: return DeleteSelectedRows();
                case UltraGridAction.BelowCell: case UltraGridAction.NextRow: return MoveTo(row + 1, col);
                case UltraGridAction.AboveCell: case UltraGridAction.PrevRow: return MoveTo(row - 1, col);
                case UltraGridAction.NextCell: case UltraGridAction.NextCellByTab: return MoveBy(row, col, +1);
                case UltraGridAction.PrevCell: case UltraGridAction.PrevCellByTab: return MoveBy(row, col, -1);
                case UltraGridAction.FirstCellInRow: return MoveTo(row, FirstVisibleColumn());
                case UltraGridAction.LastCellInRow: return MoveTo(row, View.Columns.Cast<DataGridViewColumn>().LastOrDefault(c => c.Visible)?.Index ?? -1);
                case UltraGridAction.FirstRowInGrid: case UltraGridAction.FirstRowInBand: return MoveTo(0, col);
                case UltraGridAction.LastRowInGrid: case UltraGridAction.LastRowInBand: return MoveTo(rows.Count - 1, col);
                case UltraGridAction.Copy:
                    var content = View.GetClipboardContent();
                    if (content != null) Clipboard.SetDataObject(content);
                    return content != null;
                case UltraGridAction.ActivateCell:
                case UltraGridAction.ToggleDropdown:
                default: return current != null;
            }
        }

        private bool MoveTo(int row, int col)
        {
            if (row < 0 || row >= View.RowCount || col < 0 || col >= View.ColumnCount) return false;
            View.CurrentCell = View[col, row];
            return true;
        }

        private bool MoveBy(int row, int col, int step)
        {
            if (row < 0) return false;
            var order = View.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Index).ToList();
            int i = order.IndexOf(col) + step;
            if (i >= order.Count) { i = 0; row++; }
            if (i < 0) { i = order.Count - 1; row--; }
            return order.Count > 0 && MoveTo(row, order[i]);
        }

        internal UltraGridRow FirstDisplayedRow
        {
            get => View.FirstDisplayedScrollingRowIndex >= 0 && View.FirstDisplayedScrollingRowIndex < rows.Count ? rows[View.FirstDisplayedScrollingRowIndex] : null;
            set { if (value != null && value.Band.Index == 0 && value.Index >= 0 && value.Index < View.RowCount) View.FirstDisplayedScrollingRowIndex = value.Index; }
        }

        internal void ScrollIntoView(UltraGridRow row)
        {
            if (row == null || row.Band.Index != 0 || row.Index < 0 || row.Index >= View.RowCount) return;
            int shown = View.DisplayedRowCount(false);
            if (row.Index < View.FirstDisplayedScrollingRowIndex || row.Index >= View.FirstDisplayedScrollingRowIndex + shown)
                View.FirstDisplayedScrollingRowIndex = row.Index;
        }
        #endregion

        #region view
        private bool rowsPosted;

        /// <summary>Sets the view's row count to the rows (plus the add row) once the DataGridView is out of its own events.</summary>
        internal void RowsChanged()
        {
            if (View.InEvent)
            {
                if (!rowsPosted && View.IsHandleCreated) { rowsPosted = true; View.BeginInvoke(new Action(() => { rowsPosted = false; RowsChanged(); })); }
                return;
            }
            if (layoutDirty) ApplyLayoutNow();
            bool add = AllowsAddRow();
            int count = rows.Count + (add ? 1 : 0);
            if (View.AllowUserToAddRows != add) View.AllowUserToAddRows = add;
            if (View.RowCount != count)
            {
                try { View.RowCount = count; }
                catch (InvalidOperationException) { }
            }
            View.Invalidate();
        }

        private bool AllowsAddRow()
        {
            var allow = rows.Band.Resolve(o => o.AllowAddNew, AllowAddNew.Default);
            if (allow == AllowAddNew.Default || allow == AllowAddNew.No || allow == AllowAddNew.Yes) return false;
            if (rows.Band.Resolve(o => o.AllowUpdate, DefaultableBoolean.Default) == DefaultableBoolean.False) return false;
            return rows.List is IBindingList bl ? bl.AllowNew : rows.List != null && !rows.List.IsFixedSize && !rows.List.IsReadOnly;
        }

        internal void InvalidateRow(UltraGridRow row)
        {
            if (row.Band.Index == 0 && row.Index >= 0 && row.Index < View.RowCount) View.InvalidateRow(row.Index);
        }

        /// <summary>Marks the columns for rebuilding; they are rebuilt once, after the code setting the layout has run.</summary>
        internal void ApplyLayout()
        {
            layoutDirty = true;
            if (initializing || layoutPosted || !View.IsHandleCreated) return;
            layoutPosted = true;
            View.BeginInvoke(new Action(() => { layoutPosted = false; ApplyLayoutNow(); }));
        }

        internal void ApplyLayoutNow()
        {
            if (!layoutDirty || View.InEvent) return;
            layoutDirty = false;
            var band = rows.Band;
            var columns = band.Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden)
                .OrderByDescending(c => DisplayLayout.UseFixedHeaders && c.Header.Fixed).ThenBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToList();
            bool same = columns.SequenceEqual(viewColumns);
            var current = View.CurrentCell;
            int curRow = current?.RowIndex ?? -1;
            var curColumn = current != null && current.ColumnIndex < viewColumns.Count ? viewColumns[current.ColumnIndex] : null;
            if (!same)
            {
                if (View.IsCurrentCellInEditMode) View.EndEdit();
                View.CurrentCell = null;
                View.Columns.Clear();
                viewColumns.Clear();
                foreach (var c in columns)
                {
                    View.Columns.Add(CreateViewColumn(c));
                    viewColumns.Add(c);
                }
            }
            bool readOnlyGrid = band.Resolve(o => o.AllowUpdate, DefaultableBoolean.Default) == DefaultableBoolean.False;
            var headerAppearance = band.ResolveAppearance(nameof(UltraGridOverride.HeaderAppearance));
            bool wrap = band.Resolve(o => o.WrapHeaderText, DefaultableBoolean.Default) == DefaultableBoolean.True;
            for (int i = 0; i < viewColumns.Count; i++)
            {
                var c = viewColumns[i];
                var v = View.Columns[i];
                v.HeaderText = c.Header.Caption ?? c.Key;
                v.ToolTipText = c.Header.ToolTipText ?? string.Empty;
                v.MinimumWidth = Math.Max(2, c.MinWidth);
                v.Width = Math.Max(v.MinimumWidth, c.MaxWidth > 0 ? Math.Min(c.Width, c.MaxWidth) : c.Width);
                v.ReadOnly = readOnlyGrid || c.CellActivation != Activation.AllowEdit || (c.Property?.IsReadOnly ?? false);
                v.Frozen = DisplayLayout.UseFixedHeaders && c.Header.Fixed;
                v.DefaultCellStyle.Format = c.Format ?? string.Empty;
                if (c.FormatInfo != null) v.DefaultCellStyle.FormatProvider = c.FormatInfo;
                v.DefaultCellStyle.WrapMode = c.CellMultiLine == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                v.HeaderCell.Style.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                headerAppearance?.ApplyTo(v.HeaderCell.Style, View.Font);
                c.Header.Appearance.ApplyTo(v.HeaderCell.Style, View.Font);
                if (v is DataGridViewTextBoxColumn t && c.MaxLength > 0) t.MaxInputLength = c.MaxLength;
            }
            var fit = DisplayLayout.AutoFitStyle;
            View.AutoSizeColumnsMode = fit == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (fit == AutoFitStyle.ExtendLastColumn && View.Columns.Count > 0) View.Columns[View.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            View.RowHeadersVisible = band.Resolve(o => o.RowSelectors, DefaultableBoolean.Default) != DefaultableBoolean.False;
            View.ColumnHeadersVisible = band.ColHeadersVisible != DefaultableBoolean.False;
            View.ColumnHeadersHeightSizeMode = wrap ? DataGridViewColumnHeadersHeightSizeMode.AutoSize : DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            View.MultiSelect = band.Resolve(o => o.SelectTypeRow, SelectType.Default) != SelectType.Single;
            var click = band.Resolve(o => o.CellClickAction, CellClickAction.Default);
            View.SelectionMode = click == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            View.EditMode = click == CellClickAction.Edit || click == CellClickAction.EditAndSelectText || click == CellClickAction.Default
                ? DataGridViewEditMode.EditOnEnter
                : click == CellClickAction.RowSelect ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnKeystrokeOrF2;
            DisplayLayout.Appearance.ApplyTo(View.DefaultCellStyle, View.Font);
            if (!DisplayLayout.Appearance.BackColor.IsEmpty) View.BackgroundColor = View.DefaultCellStyle.BackColor;
            RowsChanged();
            if (!same && curRow >= 0 && curRow < View.RowCount)
            {
                int col = curColumn == null ? -1 : viewColumns.IndexOf(curColumn);
                if (col < 0) col = FirstVisibleColumn();
                if (col >= 0) { suppressActivate = true; try { View.CurrentCell = View[col, curRow]; } finally { suppressActivate = false; } }
            }
        }

        private bool suppressActivate;

        private DataGridViewColumn CreateViewColumn(UltraGridColumn c)
        {
            var type = System.Nullable.GetUnderlyingType(c.DataType) ?? c.DataType;
            DataGridViewColumn v;
            if (c.Style == ColumnStyle.Button) v = new DataGridViewButtonColumn();
            else if (c.Style == ColumnStyle.URL) v = new DataGridViewLinkColumn();
            else if (c.Style == ColumnStyle.CheckBox || (type == typeof(bool) && c.ValueList == null && c.Style == ColumnStyle.Default))
                v = new DataGridViewCheckBoxColumn { ThreeState = c.DataType != typeof(bool) && type == typeof(bool) };
            else v = new DataGridViewTextBoxColumn();
            v.Name = c.Key;
            v.Tag = c;
            v.SortMode = DataGridViewColumnSortMode.NotSortable;
            v.ValueType = c.ValueList != null ? typeof(object) : type;
            return v;
        }

        internal void AutoResizeColumns()
        {
            ApplyLayoutNow();
            View.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            for (int i = 0; i < viewColumns.Count; i++) viewColumns[i].Width = View.Columns[i].Width;
        }

        internal UIElement LayoutElement => MainUIElement;

        protected override UIElement CreateMainUIElement() => new GridUIElement(this);

        /// <summary>The header element of a shown column (under an element for its column), after the creation filter ran on it.</summary>
        internal HeaderUIElement HeaderElement(UIElement parent, int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= viewColumns.Count) return null;
            var column = viewColumns[columnIndex];
            var columnElement = new UIElement(parent, column) { Rect = View.GetCellDisplayRectangle(columnIndex, -1, false) };
            var header = new HeaderUIElement(columnElement, column.Header) { Rect = columnElement.Rect };
            columnElement.ChildElements.Add(header);
            if (CreationFilter != null && !CreationFilter.BeforeCreateChildElements(header)) CreationFilter.AfterCreateChildElements(header);
            return header;
        }

        internal UltraGridCell ViewCell(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || rowIndex >= rows.Count || columnIndex < 0 || columnIndex >= viewColumns.Count) return null;
            return rows[rowIndex].Cells[viewColumns[columnIndex]];
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (layoutDirty) ApplyLayout();
        }

        private void HookView()
        {
            View.CellValueNeeded += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell != null) e.Value = cell.Row.GetValue(cell.Column);
            };
            View.CellValuePushed += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell == null && e.RowIndex == rows.Count && e.ColumnIndex < viewColumns.Count)
                {
                    var added = rows.AddNewRow();
                    if (added == null) return;
                    cell = added.Cells[viewColumns[e.ColumnIndex]];
                }
                if (cell != null) SetCellValue(cell, e.Value, true);
            };
            View.CellFormatting += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell == null) return;
                if ((cell.ValueListResolved != null || (!string.IsNullOrEmpty(cell.Column.MaskInput) && string.IsNullOrEmpty(cell.Column.Format)))
                    && !(View.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                {
                    e.Value = FormatCell(cell, e.Value);
                    e.FormattingApplied = true;
                }
                var band = cell.Band;
                band.ResolveAppearance(nameof(UltraGridOverride.RowAppearance))?.ApplyTo(e.CellStyle, View.Font);
                band.ResolveAppearance(nameof(UltraGridOverride.CellAppearance))?.ApplyTo(e.CellStyle, View.Font);
                if (cell.Column.HasCellAppearance) cell.Column.CellAppearance.ApplyTo(e.CellStyle, View.Font);
                if (cell.Row.HasAppearance) cell.Row.Appearance.ApplyTo(e.CellStyle, View.Font);
                if (cell.HasAppearance) cell.Appearance.ApplyTo(e.CellStyle, View.Font);
                if (cell.Activation == Activation.Disabled) e.CellStyle.ForeColor = SystemColors.GrayText;
            };
            View.CellParsing += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                var list = cell?.ValueListResolved;
                if (!(e.Value is string text)) return;
                var mask = cell?.Column.MaskInput;
                if (list == null && !string.IsNullOrEmpty(mask) && UltraWinMaskedEdit.MaskUtil.IsNumeric(mask))
                {
                    var number = UltraWinMaskedEdit.MaskUtil.ParseNumber(text, cell.Column.FormatInfo as System.Globalization.CultureInfo ?? System.Globalization.CultureInfo.CurrentCulture);
                    e.Value = number.HasValue ? (object)number.Value : null;
                    e.ParsingApplied = true;
                    return;
                }
                if (list == null) return;
                int index = -1;
                var value = list.GetValue(text, ref index);
                e.Value = index >= 0 ? value : (text.Length == 0 ? null : (object)text);
                e.ParsingApplied = true;
            };
            View.CellBeginEdit += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell != null && cell.Activation != Activation.AllowEdit) { e.Cancel = true; return; }
                var args = new CancelEventArgs();
                OnBeforeEnterEditMode(args);
                if (args.Cancel) { e.Cancel = true; return; }
                editingCell = cell;
                OnAfterEnterEditMode(EventArgs.Empty);
            };
            View.CellEndEdit += (s, e) =>
            {
                editingCell = null;
                OnAfterExitEditMode(EventArgs.Empty);
            };
            View.CellValidating += (s, e) =>
            {
                if (!View.IsCurrentCellInEditMode) return;
                var args = new BeforeExitEditModeEventArgs(false, false);
                OnBeforeExitEditMode(args);
                e.Cancel = args.Cancel;
            };
            View.EditingControlShowing += (s, e) =>
            {
                if (e.Control is TextBox box)
                {
                    box.TextChanged -= EditorTextChanged;
                    box.TextChanged += EditorTextChanged;
                    var resolved = editingCell?.ValueListResolved;
                    var texts = resolved is ValueList list ? list.ValueListItems.Cast<ValueListItem>().Select(i => i.DisplayText)
                        : resolved is UltraCombo combo ? combo.Texts : null;
                    if (texts != null)
                    {
                        var source = new AutoCompleteStringCollection();
                        source.AddRange(texts.ToArray());
                        box.AutoCompleteCustomSource = source;
                        box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                        box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                    }
                    else box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                }
            };
            View.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (View.IsCurrentCellDirty && View.CurrentCell is DataGridViewCheckBoxCell)
                {
                    View.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    var cell = ViewCell(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                    if (cell != null) OnCellChange(new CellEventArgs(cell));
                }
            };
            View.CurrentCellChanged += (s, e) =>
            {
                if (suppressActivate) return;
                var c = View.CurrentCell;
                var cell = c == null ? null : ViewCell(c.RowIndex, c.ColumnIndex);
                if (c != null && cell == null) return;
                ChangeActive(cell?.Row, cell);
            };
            View.CellClick += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell != null) OnClickCell(new ClickCellEventArgs(cell));
            };
            View.CellContentClick += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell != null && View.Columns[e.ColumnIndex] is DataGridViewButtonColumn) OnClickCellButton(new CellEventArgs(cell));
            };
            View.CellDoubleClick += (s, e) =>
            {
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell != null) OnDoubleClickCell(new DoubleClickCellEventArgs(cell));
            };
            View.ColumnHeaderMouseDoubleClick += (s, e) =>
            {
                if (e.ColumnIndex >= 0 && e.ColumnIndex < viewColumns.Count) OnDoubleClickHeader(new DoubleClickHeaderEventArgs(viewColumns[e.ColumnIndex].Header));
            };
            View.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.ColumnIndex < 0 || e.ColumnIndex >= viewColumns.Count) return;
                var column = viewColumns[e.ColumnIndex];
                if (HasHeaderCheckBox(column)) ToggleHeaderCheckBox(column);
                if (CreationFilter != null)
                    (HeaderElement(MainUIElement, e.ColumnIndex)?.GetDescendant(typeof(ImageAndTextButtonUIElement)) as ImageAndTextButtonUIElement)?.PerformClick();
            };
            View.CellPainting += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    // an image the code put on the cell (ValidateHighlight's error icons) is drawn at its side
                    var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                    var image = cell != null && cell.HasAppearance ? cell.Appearance.ResolveImage(null) : null;
                    if (image == null) return;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    int size = Math.Min(16, e.CellBounds.Height - 2);
                    int x = cell.Appearance.ImageHAlign == HAlign.Left ? e.CellBounds.Left + 1 : e.CellBounds.Right - size - 1;
                    e.Graphics.DrawImage(image, new Rectangle(x, e.CellBounds.Top + (e.CellBounds.Height - size) / 2, size, size));
                    e.Handled = true;
                    return;
                }
                if (e.ColumnIndex < 0 || e.ColumnIndex >= viewColumns.Count) return;
                var column = viewColumns[e.ColumnIndex];
                if (!HasHeaderCheckBox(column)) return;
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                var state = HeaderCheckState(column);
                var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, state == CheckState.Checked ? ButtonState.Checked : state == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
                e.Handled = true;
            };
            View.CellToolTipTextNeeded += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                e.ToolTipText = (cell != null ? cell.ToolTipText : null) ?? rows[e.RowIndex].ToolTipText ?? e.ToolTipText;
            };
            View.RowPostPaint += (s, e) =>
            {
                var style = rows.Band.Resolve(o => o.RowSelectorNumberStyle, RowSelectorNumberStyle.Default);
                if (style != RowSelectorNumberStyle.RowIndex && style != RowSelectorNumberStyle.VisibleIndex && style != RowSelectorNumberStyle.ListIndex) return;
                if (!View.RowHeadersVisible || e.RowIndex >= rows.Count) return;
                var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, View.RowHeadersWidth, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), View.Font, bounds, View.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            };
            View.DataError += (s, e) =>
            {
                e.ThrowException = false;
                var cell = ViewCell(e.RowIndex, e.ColumnIndex);
                if (cell != null && (e.Context & DataGridViewDataErrorContexts.Commit) != 0) RaiseDataError(cell, e.Exception, View.CurrentCell?.EditedFormattedValue);
            };
            View.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Delete && !View.IsCurrentCellInEditMode && View.SelectedRows.Count > 0 &&
                    rows.Band.Resolve(o => o.AllowDelete, DefaultableBoolean.Default) == DefaultableBoolean.True)
                {
                    DeleteSelectedRows(true);
                    e.Handled = true;
                }
                OnKeyDown(e);
            };
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.MouseDown += (s, e) => OnMouseDown(e);
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseClick += (s, e) => OnMouseClick(e);
            View.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            View.MouseMove += (s, e) => OnMouseMove(e);
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.Enter += (s, e) => OnEnter(e);
            View.Leave += (s, e) =>
            {
                if (UpdateMode == UpdateMode.OnRowChangeOrLostFocus || UpdateMode == UpdateMode.OnCellChangeOrLostFocus) UpdateData();
                OnLeave(e);
            };
        }

        private void EditorTextChanged(object sender, EventArgs e)
        {
            if (editingCell != null && View.IsCurrentCellInEditMode) OnCellChange(new CellEventArgs(editingCell));
        }

        private static bool HasHeaderCheckBox(UltraGridColumn column) =>
            column.Header.CheckBoxVisibility == HeaderCheckBoxVisibility.Always ||
            (column.Header.CheckBoxVisibility == HeaderCheckBoxVisibility.WhenUsingCheckEditor &&
             (column.Style == ColumnStyle.CheckBox || (System.Nullable.GetUnderlyingType(column.DataType) ?? column.DataType) == typeof(bool)));

        private CheckState HeaderCheckState(UltraGridColumn column)
        {
            var values = rows.Select(r => r.GetValue(column)).ToList();
            if (values.Count == 0 || values.All(v => !IsTrue(v))) return CheckState.Unchecked;
            return values.All(IsTrue) ? CheckState.Checked : CheckState.Indeterminate;
        }

        private static bool IsTrue(object v) => v is bool b ? b : v != null && bool.TryParse(v.ToString(), out var p) && p;

        /// <summary>Checks (or unchecks, when all are checked) the column in every row, then raises AfterHeaderCheckStateChanged.</summary>
        private void ToggleHeaderCheckBox(UltraGridColumn column)
        {
            if (View.IsCurrentCellInEditMode) View.EndEdit();
            bool value = HeaderCheckState(column) != CheckState.Checked;
            foreach (var r in rows.ToList())
            {
                var cell = r.Cells[column];
                if (cell.Activation == Activation.AllowEdit && column.CellActivation == Activation.AllowEdit) SetCellValue(cell, value, true);
            }
            OnAfterHeaderCheckStateChanged(new AfterHeaderCheckStateChangedEventArgs(column, rows));
            View.Invalidate();
        }
        #endregion

        #region events
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event InitializeGroupByRowEventHandler InitializeGroupByRow;
        public event CellEventHandler CellChange, AfterCellUpdate, ClickCellButton, CellListSelect;
        public event ClickCellEventHandler ClickCell;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickHeaderEventHandler DoubleClickHeader;
        public event CellDataErrorEventHandler CellDataError;
        public event ErrorEventHandler Error;
        public event RowEventHandler AfterRowInsert, AfterRowUpdate, AfterRowExpanded, AfterRowCollapsed;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted, AfterRowActivate, AfterCellActivate, AfterEnterEditMode, AfterExitEditMode, AfterSelectChange;
        public event CancelEventHandler BeforeCellDeactivate, BeforeEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
        public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;

        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) => InitializeLayout?.Invoke(this, e);
        protected virtual void OnInitializeRow(InitializeRowEventArgs e) => InitializeRow?.Invoke(this, e);
        protected virtual void OnCellChange(CellEventArgs e) => CellChange?.Invoke(this, e);
        protected virtual void OnAfterCellUpdate(CellEventArgs e) => AfterCellUpdate?.Invoke(this, e);
        protected virtual void OnClickCellButton(CellEventArgs e) => ClickCellButton?.Invoke(this, e);
        protected virtual void OnClickCell(ClickCellEventArgs e) => ClickCell?.Invoke(this, e);
        protected virtual void OnDoubleClickCell(DoubleClickCellEventArgs e) => DoubleClickCell?.Invoke(this, e);
        protected virtual void OnDoubleClickHeader(DoubleClickHeaderEventArgs e) => DoubleClickHeader?.Invoke(this, e);
        protected virtual void OnCellDataError(CellDataErrorEventArgs e) => CellDataError?.Invoke(this, e);
        protected virtual void OnError(ErrorEventArgs e) => Error?.Invoke(this, e);
        internal void OnAfterRowInsert(RowEventArgs e) => AfterRowInsert?.Invoke(this, e);
        internal void OnBeforeRowInsert(BeforeRowInsertEventArgs e) => BeforeRowInsert?.Invoke(this, e);
        protected virtual void OnAfterRowUpdate(RowEventArgs e) => AfterRowUpdate?.Invoke(this, e);
        protected virtual void OnBeforeRowsDeleted(BeforeRowsDeletedEventArgs e) => BeforeRowsDeleted?.Invoke(this, e);
        protected virtual void OnAfterRowsDeleted(EventArgs e) => AfterRowsDeleted?.Invoke(this, e);
        protected virtual void OnAfterRowActivate(EventArgs e) => AfterRowActivate?.Invoke(this, e);
        protected virtual void OnAfterCellActivate(EventArgs e) => AfterCellActivate?.Invoke(this, e);
        protected virtual void OnBeforeCellDeactivate(CancelEventArgs e) => BeforeCellDeactivate?.Invoke(this, e);
        protected virtual void OnBeforeEnterEditMode(CancelEventArgs e) => BeforeEnterEditMode?.Invoke(this, e);
        protected virtual void OnAfterEnterEditMode(EventArgs e) => AfterEnterEditMode?.Invoke(this, e);
        protected virtual void OnBeforeExitEditMode(BeforeExitEditModeEventArgs e) => BeforeExitEditMode?.Invoke(this, e);
        protected virtual void OnAfterExitEditMode(EventArgs e) => AfterExitEditMode?.Invoke(this, e);
        protected virtual void OnBeforePerformAction(BeforeUltraGridPerformActionEventArgs e) => BeforePerformAction?.Invoke(this, e);
        protected virtual void OnAfterHeaderCheckStateChanged(AfterHeaderCheckStateChangedEventArgs e) => AfterHeaderCheckStateChanged?.Invoke(this, e);
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) Hook(null);
            base.Dispose(disposing);
        }
    }

    /// <summary>The DataGridView that shows band 0; it honours the grid's key mappings for the keys they cover.</summary>
    internal class GridView : DataGridView
    {
        private readonly UltraGridBase grid;
        private int eventDepth;

        public GridView(UltraGridBase grid)
        {
            this.grid = grid;
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 41;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            Dock = DockStyle.Fill;
        }

        internal bool InEvent => eventDepth > 0;

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) { eventDepth++; try { base.OnCellValuePushed(e); } finally { eventDepth--; } }
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) { eventDepth++; try { base.OnCellValueNeeded(e); } finally { eventDepth--; } }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { eventDepth++; try { base.OnCellFormatting(e); } finally { eventDepth--; } }
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) { eventDepth++; try { base.OnCellPainting(e); } finally { eventDepth--; } }
        protected override void OnCurrentCellChanged(EventArgs e) { eventDepth++; try { base.OnCurrentCellChanged(e); } finally { eventDepth--; } }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) { eventDepth++; try { base.OnCellBeginEdit(e); } finally { eventDepth--; } }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e) { eventDepth++; try { base.OnCellEndEdit(e); } finally { eventDepth--; } }
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e) { eventDepth++; try { base.OnCellValidating(e); } finally { eventDepth--; } }

        protected override bool ProcessDialogKey(Keys keyData) => grid.KeyActionMappings.Suppresses(keyData & Keys.KeyCode) ? false : base.ProcessDialogKey(keyData);
        protected override bool ProcessDataGridViewKey(KeyEventArgs e) => grid.KeyActionMappings.Suppresses(e.KeyCode) ? false : base.ProcessDataGridViewKey(e);
    }
}
