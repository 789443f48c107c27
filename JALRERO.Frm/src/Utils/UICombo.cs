/*
 * Binds Infragistics combo controls to data and shapes the columns of their drop-downs. Generic
 * lists are bound by looking up the requested value and display property names on T through
 * reflection, with Ma and TenHienThi as fallbacks. Enums are bound through the list that
 * EnumHelper builds. Column layouts either show a single display column with headers hidden, or
 * follow a list of CauHinhCotGrid entries that set captions, widths, visibility and read-only
 * state. Columns are only touched once a data source is bound, because they are built from the
 * bound data, and FixUltracombo runs last wherever it is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// The extension methods keep no state of their own, so each call affects only the control
    /// passed in and its bound data.
    /// </summary>
    public static class UICombo
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDataSource<T>(this UltraComboEditor ultraCombo, List<T> lstObject, string valueMember, string textMember)
        {
            // A null list leaves the editor untouched, with no binding change and no exception.
            if (lstObject != null)
            {
                string tValue, tDisplay;
                //Lấy danh sách property
                GetPropertys<T>(valueMember, textMember, out tValue, out tDisplay);
                // GetPropertys returns the matched property names, or empty strings where a name
                // is not found on T, and this check decides between binding and throwing.
                if (tValue.IsNotNull() && tDisplay.IsNotNull())
                {
                    //Add data
                    ultraCombo.DataSource = lstObject;
                    //Show column name
                    ultraCombo.DisplayMember = tDisplay;
                    ultraCombo.ValueMember = tValue;
                }
                else
                {
                    // Nothing in this method catches the exception, so it reaches the caller,
                    // unlike the grid-combo helpers further down.
                    throw new Exception("Khai báo không chính xác!");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Infragistics.Win.ValueList SetDataSource<T>(this UltraCombo ultraCombo, List<T> lstObject, string valueMember, string textMember)
        {
            // The ValueList is created before the null check and returned on both paths, including
            // for a null list, and no items are added to it here.
            var vl = new Infragistics.Win.ValueList();
            if (lstObject != null)
            {
                string tValue, tDisplay;
                //Lấy danh sách property
                GetPropertys<T>(valueMember, textMember, out tValue, out tDisplay);
                if (tValue.IsNotNull() && tDisplay.IsNotNull())
                {
                    //Add data
                    ultraCombo.DataSource = lstObject;
                    //Show column name
                    ultraCombo.DisplayMember = tDisplay;
                    ultraCombo.ValueMember = tValue;
                    //Ẩn cột
                    foreach (var item in ultraCombo.Rows.Band.Columns)
                    {
                        // Every column built from the bound list is hidden first, so only the
                        // display column is visible in the drop-down.
                        item.Hidden = true;
                    }
                    ultraCombo.Rows.Band.Columns[tDisplay].Hidden = false;
                    // Sizing runs after the hiding, so the layout settings are applied once only
                    // the display column is visible.
                    ultraCombo.FixUltracombo();
                }
                else
                {
                    throw new Exception("Khai báo không chính xác!");
                }
            }
            return vl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void GetPropertys<T>(object valueMember, object textMember, out string tValue, out string tDisplay)
        {
            // Both outputs start empty, and that is what callers get when a lookup fails, since
            // out parameters must be assigned on every path.
            tValue = "";
            tDisplay = "";
            // The object arguments are cast to string, so a non-string argument throws
            // InvalidCastException. A null or empty valueMember falls back to Ma, while "Id" on a
            // type with an Id property gives tValue "Id".
            if (!String.IsNullOrEmpty((string)valueMember))
            {
                // GetProperty matches public property names exactly and case-sensitively, so "ma"
                // would not find Ma and tValue would stay empty.
                var info = typeof(T).GetProperty((string)valueMember);
                if (info != null) tValue = info.Name;
            }
            else
            {
                var info = typeof(T).GetProperty("Ma");
                if (info != null) tValue = info.Name;
            }
            // The display name is resolved the same way, falling back to TenHienThi when
            // textMember is null or empty.
            if (!String.IsNullOrEmpty((string)textMember))
            {
                var info = typeof(T).GetProperty((string)textMember);
                if (info != null) tDisplay = info.Name;
            }
            else
            {
                var info = typeof(T).GetProperty("TenHienThi");
                if (info != null) tDisplay = info.Name;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetEnum<TEnum>(this UltraComboEditor ultraComboEditor, int option = 0)
        {
            // A non-enum type argument returns silently and leaves the editor's current binding in
            // place.
            if (!typeof(TEnum).IsEnum)
                return;
            // po serves only to turn lambdas over EnumListModel into member name strings through
            // NameProperty, so the bound members follow that model's property names.
            PropertyDefault<JALRERO.Enum.EnumListModel> po = new PropertyDefault<Enum.EnumListModel>();
            //Fill columns with items 
            ultraComboEditor.DataSource = JALRERO.Enum.EnumHelper.GetEnumListModels<TEnum>();
            // The display member is ValueString whatever option is passed.
            ultraComboEditor.DisplayMember = po.NameProperty(p => p.ValueString);//Hiển thị
            // option 1 binds the value to Name, option 2 to ValueString (the same as the display),
            // and any other number, including the default 0, to ValueInt, so option 5 binds
            // ValueInt.
            if (option == 1)
            {
                ultraComboEditor.ValueMember = po.NameProperty(p => p.Name);//Giá trị get
            }
            else if (option == 2)//ValueString
            {
                ultraComboEditor.ValueMember = po.NameProperty(p => p.ValueString);//Hiển thị
            }
            else
            {
                ultraComboEditor.ValueMember = po.NameProperty(p => p.ValueInt);//Giá trị get
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetEnum<TEnum>(this UltraCombo ultraCombo)
        {
            try
            {
                // This overload has no IsEnum check, so a non-enum TEnum goes to EnumHelper, and
                // any exception it raises is handled by the catch below.
                PropertyDefault<JALRERO.Enum.EnumListModel> po = new PropertyDefault<Enum.EnumListModel>();
                //Fill columns with items 
                ultraCombo.DataSource = JALRERO.Enum.EnumHelper.GetEnumListModels<TEnum>();
                ultraCombo.DisplayMember = po.NameProperty(p => p.ValueString);//Hiển thị
                ultraCombo.ValueMember = po.NameProperty(p => p.ValueInt);//Giá trị get
                // All columns are hidden and then only the ValueString column is shown again,
                // which keeps ValueInt as the hidden value column.
                foreach (var item in ultraCombo.Rows.Band.Columns)
                {
                    item.Hidden = true;
                }
                //Show display column
                ultraCombo.Rows.Band.Columns[po.NameProperty(p => p.ValueString)].Hidden = false;
                ultraCombo.FixUltracombo();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed, so the caller cannot tell whether
                // the combo was bound.
                ex.ShowException_MessageBox(false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FixUltracombo(this UltraCombo ultraCombo)
        {
            // Headers are hidden, matching the single-column drop-downs that SetDataSource and
            // GetEnum build before calling here.
            ultraCombo.Rows.Band.ColHeadersVisible = false;
            // ExtendLastColumn stretches the last visible column over any space left in the
            // drop-down.
            ultraCombo.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraCombo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ultraCombo.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            // Columns are auto-sized from the visible rows only, not by scanning the whole bound
            // list.
            ultraCombo.DisplayLayout.PerformAutoResizeColumns(false,
                PerformAutoSizeType.VisibleRows);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static UltraCombo CreateCombo(object contextValue, object dataSource, object valueMember, object displayMember)
        {
            try
            {
                // With a data source the combo is fully configured. With null it only receives the
                // binding context and the null source.
                if (dataSource != null)
                {
                    var ultraCombo = new UltraCombo();

                    // contextValue must be a BindingContext or null for this cast to succeed.
                    ultraCombo.BindingContext = (BindingContext)contextValue;
                    ultraCombo.DataSource = dataSource;
                    ultraCombo.DisplayMember = (string)displayMember;
                    ultraCombo.ValueMember = (string)valueMember;

                    //Ẩn cột ValueMember
                    foreach (var item in ultraCombo.Rows.Band.Columns)
                    {
                        item.Hidden = true;
                    }
                    ultraCombo.Rows.Band.Columns[(string)displayMember].Hidden = false;
                    ultraCombo.Rows.Band.Columns[(string)valueMember].Hidden = true;
                    ultraCombo.Rows.Band.ColHeadersVisible = false;
                    //Cấu hình combo
                    ultraCombo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                    ultraCombo.AlwaysInEditMode = true;
                    ultraCombo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    // The display column is fixed at 250 wide after the visibility settings.
                    ultraCombo.DisplayLayout.Bands[0].Columns[(string)displayMember].Width = 250;
                    ultraCombo.DropDownWidth = 0;
                    return ultraCombo;
                }
                else
                {
                    var ultraCombo = new UltraCombo();
                    ultraCombo.BindingContext = (BindingContext)contextValue;
                    ultraCombo.DataSource = dataSource;
                    return ultraCombo;
                }
            }
            catch (Exception ex)
            {
                // After the message is shown, a bare combo with only the context and data source
                // is returned, so the caller still receives a control.
                ex.ShowException_MessageBox(false);
                var ultraCombo = new UltraCombo();
                ultraCombo.BindingContext = (BindingContext)contextValue;
                ultraCombo.DataSource = dataSource;
                return ultraCombo;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateUltraCombo(UltraCombo ultraCombo, string columnValue, string columnDisplay, List<System.CauHinhCotGrid> mapColumnName)
        {
            // The combo must already be bound, because this overload only rearranges existing
            // columns and never sets DataSource, DisplayMember or ValueMember. A null
            // mapColumnName makes Any throw ArgumentNullException, which the catch shows.
            try
            {
                //Không có cấu hình:
                if (!mapColumnName.Any())
                {
                    // With no configuration, every column is hidden except columnDisplay, and the
                    // header row is turned off.
                    foreach (var item in ultraCombo.DisplayLayout.Bands[0].Columns)
                    {
                        item.Hidden = true;
                    }
                    //Show display column, hide value column
                    ultraCombo.Rows.Band.Columns[columnDisplay].Hidden = false;
                    ultraCombo.Rows.Band.Columns[columnValue].Hidden = true;
                    ultraCombo.Rows.Band.ColHeadersVisible = false;
                }
                else
                {
                    foreach (var column in ultraCombo.DisplayLayout.Bands[0].Columns)
                    {
                        //Tất cả cấu hình không chứa column
                        if (mapColumnName.All(c => c.KeyCot != column.Key))
                        {
                            // A column whose key matches no KeyCot in the configuration is hidden.
                            column.Hidden = true;
                        }
                        else
                        {

                            // Only the first entry with a given KeyCot is used, so later
                            // duplicates are ignored.
                            var it = mapColumnName.FirstOrDefault(c => c.KeyCot == column.Key);
                            if (it != null)
                            {
                                column.Header.Caption = it.TenCot;
                                // Sizes of zero or less mean the grid's current value is kept.
                                if (it.DoDaiNhoNhat > 0)
                                    column.MinWidth = it.DoDaiNhoNhat;
                                if (it.DoDai > 0)
                                    column.Width = it.DoDai;
                                // The actual column width is written back into the configuration
                                // entry, so the sum below uses real widths. For example, an entry
                                // with DoDai 0 on a column 100 wide plus an entry with DoDai 150
                                // gives 250.
                                it.DoDai = column.Width;
                                if (it.DoDaiLonNhat > 0)
                                    column.MaxWidth = it.DoDaiLonNhat;
                            }
                        }
                    }
                    // Entries that matched no column keep their own DoDai and still count toward
                    // the sum. A total of zero or less falls back to 700.
                    if (mapColumnName.Sum(c => c.DoDai) > 0)
                        ultraCombo.DropDownWidth = mapColumnName.Sum(c => c.DoDai);
                    else
                        ultraCombo.DropDownWidth = 700;
                }
                // These settings apply to both branches, with or without configuration.
                ultraCombo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                ultraCombo.AlwaysInEditMode = true;
                ultraCombo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                // Contains lets typed text match anywhere in an item, not only at its start.
                ultraCombo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                ultraCombo.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                ultraCombo.MaxDropDownItems = 10;
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false);
            }
        }

        ///<summary>Configure an Infragistic's UltraCombo with Autocomplete and Autosuggest turned on, for use in Infragistic's UltraGrid</summary>
        /// <param name="ultraCombo">UltraCombo Control Instance</param>
        /// <param name="dataSource">Data source to set as binding</param>
        /// <param name="columnValue">Column configuration: display column, value column, captions and widths</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateUltraCombo(ref UltraCombo ultraCombo, object dataSource, List<System.CauHinhCotGrid> columnValue)
        {
            // A null dataSource makes the method do nothing. An empty configuration throws inside
            // the try, so neither binding nor the final settings are applied.
            try
            {
                if (dataSource != null)
                {
                    if (columnValue.Any())
                    {
                        // The data is wrapped in a BindingSource and bound with a null data
                        // member, so the columns come from the top-level items.
                        var bindingSource = new BindingSource
                        {
                            DataSource = dataSource
                        };
                        ultraCombo.SetDataBinding(bindingSource, null);
                        // The first entries flagged DisplayMember and ValueMember choose the
                        // members. If none is flagged, the combo keeps whatever members it had.
                        var keyDisplay = columnValue.FirstOrDefault(c => c.DisplayMember);
                        if (keyDisplay != null)
                        {
                            ultraCombo.DisplayMember = keyDisplay.KeyCot;
                        }
                        var keyValue = columnValue.FirstOrDefault(c => c.ValueMember);
                        if (keyValue != null)
                        {
                            ultraCombo.ValueMember = keyValue.KeyCot;
                        }
                        foreach (var item in ultraCombo.Rows.Band.Columns)
                        {
                            //Tất cả cấu hình không chứa column
                            if (columnValue.All(c => c.KeyCot != item.Key))
                            {
                                item.Hidden = true;
                            }
                            else
                            {
                                var it = columnValue.FirstOrDefault(c => c.KeyCot == item.Key);
                                if (it != null)
                                {
                                    item.Header.Caption = it.TenCot;
                                    // The caption is set for every configured column, while the
                                    // tooltip, activation, widths and AnCot are applied only to
                                    // columns visible at this point.
                                    if (!item.Hidden)
                                    {
                                        item.Header.Caption = it.TenCot;
                                        item.Header.ToolTipText = string.IsNullOrEmpty(it.TieuDeCot) ? it.TenCot : it.TieuDeCot;
                                        item.CellActivation = it.ChiDoc
                                            ? Activation.Disabled
                                            : Activation.AllowEdit;
                                        // -1 keeps the current size and any other value is applied
                                        // as is, zero included. So DoDai -1 keeps the width, and
                                        // 120 sets it to 120.
                                        item.MinWidth = it.DoDaiNhoNhat == -1 ? item.MinWidth : it.DoDaiNhoNhat;
                                        item.Width = it.DoDai == -1 ? item.Width : it.DoDai;
                                        item.MaxWidth = it.DoDaiLonNhat == -1 ? item.MaxWidth : it.DoDaiLonNhat;
                                        // AnCot is applied last, so a configured column can still
                                        // end up hidden after its caption and widths are set.
                                        item.Hidden = it.AnCot;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The catch below handles this exception, so the user sees a message box
                        // and the caller gets no exception.
                        throw new Exception("Không có cấu hình ẩn cột.");
                    }
                    ultraCombo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                    ultraCombo.AlwaysInEditMode = true;
                    ultraCombo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    ultraCombo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                    // This overload uses a fixed 700 width and 20 rows, while the other overload
                    // sums the column widths and shows 10 rows.
                    ultraCombo.DropDownWidth = 700;
                    ultraCombo.MaxDropDownItems = 20;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false);
            }
        }
    }
}
