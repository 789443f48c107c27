// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): the grid's enums, values the code uses.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, EditAndSelectText, CellSelect, RowSelect }
    public enum CellHottrackInvalidationStyle { Default, Never, Always }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    /// <summary>
    /// Holds only some of the column styles that Infragistics defines. Each style gets its number
    /// from its place in this list.
    /// </summary>
    public enum ColumnStyle
    {
        Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, URL,
        Integer, IntegerWithSpin, IntegerNonNegative, IntegerNonNegativeWithSpin, IntegerPositive, IntegerPositiveWithSpin,
        Double, DoubleWithSpin, DoubleNonNegative, DoubleNonNegativeWithSpin, DoublePositive,
    }
    public enum GridRowType { DataRow, GroupByRow, FilterRow, SummaryRow }
    public enum UpdateMode { OnRowChangeOrLostFocus, OnRowChange, OnCellChange, OnCellChangeOrLostFocus, OnUpdate }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum ScrollStyle { Default, Immediate, Deferred }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum HeaderCheckBoxVisibility { Default, Never, Always, WhenUsingCheckEditor }
    public enum HeaderCheckBoxAlignment { Default, Left, Center, Right, Top, Bottom }
    public enum HeaderCheckBoxSynchronization { Default, None, Band, RowsCollection }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnCellActivate, OnRowActivate }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    [Flags] public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, Cut = 4, Delete = 8, Paste = 16, Undo = 32, Redo = 64 }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, VisibleIndex, ListIndex }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    /// <summary>
    /// Lists only some of the actions that Infragistics defines. Each action gets its number from
    /// its place in this list.
    /// </summary>
    public enum UltraGridAction
    {
        EnterEditMode, ExitEditMode, BelowCell, AboveCell, NextCell, PrevCell, NextCellByTab, PrevCellByTab,
        FirstCellInRow, LastCellInRow, FirstRowInGrid, LastRowInGrid, FirstRowInBand, LastRowInBand, NextRow, PrevRow,
        ActivateCell, Copy, Paste, Cut, DeleteRows, ToggleDropdown, UndoCell, CommitRow,
    }
    public enum Nullable { Automatic, Null, EmptyString, Nothing, Disallow }
    public enum FixedHeaderIndicator { Default, Button, None }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FilterOperandStyle { Default, None, Disabled, Edit, DropDownList, Combo, FilterUIProvider }
    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
    [Flags] public enum SpecialRowSeparator { Default = 0, None = 1, FilterRow = 2, TemplateAddRow = 4, FixedRows = 8, SummaryRow = 16, All = 31 }
    public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, RowsAndCells }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    public enum LabelPosition { Default, None, Left, Top, Right, Bottom, LabelOnly }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
    public enum SiblingRow { First, Last, Next, Previous }
    public enum RefreshRow { None, RefreshDisplay, FireInitializeRow, ReloadData }
    public enum DataErrorSource { CellUpdate, RowAdd, RowUpdate, RowDelete, Unspecified }
    public enum ErrorType { Data, MultiCellOperation, Mask, Generic, Printing }
}
