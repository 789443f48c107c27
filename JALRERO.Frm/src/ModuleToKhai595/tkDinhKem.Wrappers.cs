/*
 * Thin static adapters. Each takes its arguments as object, casts them to the concrete grid,
 * editor, control, dialog, file-system or string type, and does one property read, property write
 * or call. Results come back as object or as a plain value. They hold no state and need no call
 * order, except where the wrapped API pairs calls itself. A wrong argument type fails at run time
 * with InvalidCastException rather than at compile time, and a null target fails with
 * NullReferenceException.
 */
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using System.Net.Security;
using Ionic.Zip;
using System.Diagnostics;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using JALRERO.Service595;
using OfficeOpenXml.DataValidation;
using System.Xml.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Linq;
namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkDinhKem : UcBase595
    {
        /// <summary>
        /// Sets how Tab moves between cells for the whole layout; InitializeLayout sets this
        /// property to NextCell directly.
        /// </summary>
        internal static void SetTabNavigation(object layout, Infragistics.Win.UltraWinGrid.TabNavigation value)
        {
            ((UltraGridLayout)layout).TabNavigation = value;
        }

        /// <summary>
        /// Returns the layout-wide Override, which holds the defaults every band inherits unless
        /// the band sets its own.
        /// </summary>
        internal static object GetOverride(object layout)
        {
            return ((UltraGridLayout)layout).Override;
        }

        /// <summary>
        /// value is a flags enum, so callers combine entries such as Copy | Paste; any flag left
        /// out is turned off.
        /// </summary>
        internal static void SetAllowMultiCellOperations(object gridOverride, AllowMultiCellOperation value)
        {
            ((UltraGridOverride)gridOverride).AllowMultiCellOperations = value;
        }

        internal static void SetCellClickAction(object gridOverride, CellClickAction value)
        {
            ((UltraGridOverride)gridOverride).CellClickAction = value;
        }

        /// <summary>
        /// Reads the layout handed to an InitializeLayout handler; any other event-args type fails
        /// the cast.
        /// </summary>
        internal static object GetLayout(object e)
        {
            return ((InitializeLayoutEventArgs)e).Layout;
        }

        internal static object GetBands(object layout)
        {
            return ((UltraGridLayout)layout).Bands;
        }

        /// <summary>
        /// Index 0 is the root band, the one InitializeLayout configures.
        /// </summary>
        internal static object GetBand(object bands, int index)
        {
            return ((BandsCollection)bands)[index];
        }

        internal static void SetWrapHeaderText(object gridOverride, DefaultableBoolean value)
        {
            ((UltraGridOverride)gridOverride).WrapHeaderText = value;
        }

        internal static object GetHeaderAppearance(object gridOverride)
        {
            return ((UltraGridOverride)gridOverride).HeaderAppearance;
        }

        internal static object GetFontData(object appearance)
        {
            // FontData belongs to the appearance, so setting Bold through it changes that
            // appearance's font.
            return ((AppearanceBase)appearance).FontData;
        }

        internal static void SetBold(object fontData, DefaultableBoolean value)
        {
            ((FontData)fontData).Bold = value;
        }

        internal static void SetRowSizing(object gridOverride, RowSizing value)
        {
            ((UltraGridOverride)gridOverride).RowSizing = value;
        }

        internal static void SetAutoFitStyle(object layout, AutoFitStyle value)
        {
            ((UltraGridLayout)layout).AutoFitStyle = value;
        }

        internal static object GetColumns(object band)
        {
            return ((UltraGridBand)band).Columns;
        }

        /// <summary>
        /// key is cast to string, so it must be a column key such as a NameProperty result; any
        /// other type fails the cast.
        /// </summary>
        internal static object GetColumn(object columns, object key)
        {
            return ((ColumnsCollection)columns)[(string)key];
        }

        /// <summary>
        /// CellButtonAppearance styles the button drawn in button-style cells, separately from the
        /// CellAppearance that InitializeLayout sets.
        /// </summary>
        internal static object GetCellButtonAppearance(object column)
        {
            return ((UltraGridColumn)column).CellButtonAppearance;
        }

        internal static object GetKeyActionMappings(object grid)
        {
            return ((UltraGrid)grid).KeyActionMappings;
        }

        /// <summary>
        /// Both arguments are cast to base types, so this works on the grid's KeyActionMappings,
        /// the collection InitializeLayout removes Space entries from.
        /// </summary>
        internal static void RemoveKeyActionMapping(object mappings, object mapping)
        {
            ((KeyActionMappingsBase)mappings).Remove((KeyActionMappingBase)mapping);
        }

        /// <summary>
        /// Passing true for sizeHiddenColumns also sizes hidden columns; autoSizeType chooses which
        /// rows are measured, for example VisibleRows.
        /// </summary>
        internal static void PerformAutoResizeColumns(object layout, bool sizeHiddenColumns, PerformAutoSizeType autoSizeType)
        {
            ((UltraGridLayout)layout).PerformAutoResizeColumns(sizeHiddenColumns, autoSizeType);
        }

        internal static object GetButtonAppearance(object button)
        {
            return ((EditorButtonBase)button).Appearance;
        }

        /// <summary>
        /// ButtonsRight holds the buttons drawn at the editor's right edge, where InitializeLayout
        /// places its search-image button.
        /// </summary>
        internal static object GetButtonsRight(object editor)
        {
            return ((EditorButtonControlBase)editor).ButtonsRight;
        }

        internal static int AddButton(object buttons, object button)
        {
            return ((EditorButtonsCollection)buttons).Add((EditorButtonBase)button);
        }

        /// <summary>
        /// editor must be a Component, such as an UltraTextEditor; the column then edits its cells
        /// through that editor.
        /// </summary>
        internal static void SetEditorComponent(object column, object editor)
        {
            ((UltraGridColumn)column).EditorComponent = (Component)editor;
        }

        internal static object GetEventRow(object e)
        {
            return ((RowEventArgs)e).Row;
        }

        internal static object GetTenDonVi(object thongTin)
        {
            return ((ThongTin)thongTin).TenDonVi;
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((UltraGridCell)cell).Value = value;
        }

        /// <summary>
        /// Local time, the same clock AfterRowInsert formats for its date cells.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static object GetInitializeRow(object e)
        {
            return ((InitializeRowEventArgs)e).Row;
        }

        internal static object GetItemBand(object item)
        {
            return ((GridItemBase)item).Band;
        }

        /// <summary>
        /// Exists works on any keyed Infragistics collection, such as a band's columns; it is the
        /// check InitializeRow makes for DuongDanFile and chon.
        /// </summary>
        internal static bool KeyExists(object collection, object key)
        {
            return ((Infragistics.Shared.KeyedSubObjectsCollectionBase)collection).Exists((string)key);
        }

        /// <summary>
        /// True when the grid initializes a row it has initialized before; InitializeRow answers
        /// that case by clearing both icons.
        /// </summary>
        internal static bool IsReInitialize(object e)
        {
            return ((InitializeRowEventArgs)e).ReInitialize;
        }

        /// <summary>
        /// The check itself is done in UIGrid.CheckValueCell; this method only casts the cell.
        /// </summary>
        internal static bool CheckValueCell(object cell)
        {
            return UIGrid.CheckValueCell((UltraGridCell)cell);
        }

        internal static bool IsDiaBanHN(object thongTin)
        {
            return ((ThongTin)thongTin).DiaBanHN;
        }

        internal static object GetEventCell(object e)
        {
            return ((CellEventArgs)e).Cell;
        }

        internal static object GetCellColumn(object cell)
        {
            return ((UltraGridCell)cell).Column;
        }

        /// <summary>
        /// Key is the string a column or band is looked up by, the value OnClickCellButton compares
        /// with NameProperty names.
        /// </summary>
        internal static object GetKey(object item)
        {
            return ((Infragistics.Shared.KeyedSubObjectBase)item).Key;
        }

        internal static void SetRestoreDirectory(object dialog, bool value)
        {
            ((FileDialog)dialog).RestoreDirectory = value;
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatTwo(null, "x") gives "x"; this
        /// is how FilterDoc and further filter entries are joined.
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// The cast is to OpenFileDialog, so a SaveFileDialog fails here; the other dialog setters
        /// accept any FileDialog.
        /// </summary>
        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        internal static object GetCaptionFont()
        {
            return SystemFonts.CaptionFont;
        }

        internal static object GetSystemFontName(object font)
        {
            return ((Font)font).SystemFontName;
        }

        /// <summary>
        /// Passes the text and font name to UnicodeConverter.ShouldConvertUnicodeToTCVN and returns
        /// its result as object.
        /// </summary>
        internal static object ConvertUnicodeToTCVN(object text, object fontName)
        {
            return System.UnicodeConverter.ShouldConvertUnicodeToTCVN((string)text, (string)fontName);
        }

        internal static void SetTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        internal static void SetCheckFileExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckFileExists = value;
        }

        internal static void SetCheckPathExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckPathExists = value;
        }

        /// <summary>
        /// Casting to CommonDialog lets open and save dialogs share this method. The caller still
        /// owns the dialog, as the using block in OnClickCellButton does.
        /// </summary>
        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// SafeFileName has no folder part: C:\docs\report.pdf gives report.pdf, the name whose
        /// length OnClickCellButton limits to 50.
        /// </summary>
        internal static object GetSafeFileName(object dialog)
        {
            return ((OpenFileDialog)dialog).SafeFileName;
        }

        /// <summary>
        /// A null string fails with NullReferenceException, unlike the Concat helpers, which accept
        /// null.
        /// </summary>
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// separators must be a char[]. Splitting ".pdf|.doc" on { '|' } gives ".pdf" and ".doc",
        /// the way the extension lists are read.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// CreateDirectory also creates missing parent folders and does not fail if the folder
        /// already exists. It returns a DirectoryInfo, passed back here as object.
        /// </summary>
        internal static object CreateFolder(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        internal static object GetPathFileName(object path)
        {
            return Path.GetFileName((string)path);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// With overwrite false, an existing destination makes File.Copy throw IOException; with
        /// true, the existing file is replaced.
        /// </summary>
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            File.Copy((string)source, (string)destination, overwrite);
        }

        internal static object GetCellRow(object cell)
        {
            return ((UltraGridCell)cell).Row;
        }

        /// <summary>
        /// Replace changes every occurrence, not only the last: removing ".pdf" from
        /// "DinhKem_a.pdf.pdf" gives "DinhKem_a".
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static void SetThemedElementAlpha(object appearance, Alpha value)
        {
            ((AppearanceBase)appearance).ThemedElementAlpha = value;
        }

        /// <summary>
        /// Only the last extension is removed: C:\d\report.v2.pdf gives report.v2.
        /// </summary>
        internal static object GetFileNameWithoutExtension(object path)
        {
            return Path.GetFileNameWithoutExtension((string)path);
        }

        internal static int GetRowIndex(object row)
        {
            return ((UltraGridRow)row).Index;
        }

        /// <summary>
        /// index is a position in that rows collection, just as OnClickCellButton reads
        /// grid.Rows[e.Cell.Row.Index].
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((RowsCollection)rows)[index];
        }

        /// <summary>
        /// Concat of a single object gives its ToString(), or an empty string for null.
        /// </summary>
        internal static object ConcatObject(object value)
        {
            return string.Concat(value);
        }

        /// <summary>
        /// Process.Start with a path passes it to the shell, which opens the associated program. It
        /// returns null when no new process starts, for example when an already running program
        /// takes the file.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        /// <summary>
        /// Null and "" both give true; an argument that is not a string fails the cast.
        /// </summary>
        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// ISupportInitialize expects a matching EndInit later, the way InitializeComponent pairs
        /// them around the grid setup.
        /// </summary>
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// The control needs a later ResumeLayout call before its layout changes are applied.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Alpha is fixed at 255. Each component must be 0 to 255, otherwise Color.FromArgb throws
        /// ArgumentException.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object appearance, Color color)
        {
            ((AppearanceBase)appearance).BackColor = color;
        }

        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// BackColor2 is the second colour, used when the appearance draws a gradient.
        /// </summary>
        internal static void SetBackColor2(object appearance, Color color)
        {
            ((AppearanceBase)appearance).BackColor2 = color;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static void SetForeColor(object appearance, Color color)
        {
            ((AppearanceBase)appearance).ForeColor = color;
        }

        /// <summary>
        /// Takes the alignment by its string name through TextHAlignAsString, not as the HAlign
        /// enum that InitializeLayout uses.
        /// </summary>
        internal static void SetTextHAlign(object appearance, object value)
        {
            ((AppearanceBase)appearance).TextHAlignAsString = (string)value;
        }

        internal static void SetTextTrimming(object appearance, TextTrimming value)
        {
            ((AppearanceBase)appearance).TextTrimming = value;
        }

        internal static void SetTextVAlign(object appearance, object value)
        {
            ((AppearanceBase)appearance).TextVAlignAsString = (string)value;
        }

        /// <summary>
        /// appearance must be an AppearanceBase; the control then uses that object as its
        /// Appearance.
        /// </summary>
        internal static void SetControlAppearance(object control, object appearance)
        {
            ((ControlBase)control).Appearance = (AppearanceBase)appearance;
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetLayoutAppearance(object layout, object appearance)
        {
            ((UltraGridLayout)layout).Appearance = (AppearanceBase)appearance;
        }

        internal static void SetLayoutBorderStyle(object layout, UIElementBorderStyle value)
        {
            ((UltraGridLayout)layout).BorderStyle = value;
        }

        internal static void SetBorderStyleCaption(object layout, UIElementBorderStyle value)
        {
            ((UltraGridLayout)layout).BorderStyleCaption = value;
        }

        internal static void SetCaptionAppearance(object layout, object appearance)
        {
            ((UltraGridLayout)layout).CaptionAppearance = (AppearanceBase)appearance;
        }

        internal static void SetCellHottrackInvalidationStyle(object layout, CellHottrackInvalidationStyle value)
        {
            ((UltraGridLayout)layout).CellHottrackInvalidationStyle = value;
        }

        internal static void SetDefaultSelectedForeColor(object layout, Color color)
        {
            ((UltraGridLayout)layout).DefaultSelectedForeColor = color;
        }

        internal static void SetAllowAddNew(object gridOverride, AllowAddNew value)
        {
            ((UltraGridOverride)gridOverride).AllowAddNew = value;
        }

        internal static void SetAllowDelete(object gridOverride, DefaultableBoolean value)
        {
            ((UltraGridOverride)gridOverride).AllowDelete = value;
        }

        internal static void SetAllowUpdate(object gridOverride, DefaultableBoolean value)
        {
            ((UltraGridOverride)gridOverride).AllowUpdate = value;
        }

        internal static Color GetBlue()
        {
            return Color.Blue;
        }

        internal static void SetHeaderAppearance(object gridOverride, object appearance)
        {
            ((UltraGridOverride)gridOverride).HeaderAppearance = (AppearanceBase)appearance;
        }

        /// <summary>
        /// UseFixedHeaders lets columns be pinned so they stay in view while the other columns
        /// scroll horizontally.
        /// </summary>
        internal static void SetUseFixedHeaders(object layout, bool value)
        {
            ((UltraGridLayout)layout).UseFixedHeaders = value;
        }

        internal static void SetControlMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        /// <summary>
        /// UpdateMode decides when edited cell values are written back to the data source, for
        /// example on leaving a row or a cell.
        /// </summary>
        internal static void SetUpdateMode(object grid, UpdateMode value)
        {
            ((UltraGrid)grid).UpdateMode = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static Color GetRed()
        {
            return Color.Red;
        }
    }
}
