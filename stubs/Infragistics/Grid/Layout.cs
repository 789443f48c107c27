// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): the grid's layout, override,
// bands, columns and headers. The settings are kept here and applied by UltraGridBase to its DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private AppearanceBase appearance, captionAppearance;

        internal UltraGridLayout(UltraGridBase grid)
        {
            Grid = grid;
            Bands = new BandsCollection(this);
        }

        public UltraGridBase Grid { get; }
        public BandsCollection Bands { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public RowsCollection Rows => Grid.Rows;
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public AppearanceBase CaptionAppearance { get => captionAppearance ?? (captionAppearance = new Appearance()); set => captionAppearance = value; }
        public bool UseFixedHeaders { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        public CellHottrackInvalidationStyle CellHottrackInvalidationStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public Color DefaultSelectedForeColor { get; set; }
        public Color DefaultSelectedBackColor { get; set; }
        public Color RowConnectorColor { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public UIElement UIElement => Grid.LayoutElement;

        private ViewStyle viewStyle = ViewStyle.MultiBand;
        public ViewStyle ViewStyle { get => viewStyle; set => viewStyle = value; }

        private AutoFitStyle autoFitStyle;
        public AutoFitStyle AutoFitStyle { get => autoFitStyle; set { autoFitStyle = value; Grid.ApplyLayout(); } }

        /// <summary>
        /// This stub ignores both arguments and sizes through the grid's own AutoResizeColumns.
        /// Infragistics uses them to choose whether hidden columns are sized and which rows are
        /// measured.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType)
        {
            Grid.AutoResizeColumns();
        }
    }

    /// <summary>The boxes above the grid's rows (group-by box): border and visibility.</summary>
    public class SpecialBoxBase
    {
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class GroupByBox : SpecialBoxBase
    {
        private AppearanceBase appearance, bandLabelAppearance, promptAppearance;
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public AppearanceBase BandLabelAppearance { get => bandLabelAppearance ?? (bandLabelAppearance = new Appearance()); set => bandLabelAppearance = value; }
        public AppearanceBase PromptAppearance { get => promptAppearance ?? (promptAppearance = new Appearance()); set => promptAppearance = value; }
        public GroupByBoxStyle Style { get; set; }
    }

    public enum GroupByBoxStyle { Full, Compact }

    public class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
    }

    public class ColScrollRegion
    {
        private readonly UltraGridBase grid;
        internal ColScrollRegion(UltraGridBase grid) { this.grid = grid; }
        /// <summary>
        /// The rowScrollRegion argument is ignored because this stub has a single scrolling area:
        /// the row is just scrolled into the grid's view. Infragistics scrolls the row within the
        /// given row scroll region.
        /// </summary>
        public void ScrollRowIntoView(UltraGridRow row, RowScrollRegion rowScrollRegion) => grid.ScrollIntoView(row);
    }

    public class RowScrollRegion
    {
        private readonly UltraGridBase grid;
        internal RowScrollRegion(UltraGridBase grid) { this.grid = grid; }
        public UltraGridRow FirstRow { get => grid.FirstDisplayedRow; set => grid.FirstDisplayedRow = value; }
    }

    /// <summary>Settings for the whole layout or one band; a band's own setting wins over the layout's when it is set.</summary>
    public class UltraGridOverride
    {
        private readonly Dictionary<string, AppearanceBase> appearances = new Dictionary<string, AppearanceBase>();
        private AppearanceBase Get(string name) => appearances.TryGetValue(name, out var a) ? a : appearances[name] = new Appearance();
        internal AppearanceBase Find(string name) => appearances.TryGetValue(name, out var a) ? a : null;

        public AppearanceBase ActiveCellAppearance { get => Get(nameof(ActiveCellAppearance)); set => appearances[nameof(ActiveCellAppearance)] = value; }
        public AppearanceBase ActiveRowAppearance { get => Get(nameof(ActiveRowAppearance)); set => appearances[nameof(ActiveRowAppearance)] = value; }
        public AppearanceBase CardAreaAppearance { get => Get(nameof(CardAreaAppearance)); set => appearances[nameof(CardAreaAppearance)] = value; }
        public AppearanceBase CellAppearance { get => Get(nameof(CellAppearance)); set => appearances[nameof(CellAppearance)] = value; }
        public AppearanceBase CellButtonAppearance { get => Get(nameof(CellButtonAppearance)); set => appearances[nameof(CellButtonAppearance)] = value; }
        public AppearanceBase DataErrorCellAppearance { get => Get(nameof(DataErrorCellAppearance)); set => appearances[nameof(DataErrorCellAppearance)] = value; }
        public AppearanceBase DataErrorRowAppearance { get => Get(nameof(DataErrorRowAppearance)); set => appearances[nameof(DataErrorRowAppearance)] = value; }
        public AppearanceBase DataErrorRowSelectorAppearance { get => Get(nameof(DataErrorRowSelectorAppearance)); set => appearances[nameof(DataErrorRowSelectorAppearance)] = value; }
        public AppearanceBase GroupByRowAppearance { get => Get(nameof(GroupByRowAppearance)); set => appearances[nameof(GroupByRowAppearance)] = value; }
        public AppearanceBase HeaderAppearance { get => Get(nameof(HeaderAppearance)); set => appearances[nameof(HeaderAppearance)] = value; }
        public AppearanceBase RowAppearance { get => Get(nameof(RowAppearance)); set => appearances[nameof(RowAppearance)] = value; }
        public AppearanceBase RowSelectorAppearance { get => Get(nameof(RowSelectorAppearance)); set => appearances[nameof(RowSelectorAppearance)] = value; }
        public AppearanceBase TemplateAddRowAppearance { get => Get(nameof(TemplateAddRowAppearance)); set => appearances[nameof(TemplateAddRowAppearance)] = value; }

        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public RowSizing RowSizing { get; set; }
        public int CellPadding { get; set; }
        public int ActiveCellBorderThickness { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public string TemplateAddRowPrompt { get; set; }
    }

    public class BandsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridBand>
    {
        internal BandsCollection(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
        public UltraGridBand this[int index] => (UltraGridBand)GetItem(index);
        public UltraGridBand this[string key] => (UltraGridBand)GetItem(key);
        internal void Add(UltraGridBand band) => InternalAdd(band);
        internal void Clear() => InternalClear();
        public new BandEnumerator GetEnumerator() => new BandEnumerator(this);
        IEnumerator<UltraGridBand> IEnumerable<UltraGridBand>.GetEnumerator() => InnerList.Cast<UltraGridBand>().GetEnumerator();
    }

    public class BandEnumerator : DisposableObjectEnumeratorBase
    {
        public BandEnumerator(BandsCollection bands) : base(bands.Cast<UltraGridBand>().ToList()) { }
        public new UltraGridBand Current => (UltraGridBand)base.Current;
    }

    public class UltraGridBand : KeyedSubObjectBase
    {
        private UltraGridOverride ovr;

        /// <summary>
        /// This stub ignores parentIndex. A band made through this constructor has no Layout and no
        /// ParentBand, unlike in Infragistics, where the index links the new band under the band at
        /// that index.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
        }

        internal UltraGridBand(UltraGridLayout layout, string key, UltraGridBand parent, PropertyDescriptor childProperty) : this(key, parent?.Index ?? -1)
        {
            Layout = layout;
            ParentBand = parent;
            ChildProperty = childProperty;
        }

        internal PropertyDescriptor ChildProperty { get; }
        internal readonly List<UltraGridBand> ChildBandList = new List<UltraGridBand>();

        public UltraGridLayout Layout { get; }
        public UltraGridBand ParentBand { get; }
        /// <summary>The rows of this band: the grid's rows for band 0, else those under the active row's parent.</summary>
        public RowsCollection Rows => ParentBand == null ? Layout.Grid.Rows : Layout.Grid.Rows.GetRowEnumerator(GridRowType.DataRow, ParentBand, ParentBand).Select(r => r.ChildBands[this].Rows).FirstOrDefault();
        public ColumnsCollection Columns { get; }
        public int Index => Layout?.Bands.IndexOf(this) ?? 0;
        public UltraGridOverride Override => ovr ?? (ovr = new UltraGridOverride());
        internal bool HasOverride => ovr != null;
        public bool ColHeadersVisible { get; set; } = true;
        public bool Expandable { get; set; } = true;
        public int Indentation { get; set; }
        public int MaxRows { get; set; }
        public RowLayoutStyle RowLayoutStyle { get; set; }

        internal T Resolve<T>(Func<UltraGridOverride, T> get, T unset)
        {
            if (ovr != null && !Equals(get(ovr), unset)) return get(ovr);
            return Layout == null ? unset : get(Layout.Override);
        }

        internal AppearanceBase ResolveAppearance(string name) => ovr?.Find(name) ?? Layout?.Override.Find(name);

        /// <summary>Adds a new item to the band's root list (band 0) or to the active row's child list, as the grid's add row does.</summary>
        public UltraGridRow AddNew()
        {
            var grid = Layout.Grid;
            UltraGridRow parent = null;
            RowsCollection rows;
            if (ParentBand == null) rows = grid.Rows;
            else
            {
                parent = grid.ActiveRow;
                while (parent != null && parent.Band != ParentBand) parent = parent.ParentRow;
                if (parent == null) return null;
                rows = parent.ChildBands[ChildProperty.Name].Rows;
            }
            return rows.AddNewRow();
        }
    }

    public class ColumnsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraGridColumn>
    {
        internal ColumnsCollection(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; }
        public UltraGridColumn this[int index] => (UltraGridColumn)GetItem(index);
        public UltraGridColumn this[string key] => (UltraGridColumn)GetItem(key);

        /// <summary>Adds an unbound column: its values live in the grid's rows.</summary>
        public UltraGridColumn Add(string key) => Add(key, key);

        public UltraGridColumn Add(string key, string caption)
        {
            var column = new UltraGridColumn(key) { Band = Band };
            column.Header.Caption = caption;
            column.Header.VisiblePosition = Count;
            InternalAdd(column);
            Band.Layout?.Grid.ApplyLayout();
            return column;
        }

        internal void AddBound(UltraGridColumn column) { column.Band = Band; column.Header.VisiblePosition = Count; InternalAdd(column); }
        internal void Clear() => InternalClear();
        public new ColumnEnumerator GetEnumerator() => new ColumnEnumerator(this);
        IEnumerator<UltraGridColumn> IEnumerable<UltraGridColumn>.GetEnumerator() => InnerList.Cast<UltraGridColumn>().GetEnumerator();
    }

    public class ColumnEnumerator : DisposableObjectEnumeratorBase
    {
        public ColumnEnumerator(ColumnsCollection columns) : base(columns.Cast<UltraGridColumn>().ToList()) { }
        public new UltraGridColumn Current => (UltraGridColumn)base.Current;
    }

    public partial class UltraGridColumn : KeyedSubObjectBase
    {
        private AppearanceBase cellAppearance, cellButtonAppearance;
        private bool hidden;
        private int width = 100;
        private ColumnStyle style;
        private IValueList valueList;
        private Activation cellActivation;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader(this);
        }

        internal UltraGridColumn(PropertyDescriptor property) : this(property.Name)
        {
            Property = property;
            Header.Caption = property.DisplayName;
            if (Property.PropertyType == typeof(bool) || Property.PropertyType == typeof(bool?)) width = 60;
        }

        internal PropertyDescriptor Property { get; }
        internal bool IsBound => Property != null;
        internal UltraGrid Grid => Band?.Layout?.Grid as UltraGrid;
        private void Changed() => Band?.Layout?.Grid.ApplyLayout();

        public UltraGridBand Band { get; internal set; }
        public ColumnHeader Header { get; }
        public UltraGridLayout Layout => Band?.Layout;
        public string ToolTipText { get => Header.ToolTipText; set => Header.ToolTipText = value; }
        public int Index => Band?.Columns.IndexOf(this) ?? -1;
        /// <summary>
        /// DataType is read-only in this stub, and an unbound column always reports string.
        /// Infragistics lets code set the DataType of an unbound column.
        /// </summary>
        public Type DataType => Property == null ? typeof(string) : Property.PropertyType;
        public bool Hidden { get => hidden; set { hidden = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public ColumnStyle Style { get => style; set { style = value; Changed(); } }
        public IValueList ValueList { get => valueList; set { valueList = value; Changed(); } }
        public Activation CellActivation { get => cellActivation; set { cellActivation = value; Band?.Layout?.Grid.Invalidate(true); } }
        public AppearanceBase CellAppearance { get => cellAppearance ?? (cellAppearance = new Appearance()); set => cellAppearance = value; }
        public AppearanceBase CellButtonAppearance { get => cellButtonAppearance ?? (cellButtonAppearance = new Appearance()); set => cellButtonAppearance = value; }
        internal bool HasCellAppearance => cellAppearance != null;
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public object EditorComponent { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean ShowCalculatingText { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public Activation Activation { get => CellActivation; set => CellActivation = value; }
        public string MaskInput { get; set; }
        public char PadChar { get; set; }
        public char PromptChar { get; set; }
        private string format;
        public string Format { get => format; set { format = value; Changed(); } }
        public IFormatProvider FormatInfo { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public int MaxLength { get; set; }
        public int MinLength { get; set; }
        public Nullable Nullable { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();

        /// <summary>
        /// This stub resizes all columns through the grid rather than only this one, as
        /// Infragistics does. It does nothing when the column's grid is not an UltraGrid.
        /// </summary>
        public void PerformAutoResize() => Grid?.AutoResizeColumns();
    }

    public class RowLayoutColumnInfo
    {
        public LabelPosition LabelPosition { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
    }

    public abstract class HeaderBase : KeyedSubObjectBase
    {
        private AppearanceBase appearance;
        private string caption;
        private int visiblePosition;
        private bool fix;

        internal abstract void Changed();
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public string ToolTipText { get; set; }
        public bool Fixed { get => fix; set { fix = value; Changed(); } }
        public int VisiblePosition { get => visiblePosition; set { visiblePosition = value; Changed(); } }
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
    }

    public class ColumnHeader : HeaderBase
    {
        internal ColumnHeader(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band => Column.Band;
        internal override void Changed() => Column?.Band?.Layout?.Grid.ApplyLayout();
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
    }
}

// A namespace, not a class: the project's code names Infragistics.Win.UltraWinGrid.Resources.Customizer in full, while a
// class named Resources imported with the grid's namespace would clash with the project's own Resources classes.
namespace Infragistics.Win.UltraWinGrid.Resources
{
    /// <summary>The grid's own texts; the stand-in shows no built-in texts, so the customizer only records them.</summary>
    public static class Customizer
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public static void SetCustomizedString(string name, string value) => strings[name] = value;
        public static string GetCustomizedString(string name) => strings.TryGetValue(name, out var v) ? v : null;
    }
}
