// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): rows and cells over the bound list.
// A row holds its list item (ListObject); a bound cell reads and writes the item's property, an unbound cell a value of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public abstract class GridItemBase : KeyedSubObjectBase
    {
        public abstract UltraGridBand Band { get; }
        public abstract bool Selected { get; set; }
        public abstract bool Activated { get; set; }
        public abstract void Activate();
    }

    public class RowsCollection : SparseCollectionBase, IEnumerable<UltraGridRow>
    {
        internal RowsCollection(UltraGridBand band, UltraGridRow parentRow, IList list)
        {
            Band = band;
            ParentRow = parentRow;
            List = list;
            Sync(false);
        }

        internal IList List { get; private set; }
        public UltraGridBand Band { get; }
        public UltraGridRow ParentRow { get; }
        internal UltraGridBase Grid => Band.Layout.Grid;

        public UltraGridRow this[int index] => (UltraGridRow)GetItem(index);

        /// <summary>Matches the rows to the list's items, keeping the row of an item that stays; new rows get InitializeRow.</summary>
        internal void Sync(bool fire, IList newList = null)
        {
            if (newList != null) List = newList;
            var old = InnerList.Cast<UltraGridRow>().ToList();
            var byItem = new Dictionary<object, UltraGridRow>(ReferenceComparer.Instance);
            foreach (var r in old) if (r.ListObject != null && !byItem.ContainsKey(r.ListObject)) byItem[r.ListObject] = r;
            InnerList.Clear();
            var created = new List<UltraGridRow>();
            if (List != null)
                foreach (var item in List)
                {
                    if (item == null || !byItem.TryGetValue(item, out var row))
                    {
                        row = new UltraGridRow(this, item);
                        created.Add(row);
                    }
                    else byItem.Remove(item);
                    InnerList.Add(row);
                }
            if (sortColumn != null) SortBy(sortColumn, sortDescending);
            if (fire) foreach (var r in created) Grid.FireInitializeRow(r, false);
        }

        private UltraGridColumn sortColumn;
        private bool sortDescending;

        /// <summary>Orders the rows (not the list) by a column's values, as a click on a sorting header does; kept on resync.</summary>
        internal void SortBy(UltraGridColumn column, bool descending)
        {
            sortColumn = column;
            sortDescending = descending;
            var sorted = InnerList.Cast<UltraGridRow>().Select((r, i) => new { r, i, v = r.GetValue(column) })
                .OrderBy(x => x.v, Comparer<object>.Create(CompareValues)).ThenBy(x => x.i).Select(x => x.r).ToList();
            if (descending) sorted.Reverse();
            InnerList.Clear();
            InnerList.AddRange(sorted);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a is IComparable c && a.GetType() == b.GetType()) return c.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        internal UltraGridRow AddNewRow()
        {
            var grid = Grid;
            var args = new BeforeRowInsertEventArgs(Band, ParentRow);
            grid.OnBeforeRowInsert(args);
            if (args.Cancel) return null;
            object item;
            if (List is IBindingList bl && bl.AllowNew) item = bl.AddNew();
            else
            {
                var type = ListBindingHelper.GetListItemType(List);
                if (type == null || type == typeof(object) || type.IsAbstract) return null;
                item = Activator.CreateInstance(type);
                List.Add(item);
            }
            if (item is IEditableObject edit) edit.EndEdit();
            if (List is ICancelAddNew cancel) cancel.EndNew(List.IndexOf(item));
            Sync(true);
            var row = InnerList.Cast<UltraGridRow>().FirstOrDefault(r => ReferenceEquals(r.ListObject, item));
            grid.RowsChanged();
            if (row != null)
            {
                grid.ActiveRow = row;
                grid.OnAfterRowInsert(new RowEventArgs(row));
            }
            return row;
        }

        internal void RemoveItem(UltraGridRow row)
        {
            if (List != null && row.ListObject != null && List.Contains(row.ListObject))
            {
                if (row.ListObject is DataRowView view) view.Delete();
                else List.Remove(row.ListObject);
            }
            InternalRemove(row);
        }

        public RowEnumerator GetRowEnumerator(GridRowType rowType) => new RowEnumerator(rowType == GridRowType.DataRow ? InnerList.Cast<UltraGridRow>().ToList() : new List<UltraGridRow>());

        /// <summary>Rows of this collection and of their descendants, of one band (or of all bands when band is null).</summary>
        public RowEnumerator GetRowEnumerator(GridRowType rowType, UltraGridBand band, UltraGridBand lowestLevelBand)
            => new RowEnumerator(rowType == GridRowType.DataRow ? Collect(this, band, lowestLevelBand) : new List<UltraGridRow>());

        /// <summary>Walked as it is read: a row's child rows are read after the row is handed out, so rows it was given then are met.</summary>
        private static IEnumerable<UltraGridRow> Collect(RowsCollection rows, UltraGridBand band, UltraGridBand lowest)
        {
            foreach (UltraGridRow row in rows.InnerList.Cast<UltraGridRow>().ToList())
            {
                if (band == null || row.Band == band) yield return row;
                if (lowest != null && row.Band == lowest) continue;
                foreach (UltraGridChildBand child in row.ChildBands)
                    foreach (UltraGridRow r in Collect(child.Rows, band, lowest)) yield return r;
            }
        }

        public void ExpandAll(bool recursive)
        {
            foreach (UltraGridRow r in InnerList.Cast<UltraGridRow>().ToList()) { r.Expanded = true; if (recursive) r.ExpandAll(); }
        }

        /// <summary>
        /// The recursive argument is ignored, so only this collection's rows are collapsed and
        /// their descendants keep their state, whereas UltraWinGrid also collapses descendant rows
        /// when recursive is true.
        /// </summary>
        public void CollapseAll(bool recursive)
        {
            foreach (UltraGridRow r in InnerList) r.Expanded = false;
        }

        public void Refresh(RefreshRow action) => Refresh(action, false);

        /// <summary>
        /// The recursive argument is ignored, so only this collection's rows are reloaded or get
        /// InitializeRow, whereas UltraWinGrid also refreshes descendant rows when recursive is
        /// true.
        /// </summary>
        public void Refresh(RefreshRow action, bool recursive)
        {
            if (action == RefreshRow.ReloadData) Sync(true);
            if (action == RefreshRow.FireInitializeRow)
                foreach (UltraGridRow r in InnerList.Cast<UltraGridRow>().ToList()) Grid.FireInitializeRow(r, true);
            Grid.RowsChanged();
        }

        public new IEnumerator<UltraGridRow> GetEnumerator() => InnerList.Cast<UltraGridRow>().ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RowEnumerator : IEnumerable<UltraGridRow>, IEnumerator<UltraGridRow>
    {
        private readonly IEnumerable<UltraGridRow> rows;
        private IEnumerator<UltraGridRow> walk;
        internal RowEnumerator(IEnumerable<UltraGridRow> rows) { this.rows = rows; Reset(); }
        public UltraGridRow Current => walk.Current;
        object IEnumerator.Current => Current;
        public bool MoveNext() => walk.MoveNext();
        public void Reset() => walk = rows.GetEnumerator();
        public void Dispose() { }
        public IEnumerator<UltraGridRow> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();
        public new bool Equals(object x, object y) => ReferenceEquals(x, y);
        public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
    }

    public class UltraGridRow : GridItemBase
    {
        private CellsCollection cells;
        private ChildBandsCollection childBands;
        private AppearanceBase appearance, rowSelectorAppearance;
        internal readonly Dictionary<UltraGridColumn, object> UnboundValues = new Dictionary<UltraGridColumn, object>();

        internal UltraGridRow(RowsCollection parentCollection, object listObject)
        {
            ParentCollection = parentCollection;
            ListObject = listObject;
        }

        internal RowsCollection ParentCollection { get; }
        internal UltraGridBase Grid => ParentCollection.Grid;
        public object ListObject { get; }
        public override UltraGridBand Band => ParentCollection.Band;
        public UltraGridRow ParentRow => ParentCollection.ParentRow;
        public int Index => ParentCollection.IndexOf(this);
        public int ListIndex => ParentCollection.List?.IndexOf(ListObject) ?? -1;
        /// <summary>
        /// VisibleIndex is simply Index in this stub, so hidden rows are counted, unlike
        /// UltraWinGrid, where the visible index skips hidden rows.
        /// </summary>
        public int VisibleIndex => Index;
        public CellsCollection Cells => cells ?? (cells = new CellsCollection(this));
        public ChildBandsCollection ChildBands => childBands ?? (childBands = new ChildBandsCollection(this));
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public AppearanceBase RowSelectorAppearance { get => rowSelectorAppearance ?? (rowSelectorAppearance = new Appearance()); set => rowSelectorAppearance = value; }
        internal bool HasAppearance => appearance != null;
        public string Description { get; set; }
        public string ToolTipText { get; set; }
        public bool Expanded { get; set; }
        public bool Hidden { get; set; }
        public int Height => Grid.RowHeight;
        public bool DataChanged { get; internal set; }
        /// <summary>
        /// IsAddRow is always false here, whereas UltraWinGrid reports true for its template
        /// add-row.
        /// </summary>
        public bool IsAddRow => false;
        /// <summary>
        /// IsDataRow and IsGroupByRow are fixed values, so even an UltraGridGroupByRow reports
        /// itself as a data row and not as a group-by row, unlike UltraWinGrid.
        /// </summary>
        public bool IsDataRow => true;
        public bool IsGroupByRow => false;
        public bool IsExpandable => Band.ChildBandList.Count > 0;
        public bool HasChild() => ChildBands.Cast<UltraGridChildBand>().Any(c => c.Rows.Count > 0);
        public Activation Activation { get; set; }

        public override bool Selected
        {
            get => Grid.Selected.Rows.Contains(this);
            set => Grid.SelectRow(this, value);
        }

        public override bool Activated
        {
            get => Grid.ActiveRow == this;
            set { if (value) Activate(); }
        }

        public override void Activate() => Grid.ActiveRow = this;

        public void ExpandAll()
        {
            Expanded = true;
            foreach (UltraGridChildBand c in ChildBands) c.Rows.ExpandAll(true);
        }

        public void CollapseAll() => Expanded = false;
        public void ResetToolTipText() => ToolTipText = null;
        public bool Delete() => Delete(true);
        public bool Delete(bool displayPrompt) => Grid.DeleteRows(new[] { this }, displayPrompt);

        /// <summary>Commits the row's pending edit to its list item.</summary>
        public bool Update()
        {
            (ListObject as IEditableObject)?.EndEdit();
            DataChanged = false;
            return true;
        }

        public void CancelUpdate()
        {
            (ListObject as IEditableObject)?.CancelEdit();
            DataChanged = false;
            Grid.RowsChanged();
        }

        public void Refresh() => Grid.InvalidateRow(this);
        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.FireInitializeRow) Grid.FireInitializeRow(this, true);
            Grid.InvalidateRow(this);
        }

        /// <summary>
        /// spanBands and excludeHidden are ignored by these sibling methods in this stub, so only
        /// this collection is searched and hidden rows count, whereas UltraWinGrid can search
        /// across bands and skip hidden rows.
        /// </summary>
        public bool HasPrevSibling(bool spanBands, bool excludeHidden) => Index > 0;
        public bool HasNextSibling(bool spanBands, bool excludeHidden) => Index < ParentCollection.Count - 1;

        public UltraGridRow GetSibling(SiblingRow sibling, bool spanBands, bool excludeHidden) => GetSibling(sibling);
        public UltraGridRow GetSibling(SiblingRow sibling)
        {
            int i = Index, n = ParentCollection.Count;
            switch (sibling)
            {
                case SiblingRow.First: return n > 0 ? ParentCollection[0] : null;
                case SiblingRow.Last: return n > 0 ? ParentCollection[n - 1] : null;
                case SiblingRow.Next: return i + 1 < n ? ParentCollection[i + 1] : null;
                default: return i > 0 ? ParentCollection[i - 1] : null;
            }
        }

        internal object GetValue(UltraGridColumn column)
        {
            if (column.Property == null) return UnboundValues.TryGetValue(column, out var v) ? v : null;
            if (ListObject == null) return null;
            var value = column.Property.GetValue(ListObject);
            return value is DBNull ? null : value;
        }

        internal void SetValue(UltraGridColumn column, object value)
        {
            if (column.Property == null) { UnboundValues[column] = value; return; }
            if (column.Property.IsReadOnly) throw new InvalidOperationException("Column '" + column.Key + "' is read-only.");
            column.Property.SetValue(ListObject, ConvertTo(value, column.Property.PropertyType, ListObject is DataRowView));
            DataChanged = true;
        }

        internal static object ConvertTo(object value, Type type, bool dbNull)
        {
            if (value is string s && s.Length == 0 && type != typeof(string)) value = null;
            if (value == null || value is DBNull) return dbNull ? DBNull.Value : (type.IsValueType && System.Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null);
            var target = System.Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string es ? Enum.Parse(target, es) : Enum.ToObject(target, value);
            if (value is string str)
            {
                var converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(typeof(string))) return converter.ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, str);
            }
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(RowsCollection rows, UltraGridColumn column, object value) : base(rows, null) { Column = column; Value = value; }
        public UltraGridColumn Column { get; }
        public object Value { get; }
    }

    public class ChildBandsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridChildBand>
    {
        internal ChildBandsCollection(UltraGridRow row)
        {
            foreach (var band in row.Band.ChildBandList) InternalAdd(new UltraGridChildBand(row, band));
        }

        public UltraGridChildBand this[int index] => (UltraGridChildBand)GetItem(index);
        public UltraGridChildBand this[string key] => (UltraGridChildBand)GetItem(key);
        public UltraGridChildBand this[UltraGridBand band] => InnerList.Cast<UltraGridChildBand>().First(c => c.Band == band);
        public bool HasChildRows => InnerList.Cast<UltraGridChildBand>().Any(c => c.Rows.Count > 0);
        IEnumerator<UltraGridChildBand> IEnumerable<UltraGridChildBand>.GetEnumerator() => InnerList.Cast<UltraGridChildBand>().GetEnumerator();
    }

    public class UltraGridChildBand : KeyedSubObjectBase
    {
        private RowsCollection rows;

        internal UltraGridChildBand(UltraGridRow parentRow, UltraGridBand band)
        {
            ParentRow = parentRow;
            Band = band;
            Key = band.Key;
        }

        public UltraGridRow ParentRow { get; }
        public UltraGridBand Band { get; }

        /// <summary>The rows of the parent item's child list, matched again to the list each time they are read.</summary>
        public RowsCollection Rows
        {
            get
            {
                var list = UltraGridBase.ResolveList(ParentRow.ListObject == null ? null : Band.ChildProperty.GetValue(ParentRow.ListObject));
                if (rows == null)
                {
                    Band.Layout.Grid.EnsureBandColumns(Band, list);
                    rows = new RowsCollection(Band, ParentRow, list);
                    foreach (var r in rows) Band.Layout.Grid.FireInitializeRow(r, false);
                }
                else rows.Sync(true, list);
                return rows;
            }
        }
    }

    public class CellsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public override int Count => row.Band.Columns.Count;
        public override bool Exists(string key) => row.Band.Columns.Exists(key);
        public UltraGridCell this[int index] => this[row.Band.Columns[index]];
        public UltraGridCell this[string key] => this[row.Band.Columns[key]];
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                if (!cells.TryGetValue(column, out var cell)) cells[column] = cell = new UltraGridCell(row, column);
                return cell;
            }
        }

        internal bool TryGet(UltraGridColumn column, out UltraGridCell cell) => cells.TryGetValue(column, out cell);
        public new CellEnumerator GetEnumerator() => new CellEnumerator(row.Band.Columns.Cast<UltraGridColumn>().Select(c => this[c]).ToList());
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        IEnumerator<UltraGridCell> IEnumerable<UltraGridCell>.GetEnumerator() => row.Band.Columns.Cast<UltraGridColumn>().Select(c => this[c]).ToList().GetEnumerator();
    }

    public class CellEnumerator : DisposableObjectEnumeratorBase
    {
        internal CellEnumerator(List<UltraGridCell> cells) : base(cells) { }
        public new UltraGridCell Current => (UltraGridCell)base.Current;
    }

    public class UltraGridCell : GridItemBase
    {
        private AppearanceBase appearance, activeAppearance, buttonAppearance;
        private Activation? activation;
        private IValueList valueList;
        private ColumnStyle style;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
            Key = column.Key;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public override UltraGridBand Band => Column.Band;
        internal UltraGridBase Grid => Row.Grid;

        /// <summary>The cell's value; setting it writes the list item and raises the grid's AfterCellUpdate and InitializeRow.</summary>
        public object Value
        {
            get => Grid.IsEditing(this) ? Grid.EditingValue() : Row.GetValue(Column);
            set => Grid.SetCellValue(this, value, false);
        }

        public string Text => Grid.IsEditing(this) ? Convert.ToString(Grid.EditingValue()) : Grid.FormatCell(this, Row.GetValue(Column));
        public bool HasValue() => Value != null;
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public AppearanceBase ActiveAppearance { get => activeAppearance ?? (activeAppearance = new Appearance()); set => activeAppearance = value; }
        public AppearanceBase ButtonAppearance { get => buttonAppearance ?? (buttonAppearance = new Appearance()); set => buttonAppearance = value; }
        internal bool HasAppearance => appearance != null;

        /// <summary>Unless set on the cell, the column's CellActivation.</summary>
        public Activation Activation
        {
            get => activation ?? Column.CellActivation;
            set { activation = value; Grid.InvalidateRow(Row); }
        }

        public IValueList ValueList { get => valueList; set { valueList = value; Grid.InvalidateRow(Row); } }
        public IValueList ValueListResolved => valueList ?? Column.ValueList;
        public ColumnStyle Style { get => style; set { style = value; Grid.InvalidateRow(Row); } }
        public ColumnStyle StyleResolved => style != ColumnStyle.Default ? style : Column.Style;
        public string ToolTipText { get; set; }
        public bool Hidden { get; set; }
        public bool DroppedDown { get => Grid.IsEditing(this) && Grid.EditingDroppedDown; set => Grid.SetDroppedDown(this, value); }
        public bool IsInEditMode => Grid.IsEditing(this);
        /// <summary>
        /// Cell selection is just the active cell here, so setting Selected to false does nothing,
        /// whereas UltraWinGrid keeps cell selection separate from activation.
        /// </summary>
        public override bool Selected { get => Grid.ActiveCell == this; set { if (value) Activate(); } }
        public override bool Activated { get => Grid.ActiveCell == this; set { if (value) Activate(); } }
        public override void Activate() => Grid.ActiveCell = this;
        public void Refresh() => Grid.InvalidateRow(Row);
        /// <summary>
        /// SelectAll has an empty body in this stub, whereas UltraWinGrid selects the text of a
        /// cell that is in edit mode.
        /// </summary>
        public void SelectAll() { }
    }

    /// <summary>The grid's selection: the selected rows of band 0 follow the DataGridView's selected rows.</summary>
    public class Selected
    {
        internal Selected(UltraGridBase grid)
        {
            Rows = new SelectedRowsCollection(grid);
            Cells = new SelectedCellsCollection(grid);
            Columns = new SelectedColsCollection();
        }

        public SelectedRowsCollection Rows { get; }
        public SelectedCellsCollection Cells { get; }
        public SelectedColsCollection Columns { get; }
    }

    public class SelectedRowsCollection : DisposableObjectCollectionBase, IEnumerable<UltraGridRow>
    {
        private readonly UltraGridBase grid;
        internal SelectedRowsCollection(UltraGridBase grid) { this.grid = grid; }
        private List<UltraGridRow> Rows => grid.SelectedRowList();
        public override int Count => Rows.Count;
        public UltraGridRow this[int index] => Rows[index];
        public bool Contains(UltraGridRow row) => Rows.Contains(row);
        public void Clear() => grid.ClearSelectedRows();
        public void Add(UltraGridRow row) => grid.SelectRow(row, true);
        public void AddRange(UltraGridRow[] rows) { foreach (var r in rows) Add(r); }
        public void Remove(UltraGridRow row) => grid.SelectRow(row, false);
        public new IEnumerator<UltraGridRow> GetEnumerator() => Rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SelectedCellsCollection : DisposableObjectCollectionBase, IEnumerable<UltraGridCell>
    {
        private readonly UltraGridBase grid;
        internal SelectedCellsCollection(UltraGridBase grid) { this.grid = grid; }
        private List<UltraGridCell> Cells => grid.ActiveCell == null ? new List<UltraGridCell>() : new List<UltraGridCell> { grid.ActiveCell };
        public override int Count => Cells.Count;
        public UltraGridCell this[int index] => Cells[index];
        /// <summary>
        /// Clear does nothing here because the selected cells are only ever the active cell,
        /// whereas UltraWinGrid empties its own cell selection.
        /// </summary>
        public void Clear() { }
        public new IEnumerator<UltraGridCell> GetEnumerator() => Cells.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SelectedColsCollection : DisposableObjectCollectionBase, IEnumerable<ColumnHeader>
    {
        public ColumnHeader this[int index] => (ColumnHeader)GetItem(index);
        public void Clear() => InternalClear();
        public void AddRange(ColumnHeader[] headers) { foreach (var h in headers) InternalAdd(h); }
        IEnumerator<ColumnHeader> IEnumerable<ColumnHeader>.GetEnumerator() => InnerList.Cast<ColumnHeader>().GetEnumerator();
    }
}
