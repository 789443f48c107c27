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
    public abstract partial class UltraGridBase : UltraControlBase
    {
        private object dataSource;
        private string dataMember = string.Empty;
        private IBindingList hookedList;
        private RowsCollection rows;
        private string structure;
        internal bool initializing;
        private bool bindPending, layoutDirty, layoutPosted;
        internal UltraGridRow activeRow;
        internal UltraGridCell activeCell;
        private readonly HashSet<UltraGridRow> initializingRows = new HashSet<UltraGridRow>();
        internal UltraGridCell editingCell;

        protected UltraGridBase()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new Selected(this);
            KeyActionMappings = new GridKeyActionMappings();
            ActiveColScrollRegion = new ColScrollRegion(this);
            ActiveRowScrollRegion = new RowScrollRegion(this);
            Main = new BandView(this, () => rows);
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
        /// <summary>
        /// BeginUpdate only calls SuspendLayout on the view. In WinForms that defers layout but not
        /// painting, unlike UltraGrid's BeginUpdate, which stops the grid from painting. The last
        /// EndUpdate resumes layout and reloads the rows.
        /// </summary>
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

        /// <summary>
        /// hideNewColumns is ignored in this stub. In UltraGrid it keeps columns that are new to an
        /// existing layout hidden.
        /// </summary>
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
            if (source is DataSet set && string.IsNullOrEmpty(member)) return set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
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
            if (list is BindingSource bs) return bs.List is DataView ? RootBandKey(bs.List) : ListBindingHelper.GetListName(bs.List, null);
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
                // a source with no item properties yet (a BindingSource without its DataSource) has no layout to initialize
                if (props.Count > 0 || DisplayLayout.Bands[0].Columns.Count > 0) OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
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
        internal GridView editingView;
        internal bool IsEditing(UltraGridCell cell) => editingCell == cell && editingView != null && editingView.IsCurrentCellInEditMode;
        /// <summary>
        /// In this stub a value-list cell's drop-down never opens: EditingDroppedDown is always
        /// false and SetDroppedDown does nothing. UltraGrid drops down the list of such a cell.
        /// </summary>
        internal bool EditingDroppedDown => false;
        internal void SetDroppedDown(UltraGridCell cell, bool value) { }

        internal object EditingValue()
        {
            var column = editingCell.Column;
            object text = editingView.EditingControl is IDataGridViewEditingControl ec ? ec.EditingControlFormattedValue : editingView.CurrentCell?.EditedFormattedValue;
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

        private CellDataErrorEventArgs RaiseDataError(UltraGridCell cell, Exception ex, object value)
        {
            var args = new CellDataErrorEventArgs(false);
            OnCellDataError(args);
            if (!args.RaiseErrorEvent) return args;
            var message = ex.InnerException?.Message ?? ex.Message;
            var error = new ErrorEventArgs(new DataErrorInfo(ex, value, cell.Row, cell, DataErrorSource.CellUpdate, message));
            OnError(error);
            if (!error.Cancel) MessageBox.Show(error.ErrorText, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return args;
        }

        /// <summary>Commits the cell being edited (not from a handler of the view's own commit of it) and the rows' pending edits to the data source.</summary>
        public void UpdateData()
        {
            if (View.IsCurrentCellInEditMode && !View.InEvent) View.EndEdit();
            if (Detail != null && Detail.View.IsCurrentCellInEditMode && !Detail.View.InEvent) Detail.View.EndEdit();
            if (SubDetail != null && SubDetail.View.IsCurrentCellInEditMode && !SubDetail.View.InEvent) SubDetail.View.EndEdit();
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
                if (value != null && View.IsHandleCreated && value.Band.Index == 0 && value.Index >= 0 && value.Index < View.RowCount)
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
                int col = Main.Columns.IndexOf(value.Column);
                if (View.IsHandleCreated && value.Band.Index == 0 && col >= 0 && value.Row.Index >= 0 && value.Row.Index < View.RowCount)
                {
                    View.CurrentCell = View[col, value.Row.Index];
                    return;
                }
                ChangeActive(value.Row, value);
            }
        }

        private void ChangeActive(UltraGridRow row, UltraGridCell cell)
        {
            var oldRow = activeRow;
            var oldCell = activeCell;
            // The Cancel set by a BeforeCellDeactivate handler is never read here, so the change
            // of active cell and row always goes ahead. UltraGrid keeps the cell active when the
            // event is cancelled.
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
            DetailFollows(row);
            if (row != oldRow && row != null) { OnRowEnter(EventArgs.Empty); OnAfterRowActivate(EventArgs.Empty); }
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
                // ActivateCell, ToggleDropdown and any action without a case above do nothing in
                // this stub; each only reports whether the view has a current cell. UltraGrid
                // activates the cell or toggles its drop-down.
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
        /// <summary>Band 0's view; for a multi-band layout, a second view below shows the first child band of the active row,
        /// and a third one below it the first child band of the second view's active row.</summary>
        internal readonly BandView Main;
        internal BandView Detail, SubDetail;
        private UltraGridRow detailParent, subDetailParent;
        internal GridView View => Main.View;

        internal void RowsChanged()
        {
            if (layoutDirty && !View.InEvent) ApplyLayoutNow();
            Main.RowsChanged();
            Detail?.RowsChanged();
            SubDetail?.RowsChanged();
            OnRowsChanged();
        }

        /// <summary>Called after the rows changed (bound, added, deleted).</summary>
        protected virtual void OnRowsChanged() { }

        internal void InvalidateRow(UltraGridRow row)
        {
            Main.InvalidateRow(row);
            Detail?.InvalidateRow(row);
            SubDetail?.InvalidateRow(row);
        }

        /// <summary>Marks the columns for rebuilding; they are rebuilt once, after the code setting the layout has run.</summary>
        internal void ApplyLayout()
        {
            layoutDirty = true;
            Main.LayoutDirty = true;
            if (Detail != null) Detail.LayoutDirty = true;
            if (SubDetail != null) SubDetail.LayoutDirty = true;
            if (initializing || layoutPosted || !IsHandleCreated) return;
            layoutPosted = true;
            BeginInvoke(new Action(() => { layoutPosted = false; if (!IsDisposed) ApplyLayoutNow(); }));
        }

        internal void ApplyLayoutNow()
        {
            if (layoutDirty) { Main.LayoutDirty = true; if (Detail != null) Detail.LayoutDirty = true; if (SubDetail != null) SubDetail.LayoutDirty = true; }
            layoutDirty = false;
            Main.ApplyLayoutNow();
            UpdateDetail();
        }

        /// <summary>Shows the first child band of band 0 under the grid while the layout is multi-band (and that band's first child band under it).</summary>
        protected virtual bool ShowsDetail => false;

        private void UpdateDetail()
        {
            var root = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
            var childBand = root?.ChildBandList.FirstOrDefault();
            bool show = ShowsDetail && childBand != null && DisplayLayout.ViewStyle == ViewStyle.MultiBand;
            UpdateDetail(ref Detail, ref detailSplitter, show ? childBand : null, () => detailParent == null || detailParent.Band != DisplayLayout.Bands[0] ? null : detailParent.ChildBands[0].Rows);
            // a list of texts (the export screen's validation errors of a form) is no band of rows to show
            var grandChild = show ? childBand.ChildBandList.FirstOrDefault() : null;
            if (grandChild != null && ItemType(grandChild.ChildProperty.PropertyType) == typeof(string)) grandChild = null;
            UpdateDetail(ref SubDetail, ref subDetailSplitter, grandChild,
                () => subDetailParent == null || subDetailParent.Band != Detail.Band || subDetailParent.ParentRow != detailParent ? null : subDetailParent.ChildBands[0].Rows);
        }

        private void UpdateDetail(ref BandView detail, ref Splitter splitter, UltraGridBand childBand, Func<RowsCollection> source)
        {
            bool show = childBand != null;
            if (show && (detail == null || detail.Band != childBand))
            {
                if (detail == null)
                {
                    detail = new BandView(this, source);
                    splitter = new Splitter { Dock = DockStyle.Bottom, Height = 4 };
                    splitter.SplitterMoved += (s, e) => ((Splitter)s).Tag = s;
                    detail.View.Dock = DockStyle.Bottom;
                    Controls.Add(splitter);
                    Controls.Add(detail.View);
                    SizeDetails();
                }
                detail.Band = childBand;
                detail.LayoutDirty = true;
            }
            if (detail == null) return;
            detail.View.Visible = splitter.Visible = show;
            if (show) { detail.ApplyLayoutNow(); detail.RowsChanged(); }
        }

        private Splitter detailSplitter, subDetailSplitter;

        /// <summary>
        /// The first detail view takes 2/5 of the grid's height (at least 80 pixels), the second a quarter, leaving band 0's view
        /// 80 pixels; again as the grid is sized (they are made while it is still small), but not a view whose splitter the user dragged.
        /// </summary>
        private void SizeDetails()
        {
            if (Detail != null && detailSplitter.Tag == null) Detail.View.Height = Math.Max(80, Height * 2 / 5);
            if (SubDetail != null && subDetailSplitter.Tag == null) SubDetail.View.Height = Math.Max(0, Math.Min(Height / 4, Height - Detail.View.Height - 88));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SizeDetails();
        }

        /// <summary>The detail view follows the active row of band 0, the second detail view the active row of the detail's band.</summary>
        private void DetailFollows(UltraGridRow row)
        {
            if (Detail == null || row == null) return;
            if (row.Band.Index == 0 && row != detailParent)
            {
                detailParent = row;
                subDetailParent = null;
                Detail.Reload();
                SubDetail?.Reload();
            }
            else if (SubDetail != null && row.Band == Detail.Band && row != subDetailParent)
            {
                subDetailParent = row;
                SubDetail.Reload();
            }
        }

        internal void AutoResizeColumns()
        {
            ApplyLayoutNow();
            View.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            for (int i = 0; i < Main.Columns.Count; i++) Main.Columns[i].Width = View.Columns[i].Width;
        }

        internal UIElement LayoutElement => MainUIElement;

        protected override UIElement CreateMainUIElement() => new GridUIElement(this);

        internal HeaderUIElement HeaderElement(UIElement parent, int columnIndex) => Main.HeaderElement(parent, columnIndex);

        internal UltraGridCell ViewCell(int rowIndex, int columnIndex) => Main.CellAt(rowIndex, columnIndex);

        private int FirstVisibleColumn() => Main.FirstVisibleColumn();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyLayout();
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
        public event EventHandler RowEnter, AfterRowsDeleted, AfterRowActivate, AfterCellActivate, AfterEnterEditMode, AfterExitEditMode, AfterSelectChange;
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
        protected virtual void OnRowEnter(EventArgs e) => RowEnter?.Invoke(this, e);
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
