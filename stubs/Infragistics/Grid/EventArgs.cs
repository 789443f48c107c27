// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): the grid's event args and handlers.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; }
        public bool ReInitialize { get; }
    }

    public class InitializeGroupByRowEventArgs : EventArgs
    {
        public InitializeGroupByRowEventArgs(UltraGridGroupByRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridGroupByRow Row { get; }
        public bool ReInitialize { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }

    public class DoubleClickCellEventArgs : CellEventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool cancellingEditOperation) { ForceExit = forceExit; CancellingEditOperation = cancellingEditOperation; }
        public bool ForceExit { get; }
        public bool CancellingEditOperation { get; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; }
        public UltraGridAction Action => UltraGridAction;
        public UltraGridAction UltraAction => UltraGridAction;
    }

    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; }
        public bool ForceExit { get; }
        public bool StayInEditMode { get; set; } = true;
        public bool RaiseErrorEvent { get; set; } = true;
        public bool RestoreOriginalValue { get; set; } = true;
    }

    public class DataErrorInfo
    {
        public DataErrorInfo(Exception exception, object invalidValue, UltraGridRow row, UltraGridCell cell, DataErrorSource source, string errorText)
        {
            Exception = exception; InvalidValue = invalidValue; Row = row; Cell = cell; Source = source; ErrorText = errorText;
        }
        public Exception Exception { get; }
        public object InvalidValue { get; }
        public UltraGridRow Row { get; }
        public UltraGridCell Cell { get; }
        public DataErrorSource Source { get; }
        public string ErrorText { get; }
        public Type DataErrorPropertyType => Cell?.Column.DataType;
    }

    /// <summary>A value the grid could not convert to its column's type.</summary>
    public class TypeConversionException : Exception
    {
        public TypeConversionException(string message, Exception inner) : base(message, inner) { }
    }

    public class MultiCellOperationErrorInfo
    {
        public MultiCellOperationErrorInfo(UltraGridCell errorCell) { ErrorCell = errorCell; }
        public UltraGridCell ErrorCell { get; }
    }

    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(DataErrorInfo info)
        {
            DataErrorInfo = info;
            ErrorText = info?.ErrorText;
            ErrorType = ErrorType.Data;
        }
        public ErrorEventArgs(MultiCellOperationErrorInfo info, string errorText)
        {
            MultiCellOperationErrorInfo = info;
            ErrorText = errorText;
            ErrorType = ErrorType.MultiCellOperation;
        }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; }
        public DataErrorInfo DataErrorInfo { get; }
        public MultiCellOperationErrorInfo MultiCellOperationErrorInfo { get; }
        public bool RetainDataErrorIcon { get; set; }
        public bool DisplayPromptMsg { get; set; } = true;
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
        public BeforeRowInsertEventArgs(UltraGridBand band, UltraGridRow parentRow) { Band = band; ParentRow = parentRow; }
        public UltraGridBand Band { get; }
        public UltraGridRow ParentRow { get; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
        public AfterHeaderCheckStateChangedEventArgs(UltraGridColumn column, RowsCollection rows) { Column = column; Rows = rows; }
        public UltraGridColumn Column { get; }
        public RowsCollection Rows { get; }
    }

    public class DoubleClickHeaderEventArgs : EventArgs
    {
        public DoubleClickHeaderEventArgs(ColumnHeader header) { Header = header; }
        public ColumnHeader Header { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeGroupByRowEventHandler(object sender, InitializeGroupByRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);
    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);
    public delegate void DoubleClickHeaderEventHandler(object sender, DoubleClickHeaderEventArgs e);
}
