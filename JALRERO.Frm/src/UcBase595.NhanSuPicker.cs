/*
 * Wires a staff picker combo box into the main grid. UgDanhSach_InitializeLayout sets up the
 * drop-down columns from the list that NhanSu() builds. CboNhanSu_RowSelected reloads the picked
 * worker with their appendix and stores it in ListResult and _currentNhanSu. Later,
 * UGrid_AfterCellActivate calls LoadDataControl, which copies that stored worker into the active
 * grid row through AutoFillAccoutingObject. _currentNhanSu is the hand-off between these steps: it
 * is set on selection and cleared once the row has been filled.
 */
namespace JALRERO.Frm
{
    #region References

    using global::JALRERO.Core;
    using global::JALRERO.Core595;
    using global::JALRERO.Core595.Model;
    using global::JALRERO.Enum;
    using global::JALRERO.Frm.Properties;
    using global::JALRERO.Service595;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    #endregion

    public partial class UcBase595 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Key of an extra column added to the band when it is missing. It is stretched across the
        /// width of the other columns and shown label-only, so it acts as a title row above them.
        /// </summary>
        private const string CotTieuDe = "TieuDe";
        /// <summary>
        /// When _dotKeKhai.ma_quy_trinh equals this value, a picked worker's salary and allowance
        /// values are moved into their _DK fields.
        /// </summary>
        private const string MaThuTucDieuChinh = "DieuChinh";
        /// <summary>
        /// Text shown when the LapDanhSach editor button is pressed.
        /// </summary>
        private const string ThongBaoLapDanhSach = "Chức năng đang được cập nhật.";

        #region Init

        /// <summary>
        /// Cấu hình grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UgDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The combo accepts only values from its list, suggests and appends entries that
            // contain the typed text, and shows at most 10 items at a time.
            ultraComboBoxNhansu.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            ultraComboBoxNhansu.LimitToList = true;
            ultraComboBoxNhansu.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ultraComboBoxNhansu.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraComboBoxNhansu.MaxDropDownItems = 10;

            var band = e.Layout.Bands[0];
            // Column layout mode is what lets the RowLayoutColumnInfo OriginX, OriginY and SpanX
            // settings below position the columns.
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;

            // The check means a second InitializeLayout does not try to add the same key again.
            if (!band.Columns.Exists(CotTieuDe))
            {
                band.Columns.Add(CotTieuDe);
            }

            var layoutWidth = 0;
            var dropDownWidth = 0;

            // NhanSu() builds a fresh list on every call, so it is rebuilt twice per column. Any
            // column whose key is not in that list is hidden, which includes the title column
            // unless it is configured; it is made visible again at the end.
            foreach (UltraGridColumn column in ultraComboBoxNhansu.DisplayLayout.Bands[0].Columns)
            {
                if (NhanSu().All(x => x.KeyCot != column.Key))
                {
                    column.Hidden = true;
                    continue;
                }

                var cauHinh = NhanSu().FirstOrDefault(x => x.KeyCot == column.Key);
                if (cauHinh == null)
                {
                    continue;
                }

                column.Header.Caption = cauHinh.TenCot;

                // A zero or negative setting leaves the grid's own minimum, width or maximum
                // untouched.
                if (cauHinh.DoDaiNhoNhat > 0)
                {
                    column.MinWidth = cauHinh.DoDaiNhoNhat;
                }
                if (cauHinh.DoDai > 0)
                {
                    column.Width = cauHinh.DoDai;
                }
                // Stores the width in effect into the config item; because NhanSu() returns new
                // objects, this value is used only for the running total.
                cauHinh.DoDai = column.Width;
                dropDownWidth += cauHinh.DoDai;

                if (cauHinh.DoDaiLonNhat > 0)
                {
                    column.MaxWidth = cauHinh.DoDaiLonNhat;
                }

                if (column.Key == CotTieuDe)
                {
                    continue;
                }

                // Every configured column except the title goes to row position 2, below the
                // title. layoutWidth tracks the rightmost edge: a column at OriginX 8 with SpanX 2
                // gives 10.
                column.RowLayoutColumnInfo.OriginY = 2;
                layoutWidth = Math.Max(layoutWidth, column.RowLayoutColumnInfo.OriginX + column.RowLayoutColumnInfo.SpanX);
            }

