/*
 * Extension helpers for Infragistics UltraGrid. They set up a header checkbox, apply a general
 * layout (FixGrid), apply per-column settings from a dictionary keyed by column key
 * (FixGridInTeamplate), and look up columns and cells, returning null when they are absent. They
 * also commit and repaint data, and move the selection to a row. FixGrid first sets the grid's
 * menu and prompt texts through the static Resources.Customizer. Every ChiToiDong overload ends in
 * the index-based version, which scrolls the row into view and then calls ScrollRowToCenter.
 * FixGridInTeamplate also changes the caller's column config objects and reports the key of the
 * first editable visible column through headerCaptionFirst.
 */
namespace JALRERO.SignOffline
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    using JALRERO.SignOffline.Utils;
    using JALRERO.Utils;

    using ConstLib.Constant;
    using ConstLib.Keys;

	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

	public static class UIGrid
	{
        #region Cấu hình Grid User
        /// <summary>
        /// Does nothing if band 0 has no column with that key. Otherwise the header shows a centred
        /// checkbox only while the column uses a check editor. The checkbox is synchronised with
        /// the rows collection, so ticking it ticks every row in that collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConfigCheckColumHeader(this UltraGrid ultraGrid, string keyColum = "Check")
        {
            if (!ultraGrid.DisplayLayout.Bands[0].Columns.Exists(keyColum)) return;

            Infragistics.Win.UltraWinGrid.ColumnHeader checkBoxHeader = ultraGrid.DisplayLayout.Bands[0].Columns[keyColum].Header;
            checkBoxHeader.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            checkBoxHeader.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            checkBoxHeader.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;
        }

		/// <summary>
		/// Cấu hình lưới dữ liệu
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FixGrid(this UltraGrid ultGrid, bool themDongMoi = true, bool hienStt = false)
		{
			// These texts are set through a static customizer, not on this grid instance.
			SetCustomizedStrings();
			// With OnUpdate, edits reach the data source only when UpdateData is called, as
			// RefreshData does.
			ultGrid.UpdateMode = UpdateMode.OnUpdate;
			ultGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
			ultGrid.DisplayLayout.Override.RowSelectorAppearance.ForeColor = System.Drawing.Color.Black;
			ultGrid.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

			// Data errors on rows and cells show as red cell text and a red row selector.
			ultGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
			ultGrid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = System.Drawing.Color.Red;
			ultGrid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = System.Drawing.Color.Transparent;
			ultGrid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = System.Drawing.Color.Red;

            ultGrid.DisplayLayout.UseFixedHeaders = true;
			ultGrid.DisplayLayout.MaxColScrollRegions = 1;
			ultGrid.DisplayLayout.MaxRowScrollRegions = 1;
			ultGrid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;

			// Turns on a fixed add-row at the top, deleting, editing and visible-index row
			// numbers.
			if (themDongMoi)
			{
				ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
				ultGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
				ultGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;

                // Hien cot thu tu
                ultGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;

				ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
				ultGrid.DisplayLayout.Override.TemplateAddRowPrompt = "Để thêm mới doanh nghiệp, Click vào đây";
				ultGrid.DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.FilterRow;
			}

            // Despite its name, this flag only turns on row filtering.
            if (hienStt)
            {
                // Loc du lieu
                ultGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
		}

        /// <summary>
        /// Cấu hình lưới dữ liệu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FixGridInTeamplate(this UltraGrid UgDanhSach, Dictionary<string, CauHinhCotGrid> lstCauHinhCotGrids, out string headerCaptionFirst, bool indexColumn = true, int bandIndex = 0)
        {
            headerCaptionFirst = "";
            // Returns early when the band index is past the last band, with headerCaptionFirst
            // left empty.
            if (UgDanhSach.DisplayLayout.Bands.Count > 0 && UgDanhSach.DisplayLayout.Bands.Count <= bandIndex)
            {
                return;
            }

            UltraGridBand band = UgDanhSach.DisplayLayout.Bands[bandIndex];
            Dictionary<int, int> dicCotCoDinhXuoiON = new Dictionary<int, int>();
            Dictionary<int, int> dicCotCoDinhNguocON = new Dictionary<int, int>();
            // With no configuration nothing is changed, including header colours.
            if (lstCauHinhCotGrids.Count <= 0) return;

            var listCacCotTrongGridThucTe = UgDanhSach.DisplayLayout.Bands[bandIndex].Columns.Cast<UltraGridColumn>().ToList();

            // Filtering matches on KeyCot, but the lookups below use the dictionary key against
            // column.Key. A config therefore applies only when its dictionary key is also a column
            // key.
            lstCauHinhCotGrids = lstCauHinhCotGrids
                .Where(o => listCacCotTrongGridThucTe.Any(c => c.Key == o.Value.KeyCot))
                .OrderBy(o => o.Value.ViTriCot)
                .ToDictionary(o => o.Key, o => o.Value);

            // vitriMax is the largest configured position, or 0 if none is positive.
            int vitriMax = lstCauHinhCotGrids.Count(o => o.Value.ViTriCot > 0) > 0 ? lstCauHinhCotGrids.Max(o => o.Value.ViTriCot) : 0;
            // Visible configs at position -1 get the next free positions in order. For example,
            // with positions 2 and 5 taken, two such configs become 6 and 7. The objects belong to
            // the caller, so the new positions remain after return.
            foreach (var cotmoi in lstCauHinhCotGrids.Where(c => (c.Value.ViTriCot == -1) && (!c.Value.AnCot) && (!(c.Value.ViTriCot > vitriMax))))
            {
                cotmoi.Value.ViTriCot = ++vitriMax;
            }

            // Numbering for the captions starts at 1.
            int countIndex = 1;
            foreach (var column in band.Columns)
            {
                try
                {
                    // Header colours are applied to every column in the band, including the ones
                    // hidden below.
                    column.Header.Appearance.BorderAlpha = Alpha.Default;
                    column.Header.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
                    column.Header.Appearance.BackColorAlpha = Alpha.Opaque;
                    column.AutoSizeMode = ColumnAutoSizeMode.SiblingRowsOnly;

                    // This can happen when filtering removed every config. The column is then
                    // reset and hidden, and the next check skips it too.
                    if (lstCauHinhCotGrids.Count <= 0)
                    {
                        column.Header.Fixed = true;
                        column.CellActivation = Activation.AllowEdit;
                        column.CellAppearance.BackColor = System.Drawing.Color.Transparent;
                        column.Hidden = true;
                        column.Style = ColumnStyle.Default;
                    }

                    // Columns without a config entry are hidden.
                    if (!lstCauHinhCotGrids.ContainsKey(column.Key))
                    {
                        column.Hidden = true;
                        continue;
                    }

                    CauHinhCotGrid cauhinh = lstCauHinhCotGrids[column.Key];
                    column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                    column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

                    Type columnProp = column.DataType;

                    // The KeyColums.Key1 column is made read-only, shrunk to 1 pixel and pinned at
                    // position 0.
                    if (column.Key == KeyColums.Key1)
                    {
                        column.CellActivation = Activation.Disabled;
                        column.CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                        column.Header.Caption = KeyColums.Key1;
                        column.Header.ToolTipText = KeyColums.Key1;
                        column.Header.Fixed = true;
                        column.MinWidth = 1;
                        column.MaxWidth = 1;
                        column.Width = 1;
                        column.Header.VisiblePosition = 0;
                    }
                    else if (column.Key == KeyColums.Key2)
                    {
                        column.Hidden = true;
                    }
                    else
                    {
                        // A column that is already hidden and configured as hidden is left
                        // untouched.
                        if (column.Hidden && cauhinh.AnCot) continue;

                        #region  SetColumnByThanhToan
                        column.Header.Caption = cauhinh.TenCot;
                        column.Header.ToolTipText = string.IsNullOrEmpty(cauhinh.TieuDeCot) ? cauhinh.TenCot : cauhinh.TieuDeCot;
                        column.CellActivation = cauhinh.ChiDoc ? Activation.Disabled : Activation.AllowEdit;
                        // A size of -1 in the config keeps the column's current value.
                        column.MinWidth = cauhinh.DoDaiNhoNhat == -1 ? column.MinWidth : cauhinh.DoDaiNhoNhat;
                        column.Width = cauhinh.DoDai == -1 ? column.Width : cauhinh.DoDai;
                        column.MaxWidth = cauhinh.DoDaiLonNhat == -1 ? column.MaxWidth : cauhinh.DoDaiLonNhat;
                        column.Hidden = cauhinh.AnCot;

                        UIGridColumn.SetColumnByCauHinhCotGrid(column, cauhinh);
                        if (columnProp == typeof(DateTime))
                        {
                            UIGridColumn.FixColumnDate(column);
                        }

                        if (cauhinh.ViTriCot != -1)
                        {
                            column.Header.VisiblePosition = cauhinh.ViTriCot;
                        }

                        // The first dictionary records the first editable, visible column at each
                        // position, and the second records each pinned (GhimCot) column. If two
                        // columns share a position, the first one seen wins.
                        int visiblePosition = cauhinh.ViTriCot == -1 ? column.Header.VisiblePosition : cauhinh.ViTriCot;
                        if (!dicCotCoDinhXuoiON.ToList().Select(x => x.Key).Contains(visiblePosition) && !cauhinh.ChiDoc && !column.Hidden)
                        {
                            dicCotCoDinhXuoiON.Add(visiblePosition, column.Index);
                        }

                        if (!dicCotCoDinhNguocON.ToList().Select(x => x.Key).Contains(visiblePosition) && cauhinh.GhimCot)
                        {
                            dicCotCoDinhNguocON.Add(visiblePosition, column.Index);
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // An error on one column is logged, and the loop moves on to the next column.
                    Console.WriteLine(ex);
                    LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                }
            }

            // costom lại tiêu đề
            if (indexColumn)
            {
                // Visible configs are renumbered in position order. Only the text before the first
                // "<br />" is kept, so "Tên<br />3)</b>" becomes "Tên<br />1)</b>" on a rerun. The
                // number also becomes the column's VisiblePosition, overriding the positions set
                // above.
                foreach (var itm in lstCauHinhCotGrids.Where(o => o.Value.AnCot == false).OrderBy(w => w.Value.ViTriCot))
                {
                    if (band.Columns.Exists(itm.Key))
                    {
                        UltraGridColumn column = band.Columns[itm.Key];
                        string captoinName = column.Header.Caption.Split(new string[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries)[0];
                        int indexitem = countIndex++;
                        column.Header.Caption = captoinName + "<br />" + indexitem + ")</b>";
                        column.Header.VisiblePosition = indexitem;
                    }
                }
            }

            // Takes the entry with the smallest position. If no editable visible column was
            // recorded, FirstOrDefault yields a Value of 0, and the key of column 0 is reported.
            int vitriCheckED = dicCotCoDinhXuoiON.ToList().OrderBy(x => x.Key).Select(x => x).ToList().FirstOrDefault().Value;
            headerCaptionFirst = UgDanhSach.DisplayLayout.Bands[bandIndex].Columns[vitriCheckED].Key;

            // Headers of pinned columns are fixed, highest position first.
            foreach (var item in dicCotCoDinhNguocON.ToList().OrderByDescending(x => x.Key))
            {
                UgDanhSach.DisplayLayout.Bands[bandIndex].Columns[item.Value].Header.Fixed = true;
            }
        }

        /// <summary>
        /// Tìm cột
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraGridColumn CheckUltraGridColumn(this UltraGrid ultraGrid, int indexBan, string columnName)
        {
            // Returns null when the band index is out of range or the column does not exist.
            if (indexBan < 0 || ultraGrid.DisplayLayout.Bands.Count <= indexBan) return null;
            UltraGridBand ultraGridBand = ultraGrid.DisplayLayout.Bands[indexBan];
            if (ultraGridBand.Columns.Exists(columnName))
            {
                return ultraGridBand.Columns[columnName];
            }

            return null;
        }

        /// <summary>
        /// Tìm cột
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraGridCell CheckUltraGridColumn(this UltraGridRow ultraGridRow, string columnName)
        {
            // Returns null instead of throwing when the row's band has no such column.
            if (ultraGridRow.Band.Columns.Exists(columnName))
            {
                return ultraGridRow.Cells[columnName];
            }

            return null;
        }
        #endregion

        #region Các hàm sử dụng chung khi xử lý với grid
        /// <summary>
        /// Refresh Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RefreshData(this UltraGrid ultraGrid, bool dataBind = false)
        {
            // Commits pending edits to the data source, then repaints. DataBind rebinds only when
            // it is asked for.
            ultraGrid.UpdateData();
            ultraGrid.Update();
            ultraGrid.Refresh();

            if (dataBind)
            {
                ultraGrid.DataBind();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetCustomizedStrings()
        {
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("SortCaption", "Sắp xếp");
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("GroupBy", "Nhóm theo");
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("GroupByShow", "Hiện nhóm theo");
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("ColSave", "Lưu cột");

            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditPromptPrimaryActions", "Tiếp tục chỉnh sửa dòng này. | Hủy bỏ các chỉnh sửa tới dòng này.");
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditPromptHeaderHover", "Nơi cần xử lý");
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditPromptMessageNoError", "Dòng này phát sinh lỗi không thể lưu dữ liệu. Để đóng thông báo này bấm SPACE BAR hoặc nút X. Chúng tôi sẽ cho bạn biết lý do của lỗi, tại đây chúng tôi sẽ cho bạn biết lý do của các lỗi.");
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditPromptMessageDataError", "Dòng này phát sinh lỗi không thể lưu dữ liệu để sửa các lỗi  này.  Để đóng thông báo này bấm SPACE BAR hoặc nút X. Chúng tôi sẽ cho bạn biết lý do của lỗi, tại đây chúng tôi sẽ cho bạn biết lý do của các lỗi: ");

            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("GroupByHide", L.GroupByHideMenu);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RemoveColumn", L.RemoveColumn);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("FixColumnGrid", L.FixColumnGrid);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RemoveGroupByBox", L.RemoveGroupByBox);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("AddToGroupByBox", L.AddToGroupByBox);

            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditTemplateTransaction", L.RowEditTemplateTransaction);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("TransactionTipText", L.TransactionTipText);

            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditTemplateUpdateButton", L.RowEditTemplateUpdateButton);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditTemplateCancelButton", L.RowEditTemplateCancelButton);
            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowEditTemplateAddButton", L.RowEditTemplateAddButton);

            Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("FilterRowSummaryMenuItemAvg", L.FilterRowSummaryMenuItemAvg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowMessageWarningBeforRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Hides the grid's built-in delete prompt and shows a yes/no box with the number of
            // rows. Answering No cancels the deletion.
            e.DisplayPromptMsg = false;

            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(L.MSG_REMOVE_AREYOU + e.Rows.Length + L.MSG_REMOVE_RECORDS, @"Xoá dòng", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Thiết lập vị trí ban đầu cho chương trình bằng cách chọn dòng đầu tiên và đặt tiêu điểm vào ô đầu tiên của dòng
        /// </summary>
        /// <param name="ultraGrid">Đối tượng lưới dữ liệu</param>
        /// <param name="dongthu">Chỉ số (index) của dòng</param>
        /// <param name="cotthu">Chỉ số (index) của cột</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChiToiDong(this UltraGrid ultraGrid, int dongthu = 0, int cotthu = 0)
        {
            // Returns without changes for an empty grid or an index out of range. The column index
            // is checked against the cell count of row 0.
            if (ultraGrid.Rows.Count <= 0) return;
            if (dongthu < 0) return;
            if (cotthu < 0) return;
            if (dongthu >= ultraGrid.Rows.Count) return;
            if (cotthu >= ultraGrid.Rows[0].Cells.Count) return;

            ultraGrid.Selected.Rows.Clear();

            // Column 0 selects and activates the whole row. Otherwise a single cell is selected,
            // and Activate is called only when the row is not row 0.
            if (cotthu == 0)
            {
                ultraGrid.Rows[dongthu].Selected = true;
                ultraGrid.ActiveRow = ultraGrid.Rows[dongthu];
            }
            else if (dongthu != 0)
            {
                ultraGrid.ActiveCell = ultraGrid.Rows[dongthu].Cells[cotthu];
                ultraGrid.ActiveCell.Selected = true;
                ultraGrid.Rows[dongthu].Cells[cotthu].Selected = true;
                ultraGrid.Rows[dongthu].Cells[cotthu].Activate();
            }
            else
            {
                ultraGrid.ActiveCell = ultraGrid.Rows[dongthu].Cells[cotthu];
                ultraGrid.ActiveCell.Selected = true;
                ultraGrid.Rows[dongthu].Cells[cotthu].Selected = true;
            }

            // Scrolls the row into view first, then shifts the view so the row sits near the
            // middle, and finally gives the grid focus.
            ultraGrid.ActiveColScrollRegion.ScrollRowIntoView(ultraGrid.Rows[dongthu], ultraGrid.ActiveRowScrollRegion);

            ScrollRowToCenter(ultraGrid.Rows[dongthu]);

            ultraGrid.Focus();
        }

        /// <summary>
        /// Cuộn lưới để dòng nằm giữa vùng hiển thị
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ScrollRowToCenter(UltraGridRow row)
        {
            UltraGrid ultraGrid = (UltraGrid)row.Band.Layout.Grid;
            UIElement gridUIElement = ultraGrid.DisplayLayout.UIElement;
            if (gridUIElement == null) return;

            UIElement rowValuesUIElement = gridUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (rowValuesUIElement == null) return;

            System.Drawing.Rectangle rowValuesUIElementRect = rowValuesUIElement.Rect;
            // This is the number of rows that fit in the visible area. For example, 300 pixels /
            // 20 = 15 rows, so half is 7, and up to 7 earlier siblings become the top row, leaving
            // the target about 8th from the top.
            int rowCount = rowValuesUIElementRect.Height / row.Height;

            UltraGridRow firstRow = row;
            int half = rowCount / 2;
            for (int count = 0; count < half; count++)
            {
                // Near the top there may be fewer earlier siblings, and the walk stops at the
                // first row.
                if (firstRow.HasPrevSibling(false, true))
                {
                    firstRow = (UltraGridRow)firstRow.GetSibling(SiblingRow.Previous, false, true);
                }
            }

            ultraGrid.ActiveRowScrollRegion.FirstRow = firstRow;
        }

        /// <summary>
        /// Thiết lập vị trí ban đầu cho chương trình bằng cách chọn dòng đầu tiên và đặt tiêu điểm vào ô đầu tiên của dòng
        /// </summary>
        /// <param name="ultraGrid">Đối tượng lưới dữ liệu</param>
        /// <param name="dongthu">Dòng thứ</param>
        /// <param name="cotthu">Cột thứ</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChiToiDong(this UltraGrid ultraGrid, UltraGridRow dongthu, int cotthu = 0)
        {
            // Passes on the row's Index, which the index overload looks up in ultraGrid.Rows.
            ultraGrid.ChiToiDong(dongthu.Index, cotthu);
        }

        /// <summary>
        /// Thiết lập vị trí ban đầu cho chương trình bằng cách chọn dòng đầu tiên và đặt tiêu điểm vào ô đầu tiên của dòng
        /// </summary>
        /// <param name="ultraGrid">Đối tượng lưới dữ liệu</param>
        /// <param name="rowIndex">Chỉ số (index) của dòng</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChiToiDong2(this UltraGrid ultraGrid, int rowIndex)
        {
            // Cách khác:
            ultraGrid.Selected.Rows.Clear();
            // The selection is cleared even when the grid has no rows. This version selects and
            // activates the row without scrolling or focusing.
            if (ultraGrid.Rows.Count <= 0) return;

            ultraGrid.Rows[rowIndex].Selected = true;
            ultraGrid.Rows[rowIndex].Activate();
            ultraGrid.Rows[rowIndex].Activated = true;
        }

        /// <summary>
        /// Kiểm tra ô có giá trị
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckValueCell(this UltraGridCell uc)
        {
            // Returns true only when the cell exists, its value is not null and the value's text
            // passes StringUtil.IsNotNull.
            if (uc == null || uc.Value == null) return false;

            if (StringUtil.IsNotNull(uc.Value.ToString())) return true;

            return false;
        }
        #endregion
    }
}
