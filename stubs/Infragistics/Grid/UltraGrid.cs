// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): the grid and combo controls,
// the grid's key mappings and the UI elements the code hit-tests (cells and headers found through DataGridView.HitTest).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The grid: band 0 shown in a DataGridView filling the control.</summary>
    public class UltraGrid : UltraGridBase
    {
        public UltraGrid()
        {
            HostControl(View);
        }

        protected override Size DefaultSize => new Size(300, 150);
        /// <summary>
        /// The real UltraGrid draws child bands itself, as rows nested under expandable parent
        /// rows. This stub shows them differently: with a multi-band ViewStyle, only the first
        /// child band (and that band's first child band) appears, in separate DataGridViews docked
        /// below band 0's view.
        /// </summary>
        protected override bool ShowsDetail => true;
    }

    /// <summary>A drop-down whose list is a grid: the text shows the DisplayMember of the chosen row, Value its ValueMember.
    /// As a column's ValueList it turns values into texts and back.</summary>
    public abstract class UltraDropDownBase : UltraGridBase
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public abstract UltraGridRow SelectedRow { get; set; }
    }

    public class UltraCombo : UltraDropDownBase, IValueList
    {
        /// <summary>
        /// UltraCombo's drop-down is a multi-column grid of the rows. This stub uses a plain
        /// ComboBox, which lists only each row's DisplayMember text.
        /// </summary>
        private readonly ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        private bool filling;

        public UltraCombo()
        {
            HostControl(box);
            box.SelectedIndexChanged += (s, e) =>
            {
                if (filling) return;
                var row = box.SelectedIndex >= 0 && box.SelectedIndex < Rows.Count ? Rows[box.SelectedIndex] : null;
                ActiveRow = row;
                OnRowSelected(new RowSelectedEventArgs(row));
                OnValueChanged(EventArgs.Empty);
            };
            box.TextChanged += (s, e) => OnTextChanged(e);
        }

        protected override void OnRowsChanged() => Fill();

        private AppearanceBase appearance;
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set { appearance = value; value?.ApplyTo(box); } }
        public Infragistics.Win.UltraWinEditors.EditorButtonsCollection ButtonsRight { get; } = new Infragistics.Win.UltraWinEditors.EditorButtonsCollection(null);
        /// <summary>
        /// NullText, DropDownWidth, LimitToList, AlwaysInEditMode, AutoCompleteMode and
        /// AutoSuggestFilterMode are only stored in this stub and never reach the box. In
        /// UltraCombo they show a text for a null value, size the drop-down, restrict entries to
        /// the list, and set editing and suggestion behaviour.
        /// </summary>
        public string NullText { get; set; }
        public int DropDownWidth { get; set; } = -1;
        public int MaxDropDownItems { get => box.MaxDropDownItems; set => box.MaxDropDownItems = Math.Max(1, value); }
        public bool LimitToList { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public UltraComboStyle DropDownStyle
        {
            get => box.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown;
            set => box.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public override UltraGridRow SelectedRow { get => ActiveRow; set { ActiveRow = value; box.SelectedIndex = value?.Index ?? -1; } }
        public override string Text { get => box.Text; set => box.Text = value; }

        public object Value
        {
            get => SelectedRow == null ? null : CellValue(SelectedRow, ValueMember);
            set
            {
                int index = -1;
                GetText(value, ref index);
                SelectedRow = index >= 0 ? Rows[index] : null;
                if (index < 0) box.Text = string.Empty;
            }
        }

        private static object CellValue(UltraGridRow row, string member)
        {
            if (string.IsNullOrEmpty(member) || !row.Band.Columns.Exists(member)) return row.ListObject;
            return row.Cells[member].Value;
        }

        private void Fill()
        {
            if (filling) return;
            filling = true;
            try
            {
                var keep = ActiveRow;
                box.Items.Clear();
                foreach (var row in Rows) box.Items.Add(Convert.ToString(CellValue(row, DisplayMember)));
                if (keep != null && keep.Index >= 0 && keep.Index < box.Items.Count) box.SelectedIndex = keep.Index;
            }
            finally { filling = false; }
        }

        public string GetText(object dataValue, ref int index)
        {
            for (int i = 0; i < Rows.Count; i++)
                if (ValueListItemsCollection.SameValue(CellValue(Rows[i], ValueMember), dataValue))
                {
                    index = i;
                    return Convert.ToString(CellValue(Rows[i], DisplayMember));
                }
            index = -1;
            return null;
        }

        public object GetValue(string text, ref int index)
        {
            for (int i = 0; i < Rows.Count; i++)
                if (string.Equals(Convert.ToString(CellValue(Rows[i], DisplayMember)), text, StringComparison.CurrentCultureIgnoreCase))
                {
                    index = i;
                    return CellValue(Rows[i], ValueMember);
                }
            index = -1;
            return null;
        }

        public int ItemCount => Rows.Count;

        internal IEnumerable<string> Texts => Rows.Select(r => Convert.ToString(CellValue(r, DisplayMember)));

        public event RowSelectedEventHandler RowSelected;
        public event EventHandler ValueChanged;
        protected virtual void OnRowSelected(RowSelectedEventArgs e) => RowSelected?.Invoke(this, e);
        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
        protected override Size DefaultSize => new Size(150, 21);
    }

    public enum UltraComboStyle { DropDown, DropDownList }

    public class GridKeyActionMapping : KeyActionMappingBase
    {
        /// <summary>
        /// stateDisallowed and stateRequired are dropped here. UltraGrid uses them to decide in
        /// which grid states a mapping applies.
        /// </summary>
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
            : base(keyCode, specialKeysRequired, specialKeysDisallowed)
        {
            Action = actionCode;
        }

        public UltraGridAction Action { get; }
        public override object ActionCode => Action;
    }

    [Flags] public enum UltraGridState { None = 0, InEdit = 1, Row = 2, Cell = 4, CellFirst = 8, CellLast = 16 }

    /// <summary>The grid's key table. The DataGridView keeps its own key handling, except for a key whose mappings the code removed.</summary>
    public class GridKeyActionMappings : KeyActionMappingsBase, IEnumerable<GridKeyActionMapping>
    {
        private static readonly Keys[] Defaults = { Keys.Enter, Keys.F2, Keys.F4, Keys.Delete, Keys.Tab, Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.Home, Keys.End, Keys.PageUp, Keys.PageDown, Keys.Escape, Keys.Space };

        /// <summary>
        /// This stub never carries out these mappings. The DataGridView's own key handling stays in
        /// effect, and the table matters only through Suppresses. UltraGrid, by contrast, performs
        /// the action of the mapping that matches the key, modifiers and grid state.
        /// </summary>
        public GridKeyActionMappings()
        {
            Add(new GridKeyActionMapping(Keys.Enter, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.Enter, UltraGridAction.BelowCell, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.F2, UltraGridAction.EnterEditMode, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.F2, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.F4, UltraGridAction.ToggleDropdown, 0, UltraGridState.InEdit, SpecialKeys.Alt, 0));
            Add(new GridKeyActionMapping(Keys.Delete, UltraGridAction.DeleteRows, UltraGridState.InEdit, UltraGridState.Row, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.NextCellByTab, 0, UltraGridState.Cell, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.PrevCellByTab, 0, UltraGridState.Cell, SpecialKeys.AltCtrl, SpecialKeys.Shift));
            Add(new GridKeyActionMapping(Keys.Up, UltraGridAction.AboveCell, 0, UltraGridState.Cell, SpecialKeys.Alt, 0));
            Add(new GridKeyActionMapping(Keys.Down, UltraGridAction.BelowCell, 0, UltraGridState.Cell, SpecialKeys.Alt, 0));
            Add(new GridKeyActionMapping(Keys.Left, UltraGridAction.PrevCell, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.Alt, 0));
            Add(new GridKeyActionMapping(Keys.Right, UltraGridAction.NextCell, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.Alt, 0));
            Add(new GridKeyActionMapping(Keys.Home, UltraGridAction.FirstCellInRow, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.End, UltraGridAction.LastCellInRow, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.PageUp, UltraGridAction.FirstRowInBand, 0, UltraGridState.Row, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.PageDown, UltraGridAction.LastRowInBand, 0, UltraGridState.Row, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.Escape, UltraGridAction.UndoCell, 0, UltraGridState.InEdit, SpecialKeys.All, 0));
            Add(new GridKeyActionMapping(Keys.Space, UltraGridAction.ActivateCell, UltraGridState.InEdit, UltraGridState.Cell, SpecialKeys.All, 0));
        }

        public new GridKeyActionMapping this[int index] => (GridKeyActionMapping)base[index];

        /// <summary>True for a key the grid maps by default and whose every mapping was removed: the grid then leaves that key alone.</summary>
        internal bool Suppresses(Keys key) => Array.IndexOf(Defaults, key) >= 0 && !InnerList.Cast<GridKeyActionMapping>().Any(m => m.KeyCode == key);

        IEnumerator<GridKeyActionMapping> IEnumerable<GridKeyActionMapping>.GetEnumerator() => InnerList.Cast<GridKeyActionMapping>().ToList().GetEnumerator();
    }


    /// <summary>The data area of the grid.</summary>
    public class RowColRegionIntersectionUIElement : UIElement
    {
        public RowColRegionIntersectionUIElement(UIElement parent) : base(parent) { }
    }

    public class RowUIElement : UIElement
    {
        public RowUIElement(UIElement parent, UltraGridRow row) : base(parent, row) { }
    }

    public class CellUIElement : UIElement
    {
        public CellUIElement(UIElement parent, UltraGridCell cell) : base(parent, cell) { }
        public UltraGridCell Cell => (UltraGridCell)Context;
    }

    public class HeaderUIElement : UIElement
    {
        public HeaderUIElement(UIElement parent, ColumnHeader header) : base(parent, header) { }
        public HeaderBase Header => (HeaderBase)Context;
    }

    public class DataErrorIconUIElement : UIElement
    {
        public DataErrorIconUIElement(UIElement parent) : base(parent) { }
    }

    public class GroupByRowUIElement : UIElement
    {
        public GroupByRowUIElement(UIElement parent, UltraGridGroupByRow row) : base(parent, row) { }
    }

    /// <summary>The grid's main element: the data area as its child, and for a point the cell or header there.</summary>
    internal class GridUIElement : ControlUIElementBase
    {
        private readonly UltraGridBase grid;

        public GridUIElement(UltraGridBase grid) : base(grid, grid) { this.grid = grid; }

        /// <summary>
        /// The element tree here holds only the data area. Row and cell elements are built fresh by
        /// ElementFromPoint for one point, whereas UltraGrid's element tree holds elements for the
        /// rows, cells and headers on screen.
        /// </summary>
        protected override void PositionChildElements()
        {
            ChildElements.Clear();
            var view = grid.View;
            var area = view.ClientRectangle;
            int top = view.ColumnHeadersVisible ? view.ColumnHeadersHeight : 0;
            int left = view.RowHeadersVisible ? view.RowHeadersWidth : 0;
            ChildElements.Add(new RowColRegionIntersectionUIElement(this) { Rect = new Rectangle(left, top, Math.Max(0, area.Width - left), Math.Max(0, area.Height - top)) });
        }

        public override UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            var hit = grid.View.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                var cell = grid.ViewCell(hit.RowIndex, hit.ColumnIndex);
                if (cell == null) return this;
                var rowElement = new RowUIElement(this, cell.Row) { Rect = grid.View.GetRowDisplayRectangle(hit.RowIndex, false) };
                var cellElement = new CellUIElement(rowElement, cell) { Rect = grid.View.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false) };
                rowElement.ChildElements.Add(cellElement);
                return cellElement;
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                return grid.HeaderElement(this, hit.ColumnIndex) ?? (UIElement)this;
            return this;
        }
    }
}