            // With all five configured columns at their set widths, the sum is 300+120+100+100+140
            // = 760, so the drop-down width becomes 763.
            ultraComboBoxNhansu.DropDownWidth = dropDownWidth + 3;
            // The title spans every layout unit used by the other columns and shows only its
            // header, which makes it a caption row.
            band.Columns[CotTieuDe].RowLayoutColumnInfo.SpanX = layoutWidth;
            band.Columns[CotTieuDe].RowLayoutColumnInfo.LabelPosition = LabelPosition.LabelOnly;
            band.Columns[CotTieuDe].Hidden = false;
        }

        /// <summary>
        /// Lấy thông tin chi tiết của nhân sự được chọn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CboNhanSu_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (e.Row != null)
                {
                    // The list object is kept first; if the reload below fails, _currentNhanSu
                    // stays this raw item, which is not in ListResult, so LoadDataControl will not
                    // use it.
                    _currentNhanSu = (NsLaoDongModel)e.Row.ListObject;
                    if (_currentNhanSu != null)
                    {
                        // Reloads the worker by ID together with their appendix data; this loaded
                        // object replaces the list item from here on.
                        var nhanSu = (NsLaoDongModel)nsLaoDongModel_Service.LayThongTinLaoDongVaPhuLuc(_currentNhanSu.ID);
                        if (nhanSu != null)
                        {
                            // For the adjustment procedure, the current salary and three
                            // allowances move into the _DK fields and the originals are cleared to
                            // null. The row therefore starts with the old values kept and the new
                            // values blank.
                            if (_dotKeKhai != null && _dotKeKhai.ma_quy_trinh == MaThuTucDieuChinh)
                            {
                                nhanSu.TienLuong_DK = nhanSu.TienLuong;
                                nhanSu.PhuCapCV_DK = nhanSu.PhuCapCV;
                                nhanSu.PhuCapTNNghe_DK = nhanSu.PhuCapTNNghe;
                                nhanSu.PhuCapTNVK_DK = nhanSu.PhuCapTNVK;
                                nhanSu.TienLuong = null;
                                nhanSu.PhuCapCV = null;
                                nhanSu.PhuCapTNNghe = null;
                                nhanSu.PhuCapTNVK = null;
                            }

                            // Only the first appendix is handled. Its database ID is kept in
                            // ID_PhuLuc_In_DB before it gets a new Guid, so the copy does not
                            // share keys with the stored row.
                            var phuLuc = nhanSu.ListTK1TS_PhuLuc_595.FirstOrDefault();
                            if (phuLuc != null)
                            {
                                phuLuc.ID_PhuLuc_In_DB = phuLuc.ID;
                                phuLuc.ID = Guid.NewGuid();
                                // Each member gets the same ID swap and is pointed, through both
                                // link fields, at the appendix's new ID so the parent link stays
                                // intact.
                                foreach (TK1TS_ThanhVien_595_Model thanhVien in phuLuc.ListThanhVien_595)
                                {
                                    thanhVien.ID_ThanhVien_In_DB = thanhVien.ID;
                                    thanhVien.ID = Guid.NewGuid();
                                    thanhVien.ID_PhuLuc_Binding = phuLuc.ID;
                                    thanhVien.ID_PhuLuc_595 = phuLuc.ID;
                                }
                            }

                            // The entry key is a fresh Guid, so picking the same worker twice adds
                            // two entries. LoadDataControl finds the worker by value, matching the
                            // object assigned on the next line.
                            ListResult.Add(Guid.NewGuid(), nhanSu);
                            _currentNhanSu = nhanSu;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the selection does not stop and no message is shown.
                ex.LogExceptionToFile();
            }
        }

        /// <summary>
        /// Mở màn hình chi tiết nhân sự
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnThemNhanSu_ElementClick(object sender, UIElementEventArgs e)
        {
            try
            {
                // Creates the detail form by its full type name with a null argument and shows it
                // modally.
                TaoForm("JALRERO.Frm.ModuleNhanSu.FNhanSuChiTiet595", (object)null).ShowDialog();
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }

        #region 2. NHÓM NS

        /// <summary>
        /// Returns the drop-down column settings: TenCot is the header caption, KeyCot is the
        /// worker-model property name taken from _mapName, and DoDai is the starting width. A new
        /// list is made on each call, so changes to the items do not persist.
        /// </summary>
        public List<CauHinhCotGrid> NhanSu()
        {
            var ds = new List<CauHinhCotGrid>
             {
                 new CauHinhCotGrid
                 {
                     TenCot = "HoTen",
                     KeyCot = _mapName.NameProperty(x => x.HoTen),
                     DoDai = 300
                 },
                 new CauHinhCotGrid
                 {
                     TenCot = "GioiTinh",
                     KeyCot = _mapName.NameProperty(x => x.GioiTinh),
                     DoDai = 120
                 },
                 new CauHinhCotGrid
                 {
                     TenCot = "NgaySinh",
                     KeyCot = _mapName.NameProperty(x => x.NgaySinh),
                     DoDai = 100
                 },
                 new CauHinhCotGrid
                 {
                     TenCot = "MasoJALRERO",
                     KeyCot = _mapName.NameProperty(x => x.MasoJALRERO),
                     DoDai = 100
                 },
                 new CauHinhCotGrid
                 {
                     TenCot = "TienLuong",
                     KeyCot = _mapName.NameProperty(x => x.TienLuong),
                     DoDai = 140
                 }
             };

            return ds;
        }
        #endregion

        #endregion

        #region Load dữ liệu lên màn hình

        /// <summary>
        /// Sự kiện load dữ liệu lên màn hình
        /// </summary>
        private void LoadDataControl()
        {
            try
            {
                // Acts only when the combo's data source is exactly a BindingList<NsLaoDongModel>,
                // since the GetType comparison does not match subclasses. A null data source
                // throws here and the exception is logged.
                if (ultraComboBoxNhansu.DataSource.GetType() == typeof(BindingList<NsLaoDongModel>))
                {
                    // Fills only a worker that went through the successful path of
                    // CboNhanSu_RowSelected. Clearing it afterwards stops later cell activations
                    // from filling the row again.
                    if (ListResult.ContainsValue(_currentNhanSu) && ultraGridMain != null)
                    {
                        AutoFillAccoutingObject(ultraGridMain, _currentNhanSu, null);
                        _currentNhanSu = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }

        #region AutoFillAccoutingObject

        /// <summary>
        /// Gán dữ liệu lên control
        /// </summary>
        /// <param name="uGrid"></param>
        /// <param name="model"></param>
        /// <param name="cell"></param>
        public void AutoFillAccoutingObject(UltraGrid uGrid, NsLaoDongModel model,
            UltraGridCell cell = null)
        {
            try
            {
                if (model == null)
                {
                    return;
                }

                // When no cell is passed, the grid's active cell decides which row receives the
                // worker; with neither, nothing happens.
                if (cell == null)
                {
                    cell = uGrid.ActiveCell;
                }
                if (cell == null)
                {
                    return;
                }

                // Commits any pending edit on the row before its bound object is read, so the
                // conversion works on current values.
                cell.Row.Update();
                object nhanvien = cell.Row.ListObject;
                // Passes the picked worker and the row's bound object to
                // _model.ConvertDataToSelectNsLaoDongModel.
                _model.ConvertDataToSelectNsLaoDongModel(model, nhanvien);

                // Refreshes ultraGridMain rather than the uGrid argument, then re-raises
                // InitializeRow for its active row so handlers see the new values.
                Utils.UIGrid.RefreshData(ultraGridMain, false);

                ultraGridMain.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }

        #endregion

        /// <summary>
        /// The LapDanhSach key only shows the notice. MoiThem converts the current binding-source
        /// item and opens the search form with it modally. Other keys do nothing. This handler has
        /// no try/catch, so exceptions reach the caller.
        /// </summary>
        private void btnThemMoi_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "LapDanhSach")
            {
                System.Windows.Forms.MessageBox.Show(ThongBaoLapDanhSach);
                return;
            }

            if (e.Button.Key == "MoiThem")
            {
                var ngS = bindingSource.Current;
                var f = TaoForm("JALRERO.FTraCuuHoGiaDinh", _model.ConvertDataByNsLaoDongModel(ngS));
                f.ShowDialog();
            }
        }

        #endregion Load dữ liệu lên màn hình

        #region Action

        /// <summary>
        /// Sự kiện click button thêm mới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // Always passes UgDanhSach to the overridable hook, whichever control raised the
                // event.
                OnBtn_EditorButtonClick(UgDanhSach);
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }

        private void uGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void UGrid_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGridRow row = null;

            try
            {
                var uGrid = (UltraGrid)sender;
                if (uGrid.ActiveCell == null)
                {
                    return;
                }

                row = uGrid.ActiveCell.Row;

                // The worker is filled only after _daTaiNhanSu is set and when the HoTen column
                // becomes active. This runs before the value lists are rebuilt, so the lists use
                // the filled values.
                if (_daTaiNhanSu && uGrid.ActiveCell != null
                    && uGrid.ActiveCell.Column.Key == _mapName.NameProperty(x => x.HoTen))
                {
                    LoadDataControl();
                }

                // Rebuilds the lists for the activated cell, refreshes the grid, then calls the
                // OnAfterCellActivate hook last.
                LoadValueListToRow(row, uGrid.ActiveCell);
                Utils.UIGrid.RefreshData(uGrid, false);
                OnAfterCellActivate(sender, e);
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }

        #endregion Action
    }
}
