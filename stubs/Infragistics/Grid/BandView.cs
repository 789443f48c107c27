// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): one band's rows shown in a
// DataGridView in virtual mode; the grid's events are raised from the DataGridView's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public abstract partial class UltraGridBase
    {
        /// <summary>
        /// Each band gets its own DataGridView in virtual mode. Band 0 is shown in the grid's main
        /// view, and a child band is shown in a separate detail view whose rows come from the
        /// parent row. Infragistics instead nests child rows under their parent row in one
        /// hierarchical grid.
        /// </summary>
        internal sealed class BandView
        {
            private readonly UltraGridBase grid;
            private readonly Func<RowsCollection> source;
            private bool rowsPosted, suppressActivate, editOnClick, ready;
            internal readonly GridView View;
            internal readonly List<UltraGridColumn> Columns = new List<UltraGridColumn>();
            internal bool LayoutDirty = true;
            private UltraGridBand band;
            private UltraGridCell checkBoxClicked;

            internal BandView(UltraGridBase grid, Func<RowsCollection> source)
            {
                this.grid = grid;
                this.source = source;
                View = new GridView(grid);
                Hook();
            }

            /// <summary>The band shown: band 0's rows' band, or the one given for a detail view.</summary>
            internal UltraGridBand Band { get => band ?? source()?.Band; set => band = value; }
            private static readonly List<UltraGridRow> None = new List<UltraGridRow>();
            private RowsCollection rows => source();
            private int RowTotal => rows?.Count ?? 0;
            private bool IsMain => grid.Main == this;

            /// <summary>Shows the rows of a new source (a detail view whose parent row changed).</summary>
            internal void Reload()
            {
                if (View.IsCurrentCellInEditMode) View.CancelEdit();
                RowsChanged();
                View.Invalidate();
            }

            internal int FirstVisibleColumn()
            {
                foreach (DataGridViewColumn c in View.Columns) if (c.Visible) return c.Index;
                return -1;
            }

            internal void InvalidateRow(UltraGridRow row)
            {
                var list = rows;
                if (list != null && row.ParentCollection == list && row.Index >= 0 && row.Index < View.RowCount) View.InvalidateRow(row.Index);
            }
        

            /// <summary>Sets the view's row count to the rows (plus the add row) once the DataGridView is out of its own events.</summary>
            internal void RowsChanged()
            {
                if (View.InEvent)
                {
                    if (!rowsPosted && View.IsHandleCreated) { rowsPosted = true; View.BeginInvoke(new Action(() => { rowsPosted = false; if (!View.IsDisposed) RowsChanged(); })); }
                    return;
                }
                if (LayoutDirty) ApplyLayoutNow();
                bool add = AllowsAddRow();
                int count = RowTotal + (add ? 1 : 0);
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
                var allow = Band.Resolve(o => o.AllowAddNew, AllowAddNew.Default);
                // Every AllowAddNew setting other than Default, No and Yes gives a single add row.
                // That row is always DataGridView's new row at the bottom, even for a setting that
                // Infragistics would place at the top of the band.
                if (allow == AllowAddNew.Default || allow == AllowAddNew.No || allow == AllowAddNew.Yes) return false;
                if (Band.Resolve(o => o.AllowUpdate, DefaultableBoolean.Default) == DefaultableBoolean.False) return false;
                if (rows == null) return false;
                return rows.List is IBindingList bl ? bl.AllowNew : rows.List != null && !rows.List.IsFixedSize && !rows.List.IsReadOnly;
            }



            internal void ApplyLayoutNow()
            {
                if (!LayoutDirty || View.InEvent || Band == null) return;
                LayoutDirty = false;
                var band = Band;
                var columns = band.Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden)
                    .OrderByDescending(c => grid.DisplayLayout.UseFixedHeaders && c.Header.Fixed).ThenBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToList();
                bool same = columns.SequenceEqual(Columns);
                // a rebind builds new columns; of the same keys and kinds they take the old ones' places, so the view keeps
                // its cells and scroll position (rebuilt, it scrolled back, and under Mono a scroll while the save's waiting
                // form pumps the display on its own thread could wait for ever)
                bool kept = !same && columns.Select(ViewKind).SequenceEqual(Columns.Select(ViewKind));
                if (kept) { Columns.Clear(); Columns.AddRange(columns); same = true; }
                var current = View.CurrentCell;
                int curRow = current?.RowIndex ?? -1;
                var curColumn = current != null && current.ColumnIndex < Columns.Count ? Columns[current.ColumnIndex] : null;
                if (!same)
                {
                    if (View.IsCurrentCellInEditMode) View.EndEdit();
                    View.CurrentCell = null;
                    View.Columns.Clear();
                    Columns.Clear();
                    foreach (var c in columns)
                    {
                        View.Columns.Add(CreateViewColumn(c));
                        Columns.Add(c);
                    }
                }
                bool readOnlyGrid = band.Resolve(o => o.AllowUpdate, DefaultableBoolean.Default) == DefaultableBoolean.False;
                var headerAppearance = band.ResolveAppearance(nameof(UltraGridOverride.HeaderAppearance));
                bool wrap = band.Resolve(o => o.WrapHeaderText, DefaultableBoolean.Default) == DefaultableBoolean.True;
                for (int i = 0; i < Columns.Count; i++)
                {
                    var c = Columns[i];
                    var v = View.Columns[i];
                    v.HeaderText = c.Header.Caption ?? c.Key;
                    v.ToolTipText = c.Header.ToolTipText ?? string.Empty;
                    v.MinimumWidth = Math.Max(2, c.MinWidth);
                    v.Width = Math.Max(v.MinimumWidth, c.MaxWidth > 0 ? Math.Min(c.Width, c.MaxWidth) : c.Width);
                    v.ReadOnly = readOnlyGrid || c.CellActivation != Activation.AllowEdit || (c.Property?.IsReadOnly ?? false);
                    v.Frozen = grid.DisplayLayout.UseFixedHeaders && c.Header.Fixed;
                    // a fixed column keeps its width when the others fill the grid (DataGridView refuses Fill on frozen columns)
                    if (v.Frozen) v.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    v.DefaultCellStyle.Format = c.Format ?? string.Empty;
                    if (c.FormatInfo != null) v.DefaultCellStyle.FormatProvider = c.FormatInfo;
                    v.DefaultCellStyle.WrapMode = c.CellMultiLine == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                    v.HeaderCell.Style.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                    headerAppearance?.ApplyTo(v.HeaderCell.Style, View.Font);
                    c.Header.Appearance.ApplyTo(v.HeaderCell.Style, View.Font);
                    if (v is DataGridViewTextBoxColumn t && c.MaxLength > 0) t.MaxInputLength = c.MaxLength;
                }
                var fit = grid.DisplayLayout.AutoFitStyle;
                View.AutoSizeColumnsMode = fit == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (fit == AutoFitStyle.ExtendLastColumn && View.Columns.Count > 0) View.Columns[View.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                View.RowHeadersVisible = band.Resolve(o => o.RowSelectors, DefaultableBoolean.Default) != DefaultableBoolean.False;
                View.ColumnHeadersVisible = band.ColHeadersVisible;
                View.ColumnHeadersHeightSizeMode = wrap ? DataGridViewColumnHeadersHeightSizeMode.AutoSize : DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                View.MultiSelect = band.Resolve(o => o.SelectTypeRow, SelectType.Default) != SelectType.Single;
                var click = band.Resolve(o => o.CellClickAction, CellClickAction.Default);
                View.SelectionMode = click == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                // a click on a cell starts editing (see CellClick), a click on a row selector only selects the row
                editOnClick = click == CellClickAction.Edit || click == CellClickAction.EditAndSelectText || click == CellClickAction.Default;
                View.EditMode = click == CellClickAction.RowSelect ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnKeystrokeOrF2;
                grid.DisplayLayout.Appearance.ApplyTo(View.DefaultCellStyle, View.Font);
                if (!grid.DisplayLayout.Appearance.BackColor.IsEmpty) View.BackgroundColor = View.DefaultCellStyle.BackColor;
                RowsChanged();
                // the active row/cell the code set (before the view existed, or before its columns changed) stays current
                var active = IsMain ? grid.activeRow : null;
                if (active != null && active.ParentCollection == rows && active.Index >= 0 && active.Index < RowTotal) { curRow = active.Index; curColumn = grid.activeCell?.Column ?? curColumn; same = false; }
                if (!same && curRow >= 0 && curRow < View.RowCount && View.IsHandleCreated)
                {
                    int col = curColumn == null ? -1 : Columns.IndexOf(curColumn);
                    if (col < 0) col = FirstVisibleColumn();
                    if (col >= 0) { suppressActivate = true; try { View.CurrentCell = View[col, curRow]; } catch (InvalidOperationException) { } finally { suppressActivate = false; } }
                }
                else if (IsMain && !ready && active == null && View.IsHandleCreated)
                {
                    // no row is active until the user or the code activates one
                    suppressActivate = true;
                    try { View.CurrentCell = null; } catch (InvalidOperationException) { } finally { suppressActivate = false; }
                }
                else if (kept && IsMain && active == null && View.CurrentCell != null)
                {
                    // the kept current cell is the grid's active one, set as the rebind set it (no activation inside the save)
                    grid.activeCell = CellAt(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                    grid.activeRow = grid.activeCell?.Row;
                    grid.DetailFollows(grid.activeRow);
                }
                if (View.IsHandleCreated) ready = true;
            }

        

            private static object ViewKind(UltraGridColumn c) => (c.Key, c.Style, c.DataType, c.ValueList == null);

            private DataGridViewColumn CreateViewColumn(UltraGridColumn c)
            {
                var type = System.Nullable.GetUnderlyingType(c.DataType) ?? c.DataType;
                DataGridViewColumn v;
                // Only the Button, URL and CheckBox styles, and plain boolean columns, get a
                // matching DataGridView column. Every other style, including drop-down, date and
                // masked ones, becomes a text box column here, where Infragistics shows the editor
                // of that style.
                if (c.Style == ColumnStyle.Button) v = new DataGridViewButtonColumn();
                else if (c.Style == ColumnStyle.URL) v = new DataGridViewLinkColumn();
                else if (c.Style == ColumnStyle.CheckBox || (type == typeof(bool) && c.ValueList == null && c.Style == ColumnStyle.Default))
                    v = new DataGridViewCheckBoxColumn { ThreeState = c.DataType != typeof(bool) && type == typeof(bool) };
                else v = new DataGridViewTextBoxColumn { CellTemplate = new TextCell() };
                v.Name = c.Key;
                v.Tag = c;
                v.SortMode = DataGridViewColumnSortMode.NotSortable;
                v.ValueType = c.ValueList != null ? typeof(object) : type;
                return v;
            }


            /// <summary>A text cell whose emptied text is null on a nullable column (Mono's view parses it with the converter of the number it held, which throws).</summary>
            private sealed class TextCell : DataGridViewTextBoxCell
            {
                public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) =>
                    formattedValue is string text && text.Length == 0 && OwningColumn?.Tag is UltraGridColumn c && System.Nullable.GetUnderlyingType(c.DataType) != null
                        ? null : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            /// <summary>The header element of a shown column (under an element for its column), after the creation filter ran on it.</summary>
            internal HeaderUIElement HeaderElement(UIElement parent, int columnIndex)
            {
                if (columnIndex < 0 || columnIndex >= Columns.Count) return null;
                var column = Columns[columnIndex];
                var columnElement = new UIElement(parent, column) { Rect = View.GetCellDisplayRectangle(columnIndex, -1, false) };
                var header = new HeaderUIElement(columnElement, column.Header) { Rect = columnElement.Rect };
                columnElement.ChildElements.Add(header);
                if (grid.CreationFilter != null && !grid.CreationFilter.BeforeCreateChildElements(header)) grid.CreationFilter.AfterCreateChildElements(header);
                return header;
            }

            /// <summary>The value of a list cell's typed text: the list's value for it, else the text itself (null when empty).</summary>
            private static object ListValue(IValueList list, string text)
            {
                int index = -1;
                var value = list.GetValue(text, ref index);
                return index >= 0 ? value : (text.Length == 0 ? null : (object)text);
            }

            internal UltraGridCell CellAt(int rowIndex, int columnIndex)
            {
                if (rowIndex < 0 || rowIndex >= RowTotal || columnIndex < 0 || columnIndex >= Columns.Count) return null;
                return rows[rowIndex].Cells[Columns[columnIndex]];
            }


            private void Hook()
            {
                View.CellValueNeeded += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell == null) return;
                    object value = cell.Row.GetValue(cell.Column);
                    // a list cell hands the view its text: Mono's view parses a typed text with the converter of the value it holds
                    e.Value = cell.ValueListResolved != null ? grid.FormatCell(cell, value) : value;
                };
                View.CellValuePushed += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell == null && e.RowIndex == RowTotal && e.ColumnIndex < Columns.Count)
                    {
                        var added = rows?.AddNewRow();
                        if (added == null) return;
                        cell = added.Cells[Columns[e.ColumnIndex]];
                    }
                    if (cell == null) return;
                    // Mono's view raises no CellParsing: a list cell's typed text is mapped to its value here, as CellParsing maps it
                    if (e.Value is string typed && cell.ValueListResolved != null) e.Value = ListValue(cell.ValueListResolved, typed);
                    object before = cell.Row.GetValue(cell.Column);
                    if (before == null ? e.Value == null || e.Value is DBNull || (e.Value is string es && es.Length == 0) : before.Equals(e.Value) || Equals(Convert.ToString(before), e.Value as string)) return;
                    grid.SetCellValue(cell, e.Value, true);
                };
                View.CellFormatting += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell == null) return;
                    if ((cell.ValueListResolved != null || (!string.IsNullOrEmpty(cell.Column.MaskInput) && string.IsNullOrEmpty(cell.Column.Format)))
                        && !(View.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                    {
                        e.Value = grid.FormatCell(cell, cell.Row.GetValue(cell.Column));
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
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    var list = cell?.ValueListResolved;
                    if (!(e.Value is string text)) return;
                    var mask = cell?.Column.MaskInput;
                    if (list == null && !string.IsNullOrEmpty(mask) && Infragistics.Win.UltraWinMaskedEdit.MaskUtil.IsNumeric(mask))
                    {
                        var number = Infragistics.Win.UltraWinMaskedEdit.MaskUtil.ParseNumber(text, cell.Column.FormatInfo as System.Globalization.CultureInfo ?? System.Globalization.CultureInfo.CurrentCulture);
                        e.Value = number.HasValue ? (object)number.Value : null;
                        e.ParsingApplied = true;
                        return;
                    }
                    if (list == null && !string.IsNullOrEmpty(mask) && Infragistics.Win.UltraWinMaskedEdit.MaskUtil.IsDate(mask))
                    {
                        var format = Infragistics.Win.UltraWinMaskedEdit.MaskUtil.DateFormat(mask);
                        if (DateTime.TryParseExact(text.Trim(), format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date)) e.Value = date;
                        else if (text.Trim().Trim('_', '/', '-', '.', ' ').Length == 0) e.Value = null;
                        else return;
                        e.ParsingApplied = true;
                        return;
                    }
                    if (list == null) return;
                    e.Value = ListValue(list, text);
                    e.ParsingApplied = true;
                };
                View.CellBeginEdit += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell != null && cell.Activation != Activation.AllowEdit) { e.Cancel = true; return; }
                    var args = new CancelEventArgs();
                    grid.OnBeforeEnterEditMode(args);
                    if (args.Cancel) { e.Cancel = true; return; }
                    grid.editingCell = cell;
                    grid.editingView = View;
                    grid.OnAfterEnterEditMode(EventArgs.Empty);
                };
                View.CellEndEdit += (s, e) =>
                {
                    grid.editingCell = null;
                    grid.OnAfterExitEditMode(EventArgs.Empty);
                };
                View.CellValidating += (s, e) =>
                {
                    if (!View.IsCurrentCellInEditMode) return;
                    var args = new BeforeExitEditModeEventArgs(false, false);
                    grid.OnBeforeExitEditMode(args);
                    e.Cancel = args.Cancel;
                };
                // A value-list cell is edited in a plain text box that offers the list's texts
                // only as autocomplete suggestions. It has no drop-down button or list, unlike the
                // drop-down that Infragistics shows for such a cell.
                View.EditingControlShowing += (s, e) =>
                {
                    if (e.Control is TextBox box)
                    {
                        box.TextChanged -= EditorTextChanged;
                        box.TextChanged += EditorTextChanged;
                        var resolved = grid.editingCell?.ValueListResolved;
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
                        var cell = CellAt(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                        if (cell != null) grid.OnCellChange(new CellEventArgs(cell));
                    }
                };
                View.CurrentCellChanged += (s, e) =>
                {
                    if (suppressActivate || (!IsMain && !View.ContainsFocus) || (IsMain && !ready)) return;
                    var c = View.CurrentCell;
                    var cell = c == null ? null : CellAt(c.RowIndex, c.ColumnIndex);
                    if (c != null && cell == null) return;
                    grid.ChangeActive(cell?.Row, cell);
                };
                View.CellClick += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell == null) return;
                    if (grid.activeCell != cell) grid.ChangeActive(cell.Row, cell);
                    // Mono's view raises CellClick at the press and toggles a check box at the release: its ClickCell waits
                    // for the release, when the cell's Text gives the new state (as the forms' ClickCell handlers read it)
                    if (View.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) checkBoxClicked = cell;
                    else grid.OnClickCell(new ClickCellEventArgs(cell));
                    if (editOnClick && !View.IsCurrentCellInEditMode && View.CurrentCell != null && View.CurrentCell.RowIndex == e.RowIndex && View.CurrentCell.ColumnIndex == e.ColumnIndex)
                        View.BeginEdit(true);
                };
                View.CellMouseUp += (s, e) =>
                {
                    var cell = checkBoxClicked;
                    checkBoxClicked = null;
                    if (cell != null && cell == CellAt(e.RowIndex, e.ColumnIndex)) grid.OnClickCell(new ClickCellEventArgs(cell));
                };
                View.CellContentClick += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell != null && View.Columns[e.ColumnIndex] is DataGridViewButtonColumn) grid.OnClickCellButton(new CellEventArgs(cell));
                };
                View.CellDoubleClick += (s, e) =>
                {
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    if (cell != null) grid.OnDoubleClickCell(new DoubleClickCellEventArgs(cell));
                };
                View.ColumnHeaderMouseDoubleClick += (s, e) =>
                {
                    if (e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count) grid.OnDoubleClickHeader(new DoubleClickHeaderEventArgs(Columns[e.ColumnIndex].Header));
                };
                View.ColumnHeaderMouseClick += (s, e) =>
                {
                    if (e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
                    var column = Columns[e.ColumnIndex];
                    if (HasHeaderCheckBox(column)) ToggleHeaderCheckBox(column);
                    else if (rows != null && (Band.Resolve(o => o.HeaderClickAction, HeaderClickAction.Default) == HeaderClickAction.SortMulti ||
                                              Band.Resolve(o => o.HeaderClickAction, HeaderClickAction.Default) == HeaderClickAction.SortSingle))
                    {
                        // SortMulti is handled exactly as SortSingle: each header click sorts the
                        // rows by the clicked column alone. Infragistics lets SortMulti build a
                        // sort over several columns.
                        column.SortIndicator = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
                        rows.SortBy(column, column.SortIndicator == SortIndicator.Descending);
                        View.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = column.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.Ascending;
                        View.Invalidate();
                    }
                    if (grid.CreationFilter != null)
                        (HeaderElement(grid.MainUIElement, e.ColumnIndex)?.GetDescendant(typeof(ImageAndTextButtonUIElement)) as ImageAndTextButtonUIElement)?.PerformClick();
                };
                View.CellPainting += (s, e) =>
                {
                    if (e.RowIndex >= 0)
                    {
                        // an image the code put on the cell (ValidateHighlight's error icons) is drawn at its side
                        var cell = CellAt(e.RowIndex, e.ColumnIndex);
                        var image = cell != null && cell.HasAppearance ? cell.Appearance.ResolveImage(null) : null;
                        if (image == null) return;
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        int size = Math.Min(16, e.CellBounds.Height - 2);
                        int x = cell.Appearance.ImageHAlign == HAlign.Left ? e.CellBounds.Left + 1 : e.CellBounds.Right - size - 1;
                        e.Graphics.DrawImage(image, new Rectangle(x, e.CellBounds.Top + (e.CellBounds.Height - size) / 2, size, size));
                        e.Handled = true;
                        return;
                    }
                    if (e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
                    var column = Columns[e.ColumnIndex];
                    if (!HasHeaderCheckBox(column)) return;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    var state = HeaderCheckState(column);
                    var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
                    ControlPaint.DrawCheckBox(e.Graphics, box, state == CheckState.Checked ? ButtonState.Checked : state == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
                    e.Handled = true;
                };
                View.CellToolTipTextNeeded += (s, e) =>
                {
                    if (e.RowIndex < 0 || e.RowIndex >= RowTotal) return;
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    e.ToolTipText = (cell != null ? cell.ToolTipText : null) ?? rows[e.RowIndex].ToolTipText ?? e.ToolTipText;
                };
                View.RowPostPaint += (s, e) =>
                {
                    var style = Band.Resolve(o => o.RowSelectorNumberStyle, RowSelectorNumberStyle.Default);
                    // All three number styles draw the same number, which is the row's position in
                    // the view plus one. Infragistics gives RowIndex, VisibleIndex and ListIndex
                    // separate meanings, which can differ once rows are sorted.
                    if (style != RowSelectorNumberStyle.RowIndex && style != RowSelectorNumberStyle.VisibleIndex && style != RowSelectorNumberStyle.ListIndex) return;
                    if (!View.RowHeadersVisible || e.RowIndex >= RowTotal) return;
                    var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, View.RowHeadersWidth, e.RowBounds.Height);
                    TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), View.Font, bounds, View.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                };
                View.DataError += (s, e) =>
                {
                    e.ThrowException = false;
                    var cell = CellAt(e.RowIndex, e.ColumnIndex);
                    // a refused text leaves the cell with its value (Mono's view would keep it in edit mode and refuse it at each commit)
                    if (cell != null && (e.Context & DataGridViewDataErrorContexts.Commit) != 0 && !grid.RaiseDataError(cell, e.Exception, View.CurrentCell?.EditedFormattedValue).StayInEditMode) View.CancelEdit();
                };
                // the grid's own view passes its keys and mouse on through HostControl already; a child band's view passes them here
                bool passOn() => View != grid.HostedControl;
                View.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Delete && !View.IsCurrentCellInEditMode && View.SelectedRows.Count > 0 &&
                        Band.Resolve(o => o.AllowDelete, DefaultableBoolean.Default) == DefaultableBoolean.True)
                    {
                        grid.DeleteRows(View.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < RowTotal).OrderBy(r => r.Index).Select(r => rows[r.Index]).ToArray(), true);
                        e.Handled = true;
                    }
                    if (passOn()) grid.OnKeyDown(e);
                };
                View.KeyPress += (s, e) => { if (passOn()) grid.OnKeyPress(e); };
                View.KeyUp += (s, e) => { if (passOn()) grid.OnKeyUp(e); };
                View.MouseDown += (s, e) => { if (passOn()) grid.OnMouseDown(e); };
                View.MouseUp += (s, e) => { if (passOn()) grid.OnMouseUp(e); };
                View.MouseClick += (s, e) => { if (passOn()) grid.OnMouseClick(e); };
                View.MouseDoubleClick += (s, e) => { if (passOn()) grid.OnMouseDoubleClick(e); };
                View.MouseMove += (s, e) => { if (passOn()) grid.OnMouseMove(e); };
                View.Click += (s, e) => { if (passOn()) grid.OnClick(e); };
                View.DoubleClick += (s, e) => { if (passOn()) grid.OnDoubleClick(e); };
                View.Enter += (s, e) => grid.OnEnter(e);
                View.Leave += (s, e) =>
                {
                    if (grid.UpdateMode == UpdateMode.OnRowChangeOrLostFocus || grid.UpdateMode == UpdateMode.OnCellChangeOrLostFocus) grid.UpdateData();
                    grid.OnLeave(e);
                };
            }

            private void EditorTextChanged(object sender, EventArgs e)
            {
                if (grid.editingCell != null && View.IsCurrentCellInEditMode) grid.OnCellChange(new CellEventArgs(grid.editingCell));
            }

            private static bool HasHeaderCheckBox(UltraGridColumn column) =>
                column.Header.CheckBoxVisibility == HeaderCheckBoxVisibility.Always ||
                (column.Header.CheckBoxVisibility == HeaderCheckBoxVisibility.WhenUsingCheckEditor &&
                 (column.Style == ColumnStyle.CheckBox || (System.Nullable.GetUnderlyingType(column.DataType) ?? column.DataType) == typeof(bool)));

            private CheckState HeaderCheckState(UltraGridColumn column)
            {
                var values = (rows ?? Enumerable.Empty<UltraGridRow>()).Select(r => r.GetValue(column)).ToList();
                if (values.Count == 0 || values.All(v => !IsTrue(v))) return CheckState.Unchecked;
                return values.All(IsTrue) ? CheckState.Checked : CheckState.Indeterminate;
            }

            private static bool IsTrue(object v) => v is bool b ? b : v != null && bool.TryParse(v.ToString(), out var p) && p;

            /// <summary>Checks (or unchecks, when all are checked) the column in every row, then raises AfterHeaderCheckStateChanged.</summary>
            private void ToggleHeaderCheckBox(UltraGridColumn column)
            {
                if (View.IsCurrentCellInEditMode) View.EndEdit();
                bool value = HeaderCheckState(column) != CheckState.Checked;
                foreach (var r in (rows ?? Enumerable.Empty<UltraGridRow>()).ToList())
                {
                    var cell = r.Cells[column];
                    if (cell.Activation == Activation.AllowEdit && column.CellActivation == Activation.AllowEdit) grid.SetCellValue(cell, value, true);
                }
                grid.OnAfterHeaderCheckStateChanged(new AfterHeaderCheckStateChangedEventArgs(column, rows));
                View.Invalidate();
            }

        }
    }
}
