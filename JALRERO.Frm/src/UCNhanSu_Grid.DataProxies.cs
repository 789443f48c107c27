/*
 * Gives the grid control a set of static forwarding helpers, each taking loosely typed object
 * arguments, casting them to one concrete grid, form, dialog, model or service type, and
 * performing exactly one member read, write or call on it. Every helper carries NoInlining, so
 * each stays a separate call frame instead of being folded into its caller. None holds state or
 * checks its inputs: an argument of the wrong type throws InvalidCastException at the cast, and a
 * null target throws NullReferenceException at the member access. The row helpers chain in order:
 * fetch the grid's rows, obtain an enumerator, advance it, then read its current row.
 */
namespace JALRERO.Frm
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using JALRERO.Core595.Domain;
    using JALRERO.Core595.Model;
    using JALRERO.Interfaces595;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;

    public partial class UCNhanSu_Grid : System.Windows.Forms.UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowEnumeratorCurrent(object enumerator)
        {
            // Reads the row the enumerator currently points at, so it is only meaningful after
            // RowEnumeratorMoveNext has returned true; the enumerator normally comes from
            // GetRowsEnumerator.
            return ((RowEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RowEnumeratorMoveNext(object enumerator)
        {
            // Advances the enumerator and returns false once no rows remain, which is the loop
            // condition for walking rows one at a time together with GetRowEnumeratorCurrent.
            return ((RowEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Removes every row currently selected in the grid; displayPrompt is passed straight
        /// through, so true lets the grid ask the user to confirm before deleting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteSelectedGridRows(object grid, bool displayPrompt)
        {
            ((UltraGrid)grid).DeleteSelectedRows(displayPrompt);
        }

        /// <summary>
        /// Works on any row, cell or column, since all derive from GridItemBase; true adds the item
        /// to the grid's selection and false removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridItemSelected(object item, bool value)
        {
            ((GridItemBase)item).Selected = value;
        }

        /// <summary>
        /// Makes the item the grid's active one when value is true; activation is separate from
        /// selection and can be set on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridItemActivated(object item, bool value)
        {
            ((GridItemBase)item).Activated = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Returns the exception's Message boxed as object, so callers cast it back to string
            // for display or logging.
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormShowInTaskbar(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowInTaskbar = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetConfirmCheckBoxChecked(object form)
        {
            // Reads the check box state from the confirmation form; a caller wants the value the
            // user left, so it is read once the form has closed.
            return ((JALRERO.Frm.ModuleNhanSu595.FMessageConfirmWithCheckBox)form).CheckBoxChecked;
        }

        /// <summary>
        /// Title, FileName and Filter are meant to be set before ShowCommonDialog opens the dialog,
        /// and GetFileDialogFileName reads the user's choice afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogTitle(object dialog, object value)
        {
            ((System.Windows.Forms.FileDialog)dialog).Title = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFileName(object dialog, object value)
        {
            ((System.Windows.Forms.FileDialog)dialog).FileName = (string)value;
        }

        /// <summary>
        /// The filter string uses description|pattern pairs separated by further bars, for example
        /// "Excel|*.xls|All|*.*"; a string with an odd number of parts makes the dialog throw
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object dialog, object value)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            // Blocks until the user closes the dialog; DialogResult.OK means a file was picked and
            // FileName holds its path, while Cancel leaves the earlier value in place.
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileDialogFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPathExtension(object path)
        {
            // Path.GetExtension keeps the leading period, so "C:\out\list.xls" yields ".xls", and
            // a null path yields null.
            return System.IO.Path.GetExtension((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            // Uses the string inequality operator, which compares by ordinal value and tolerates
            // nulls: "a" against "A" gives true, and null against null gives false.
            return ((string)left != (string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            // Returns the control's Text boxed as object; for an editor this is the displayed
            // text, which may differ from the value GetTextEditorValue returns.
            return ((System.Windows.Forms.Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteIniFile(object iniFile, object section, object key, object value)
        {
            ((Utils.IniFile)iniFile).Write((string)section, (string)key, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            // Returns the grid's top-level rows collection, the starting point for
            // GetRowsEnumerator.
            return ((UltraGridBase)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowsEnumerator(object rows, GridRowType rowType, object band, object lowestLevelBand)
        {
            // The row type, the band and the lowest-level band are forwarded unchanged and limit
            // which rows the enumerator visits across the band hierarchy.
            return ((RowsCollection)rows).GetRowEnumerator(rowType, (UltraGridBand)band, (UltraGridBand)lowestLevelBand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewBandRow(object band)
        {
            // Appends a new row to the given band and returns it, so the caller can fill its cells
            // right away.
            return ((UltraGridBand)band).AddNew();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object column)
        {
            // Returns the column's position inside its band's column collection, not a position in
            // the visible column order.
            return ((UltraGridColumn)column).Index;
        }

        /// <summary>
        /// Binds the combo editor to the data source; DisplayMember and ValueMember, set by the
        /// helpers below, name properties of that source's items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboEditorDataSource(object combo, object dataSource)
        {
            ((UltraComboEditor)combo).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((System.Windows.Forms.Control)control).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTenDangNhap(object info)
        {
            // Reads a value from the shared ThongTin object and returns it boxed for string use.
            return ((ThongTin)info).TenDangNhap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTenDonVi(object info)
        {
            return ((ThongTin)info).TenDonVi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KhoiTaoPhongBanMacDinh(object service, object first, object second, object third)
        {
            // Passes the three strings to the service unchanged and returns its boolean result as
            // is.
            return ((InsPhongBan595Service)service).KhoiTaoPhongBanMacDinh((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboEditorDisplayMember(object combo, object value)
        {
            ((UltraComboEditor)combo).DisplayMember = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboEditorValueMember(object combo, object value)
        {
            ((UltraComboEditor)combo).ValueMember = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboEditorSelectedIndex(object combo, int index)
        {
            ((UltraComboEditor)combo).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLaoDongList(object list)
        {
            ((List<NsLaoDongModel>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPhuLucList(object list)
        {
            ((List<TK1TS_PhuLuc_595_Model>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearThanhVienList(object list)
        {
            ((List<TK1TS_ThanhVien_595_Model>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object bindingSource, object dataSource)
        {
            ((System.Windows.Forms.BindingSource)bindingSource).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((UltraGridBase)grid).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateUltraControl(object control)
        {
            ((UltraControlBase)control).Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetTextToComboRow(object row, object first, object second)
        {
            // Hands the row and both strings to the shared grid utility unchanged and adds no
            // logic of its own.
            Frm.Utils.UIGrid.GetTextToComboRow((UltraGridRow)row, (string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckValueCell(object cell)
        {
            // Returns the utility's verdict on the cell unchanged.
            return Frm.Utils.UIGrid.CheckValueCell((UltraGridCell)cell);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FixColumnDate(object column)
        {
            // The three FixColumn helpers each pass one column to the shared column utility; which
            // one is called decides the date, month-year or year column setup.
            Frm.Utils.UIGridColumn.FixColumnDate((UltraGridColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FixColumnMonthYear(object column)
        {
            Frm.Utils.UIGridColumn.FixColumnMonthYear((UltraGridColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellText(object cell)
        {
            // Returns the cell's displayed text, which GetMonthYear and GetYear take as input.
            return ((UltraGridCell)cell).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMonthYear(object text)
        {
            return System.StringUtil.getMonthYear((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FixColumnYear(object column)
        {
            Frm.Utils.UIGridColumn.FixColumnYear((UltraGridColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetYear(object text)
        {
            return System.StringUtil.getYear((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LogExceptionAddMessage(object exception, object first, object second)
        {
            // Returns the logging utility's result boxed as object; the exception and both strings
            // are passed through unchanged.
            return System.LogFile.LogExceptionAddMessage((Exception)exception, (string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellActivation(object cell, Activation activation)
        {
            ((UltraGridCell)cell).Activation = activation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).Enabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second, object third)
        {
            // string.Concat with object arguments turns null into an empty string and calls
            // ToString on the rest, so ("A", 1, null) gives "A1".
            return string.Concat(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditorValue(object editor)
        {
            // Returns the editor's Value rather than its Text, so the result can be null or a
            // non-string object.
            return ((TextEditorControlBase)editor).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLaoDongModelStt(object model, int value)
        {
            ((NsLaoDongModel)model).STT = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaPhongBan(object laoDong)
        {
            // The department code and the location code getters and setters below read or write
            // one string property on nsLaoDongBase each, without checking that a code exists in
            // any list.
            return ((nsLaoDongBase)laoDong).MaPhongBan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaPhongBan(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).MaPhongBan = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPhongBanTen(object phongBan)
        {
            return ((nsPhongBan595)phongBan).ten;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid GetLaoDongId(object laoDong)
        {
            // Returns the Guid as a value, so the result can be passed straight to
            // GetPhuLucByIdLaoDong with no unboxing.
            return ((nsLaoDongBase)laoDong).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPhuLucByIdLaoDong(object service, Guid idLaoDong)
        {
            // Asks the service for the records tied to this identifier; the result is returned
            // boxed, so the caller must cast it to the type the service returns.
            return ((ItkTK1TS_PhuLuc_595Service)service).GetByIDLaoDong(idLaoDong);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHotenChuho(object phuLuc)
        {
            // Reads a name field from the domain record and returns it boxed.
            return ((JALRERO.Core595.Domain.TK1_TS.PhuLuc)phuLuc).Hoten_Chuho;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPhuLucModelStt(object model, int value)
        {
            ((PhuLuc_TK1TS_Model)model).STT = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPhuLucModelIsNtg(object model, int value)
        {
            ((PhuLuc_TK1TS_Model)model).IS_NTG = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWriteExcelNameProperty(object item, object value)
        {
            ((DictonaryWriteExcel)item).NameProperty = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWriteExcelCellIndex(object item, CellExcel value)
        {
            ((DictonaryWriteExcel)item).CellIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            // ToLower uses the current culture's casing rules, and a null text throws
            // NullReferenceException.
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatinhKS(object laoDong)
        {
            return ((nsLaoDongBase)laoDong).Matinh_KS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDanhMucTen(object item)
        {
            // Reads the name from any catalogue item derived from dmBase, so one helper covers
            // every item type of that family.
            return ((JALRERO.Core595.DanhMuc.dmBase)item).ten;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMatinhKS(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).Matinh_KS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMahuyenKS(object laoDong)
        {
            return ((nsLaoDongBase)laoDong).Mahuyen_KS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMahuyenKS(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).Mahuyen_KS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaxaKS(object laoDong)
        {
            return ((nsLaoDongBase)laoDong).Maxa_KS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxaKS(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).Maxa_KS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatinhNN(object laoDong)
        {
            return ((nsLaoDongBase)laoDong).Matinh_NN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMatinhNN(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).Matinh_NN = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMahuyenNN(object laoDong)
        {
            return ((nsLaoDongBase)laoDong).Mahuyen_NN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMahuyenNN(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).Mahuyen_NN = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaxaNN(object laoDong)
        {
            return ((nsLaoDongBase)laoDong).Maxa_NN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxaNN(object laoDong, object value)
        {
            ((nsLaoDongBase)laoDong).Maxa_NN = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWriteExcelCellIndexValue(object item, int value)
        {
            ((DictonaryWriteExcel)item)._CellIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExpressionEqual(object left, object right)
        {
            // Builds a BinaryExpression of node type Equal; it throws ArgumentNullException for a
            // null operand and InvalidOperationException when the two operand types have no
            // equality operator.
            return System.Linq.Expressions.Expression.Equal((System.Linq.Expressions.Expression)left, (System.Linq.Expressions.Expression)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid NewGuid()
        {
            // Each call returns a new random Guid, used as the identifier for SetDomainId.
            return Guid.NewGuid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDomainId(object entity, Guid id)
        {
            ((domain)entity).ID = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPhuLucIdLaoDong(object phuLuc, Guid id)
        {
            ((TK1TS_PhuLuc_595Base)phuLuc).ID_LaoDong_595 = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThanhVienIdLaoDong(object thanhVien, Guid id)
        {
            ((TK1TS_ThanhVien_595Base)thanhVien).ID_LaoDong_595 = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid GetDomainId(object entity)
        {
            return ((domain)entity).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThanhVienIdPhuLuc(object thanhVien, Guid id)
        {
            ((TK1TS_ThanhVien_595Base)thanhVien).ID_PhuLuc_595 = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainerControl(object control, bool disposing)
        {
            ((UCNhanSu_Grid)control).Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelClientArea(object panel)
        {
            // Child controls of an UltraPanel go into its ClientArea, so the collection to add to
            // is taken from this object rather than from the panel.
            return ((UltraPanel)panel).ClientArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetSystemControlColor()
        {
            // SystemColors.Control follows the user's Windows color scheme instead of a fixed
            // value.
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelColor(object linkLabel, System.Drawing.Color color)
        {
            ((LinkLabel)linkLabel).LinkColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object label, bool value)
        {
            ((System.Windows.Forms.Label)label).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((System.Windows.Forms.ListControl)listControl).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object comboBox)
        {
            // Returns the live item collection, which AddComboBoxItemRange then fills.
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItemRange(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }
    }
}
