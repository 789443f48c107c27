/*
 * A grid form for worker declarations that adds a per-row Tk1_Save checkbox. The checkbox enables
 * or disables the row's other listed columns. Cell clicks and the base row hook set that
 * editability, and a PA choice other than DC or TD forces the checkbox on and locks it.
 * ValidateData walks the data rows of the worker, appendix and member bands. It validates only
 * rows whose worker has no MasoJALRERO or has Tk1_Save set, and it adds missing appendix or member
 * rows from the worker's data before rebinding. The result is true when at least one row counts as
 * valid, and those rows are highlighted.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JALRERO.Core;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Properties;

namespace JALRERO.Frm.Module595ToKhai
{
    public class tkD02TK1_Option : JALRERO.Frm.Module595ToKhai.tkD02
    {
        /// <summary>
        /// Column keys whose cells follow the Tk1_Save checkbox between AllowEdit and Disabled.
        /// Only ContainsKey is read here, and every loop skips the Tk1_Save column even if it is
        /// listed.
        /// </summary>
        Dictionary<string, CauHinhCotGrid> _keysCot = new Dictionary<string, CauHinhCotGrid>();
        private IContainer components;

        public tkD02TK1_Option(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            // The base constructor runs first with the same arguments. Then a new service built
            // for dotKeKhai is stored in model, and _model is set from model.
            model = new JALRERO.Interfaces595.Model.D02TS_OptionTK1TS_Model_595_Service(dotKeKhai);
            _model = model;
        }

        #region[SuKien tkd02tk1_option]
        /// <summary>
        /// Acts only when the clicked cell is Tk1_Save in band 0. It reads the cell's displayed
        /// text, so the state used is what the cell shows at the moment of the click. Any exception
        /// is shown in a message box rather than passed to the grid.
        /// </summary>
        private void ugDanhSachTK_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                if (e.Cell == null)
                    return;

                // chi xu ly khi click vao cot Tk1_Save cua dong lao dong
                if (e.Cell.Column.Key == _mapName.NameProperty(x => x.Tk1_Save) &&
                        e.Cell.Row.Band.Index == 0)
                {
                    // Null or empty text counts as unchecked. Other text goes to Boolean.Parse,
                    // which accepts only "True" or "False" ignoring case and surrounding spaces,
                    // and throws a FormatException, caught below, for anything else.
                    bool allow = e.Cell.Text != null && !String.IsNullOrEmpty(e.Cell.Text) && Boolean.Parse(e.Cell.Text);

                    foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in e.Cell.Row.Cells)
                    {
                        if (_keysCot.ContainsKey((string)c.Column.Key))
                        {
                            if (c.Column.Key == _mapName.NameProperty(x => x.Tk1_Save))
                                continue;

                            // For example, text "True" makes every listed cell editable, and text
                            // "False" or empty text disables them.
                            c.Activation = allow ? Activation.AllowEdit : Activation.Disabled;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #endregion

        #region[SuKien_InitializeLayout_D02]
        /// <summary>
        /// Gives the band 0 Tk1_Save column a header checkbox on the left. It is synchronized with
        /// the rows collection, so ticking the header sets the checkbox of every row in that
        /// collection.
        /// </summary>
        protected override void InitializeLayout_D02(object sender, InitializeLayoutEventArgs e)
        {
            var b = e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.Tk1_Save)];
            b.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
            b.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Left;
            b.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
        }
        #endregion

        #region[SuKien_ValueListToRowByActive_D02]
        /// <summary>
        /// thiet lap trang thai cac cot cho phep edit
        /// </summary>
        /// <param name="ultraRow"></param>
        /// <param name="activeCell"></param>
        protected override void ValueListToRowByActive_D02(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            // A null row leaves all cells unchanged.
            if (ultraRow == null)
                return;

            // The checkbox step runs for a whole-row refresh (no active cell) or when Tk1_Save
            // itself is the active cell. It uses the same text rule as the click handler.
            if (activeCell == null || activeCell.Column.Key == _mapName.NameProperty(x => x.Tk1_Save))
            {
                try
                {
                    if (ultraRow.Band.Index == 0)
                    {
                        bool isLaodongThamgia;
                        UltraGridCell cellTk1 = ultraRow.Cells[_mapName.NameProperty(x => x.Tk1_Save)];
                        if (cellTk1.Text != null
                            && !String.IsNullOrEmpty(cellTk1.Text)
                            && bool.Parse(cellTk1.Text))
                        {
                            isLaodongThamgia = true;
                        }
                        else
                        {
                            isLaodongThamgia = false;
                        }

                        foreach (UltraGridCell c in ultraRow.Cells)
                        {
                            if (_keysCot.ContainsKey((string)c.Column.Key))
                            {
                                if (c.Column.Key == _mapName.NameProperty(x => x.Tk1_Save))
                                    continue;

                                c.Activation = (isLaodongThamgia ? Activation.AllowEdit : Activation.Disabled);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors here are only logged, and the PA step below still runs.
                    LogFile.LogExceptionAddMessage(ex, "ValueListToRowByActive_D02", "");
                }
            }

            // The PA step runs for a whole-row refresh or when PA is the active cell. With a null
            // activeCell both steps run in order, so the PA rule can override the Tk1_Save
            // activation set above.
            if (activeCell != null && activeCell.Column.Key != _mapName.NameProperty(x => x.PA))
                return;

            try
            {
                if (ultraRow.Band.Index == 0)
                {
                    UltraGridCell cellPA = ultraRow.Cells[_mapName.NameProperty(x => x.PA)];
                    // Nothing changes unless UIGrid.CheckValueCell accepts the PA cell.
                    if (UIGrid.CheckValueCell(cellPA))
                    {
                        // The cast requires the PA value to be a string. Any other type throws
                        // InvalidCastException, which is logged below.
                        string key = (string)cellPA.Value;
                        UltraGridCell cellTk1 = ultraRow.Cells[_mapName.NameProperty(x => x.Tk1_Save)];

                        // For DC or TD, the checkbox is only unlocked and keeps the user's choice.
                        // Any other code forces it checked and locked. For example, a PA other
                        // than DC or TD leaves Tk1_Save true and Disabled.
                        if (key == PhuongAn.DC.ToString() || key == PhuongAn.TD.ToString())
                        {
                            if (cellTk1.Activation == Activation.Disabled)
                            {
                                cellTk1.Activation = Activation.AllowEdit;
                            }
                        }
                        else
                        {
                            cellTk1.Activation = Activation.Disabled;
                            cellTk1.Value = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionAddMessage(ex, "ValueListToRowByActive_D02", "");
            }
        }
        #endregion

        #region[Teamplate del]
        /// <summary>
        /// Maps a key to template file paths: key 0 has two paths, and keys 1 and 2 have one each.
        /// Each path is Application.StartupPath joined straight to a resource string with no
        /// separator added, so the resource text supplies any separator.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            return new Dictionary<int, List<string>>
                                                     {
                                                         {
                                                             0, new List<string>
                                                                    {
                                                                        Application.StartupPath +
                                                                        Resources.Template_D02_TS_DS_ThanhVien,
                                                                        Application.StartupPath +
                                                                        Resources.Template_D02_TS_DS_ThanhVien_only_text
                                                                    }
                                                             },
                                                         {
                                                             1, new List<string>
                                                                    {
                                                                        Application.StartupPath +
                                                                        Resources.Template_D02_TS_DS_LaoDongCu
                                                                    }
                                                             },
                                                         {
                                                             2, new List<string>
                                                                    {
                                                                        Application.StartupPath +
                                                                        Resources.Template_D02_TS_DS_AddDotKhai_Option
                                                                    }
                                                             },
                                                     };
        }
        #endregion

        #region[SuKien_ValidateData]
        /// <summary>
        /// khi luu se tu sinh them dong thanh vien
        /// </summary>
        /// <returns></returns>
        public override bool ValidateData()
        {
            // Commits pending grid edits into the bound objects before their ListObject values are
            // read below.
            this.ugDanhSach.UpdateData();
            bool result = false;
            try
            {
                JALRERO.Core595.Domain.D02_TS.D02TS_ThongTinKhac_595 thongTinKhac = new JALRERO.Core595.Domain.D02_TS.D02TS_ThongTinKhac_595();
                if (this.txtSoTheDRAROLOR.Value != null)
                {
                    // The editor Value is unboxed with (int), so when it is not null it has to
                    // hold a boxed int or the cast throws.
                    thongTinKhac.SoTheDRAROLOR = new int?((int)this.txtSoTheDRAROLOR.Value);
                }
                if (this.txtSoToBiaSoJALRERO.Value != null)
                {
                    thongTinKhac.SoToBiaSoJALRERO = new int?((int)this.txtSoToBiaSoJALRERO.Value);
                }
                if (this.txtSoToRoiSoJALRERO.Value != null)
                {
                    thongTinKhac.SoToRoiSoJALRERO = new int?((int)this.txtSoToRoiSoJALRERO.Value);
                }

                // Rows of several bands come through this loop, and each row is handled by the
                // branch matching its band key. A row in any other band stays invalid.
                IEnumerator enumerator = this.ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        UltraGridRow r = (UltraGridRow)enumerator.Current;
                        // Each row starts as invalid. result becomes true as soon as any row is
                        // valid and never turns back to false.
                        bool isElementValid = false;
                        // Clears the old highlight first, so after the pass only rows found valid
                        // in this pass are highlighted.
                        Highlight.HighlightGrid_RowClear(ugDanhSach, r);
                        if (r.Band.Key == _mapName.NameProperty(x => x.ListTK1TS_PhuLuc_595))
                        {
                            if (r.ParentRow.ListObject is JALRERO.Core595.Model.D02TS_LaoDong_595_Model)
                            {
                                TK1TS_PhuLuc_595_Model detail = (TK1TS_PhuLuc_595_Model)r.ListObject;

                                JALRERO.Core595.Model.D02TS_LaoDong_595_Model laodong = (JALRERO.Core595.Model.D02TS_LaoDong_595_Model)r.ParentRow.ListObject;
                                // Appendix rows are checked only when their worker has no
                                // MasoJALRERO or has Tk1_Save ticked. Other rows stay invalid and
                                // unhighlighted.
                                if (StringUtil.IsNull(laodong.MasoJALRERO) || laodong.Tk1_Save)
                                {
                                    isElementValid = this.ValidateToRow<JALRERO.Core595.Domain.TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(r);
                                    bool coThanhVien = r.ChildBands[0].Rows.Count > 0;
                                    // This branch is taken when the appendix row is valid or has
                                    // no members yet. An appendix with no members makes result
                                    // true even if its own validation failed.
                                    if (isElementValid || !coThanhVien)
                                    {
                                        if (!coThanhVien)
                                        {
                                            // The generated member copies the worker's name,
                                            // birthplace codes, birth date, CMND and gender, has
                                            // NguoiThamGia set to 1, and replaces the member list.
                                            TK1TS_ThanhVien_595_Model thanhvien = new TK1TS_ThanhVien_595_Model();
                                            thanhvien.HoTen = laodong.HoTen;
                                            thanhvien.Matinh_KS = (laodong.Matinh_KS);
                                            thanhvien.Mahuyen_KS = (laodong.Mahuyen_KS);
                                            thanhvien.Maxa_KS = (laodong.Maxa_KS);
                                            thanhvien.NgaySinh = (laodong.NgaySinh);
                                            thanhvien.CMND = (laodong.CMND);
                                            thanhvien.NguoiThamGia = new Nullable<int>(1);
                                            if (laodong.GioiTinh != null)
                                            {
                                                ((JALRERO.Core595.Domain.TK1_TS.ThanhVien)thanhvien).GioiTinh = new int?(laodong.GioiTinh.Value);
                                            }
                                            detail.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model> { thanhvien };
                                            // Refreshes the bound grid so the new member row
                                            // appears.
                                            bindingSource.ResetBindings(false);
                                        }
                                        result = true;
                                        // Expands the worker row so its appendix and member rows
                                        // can be seen.
                                        r.ParentRow.ExpandAll();
                                    }
                                    else if (detail != null && detail.ListThanhVien_595.Count > 0)
                                    {
                                        List<string> listName = new List<string>();
                                        foreach (TK1TS_ThanhVien_595_Model thanhvien2 in detail.ListThanhVien_595)
                                        {
                                            listName.Add(((JALRERO.Core595.Domain.TK1_TS.ThanhVien)thanhvien2).HoTen.Trim().ToLower());
                                        }
                                        if (!listName.Contains(detail.Hoten_Chuho.Trim().ToLower()))
                                        {
                                            // The added member only has HoTen set, copied from
                                            // Hoten_Chuho.
                                            TK1TS_ThanhVien_595_Model thanhvien3 = new TK1TS_ThanhVien_595_Model();
                                            ((JALRERO.Core595.Domain.TK1_TS.ThanhVien)thanhvien3).HoTen = ((JALRERO.Core595.Domain.TK1_TS.PhuLuc)detail).Hoten_Chuho;
                                            detail.ListThanhVien_595.Add(thanhvien3);
                                            bindingSource.ResetBindings(false);
                                        }
                                    }
                                }
                            }
                        }
                        else if (r.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                        {
                            // Member rows sit two levels below the worker, so the worker is read
                            // from the grandparent row.
                            if (r.ParentRow.ParentRow.ListObject is JALRERO.Core595.Model.D02TS_LaoDong_595_Model)
                            {
                                JALRERO.Core595.Model.D02TS_LaoDong_595_Model laodong4 = (JALRERO.Core595.Model.D02TS_LaoDong_595_Model)r.ParentRow.ParentRow.ListObject;

                                if (StringUtil.IsNull(laodong4.MasoJALRERO) || laodong4.Tk1_Save)
                                {
                                    isElementValid = this.ValidateToRow<JALRERO.Core595.Domain.TK1TS_ThanhVien_595, JALRERO.Core595.Model.TK1TS_ThanhVien_595_Model>(r);
                                    if (isElementValid)
                                    {
                                        result = true;
                                        // Expands from the worker row so the whole path down to
                                        // the valid member shows.
                                        r.ParentRow.ParentRow.ExpandAll();
                                    }
                                }
                            }
                        }
                        else if (r.Band.Key == typeof(JALRERO.Core595.Model.D02TS_LaoDong_595_Model).Name)
                        {
                            // A worker row is first validated as a D02TS_LaoDong_595.
                            isElementValid = this.ValidateToRow<JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595, JALRERO.Core595.Model.D02TS_LaoDong_595_Model>(r);
                            JALRERO.Core595.Model.D02TS_LaoDong_595_Model model = (JALRERO.Core595.Model.D02TS_LaoDong_595_Model) r.ListObject;
                            bool kq = false;
                            if (StringUtil.IsNull(model.MasoJALRERO) || model.Tk1_Save)
                            {
                                // A worker with no MasoJALRERO and an empty appendix list counts
                                // as valid here and receives one empty appendix. The
                                // non-short-circuit | is harmless because both operands are
                                // already computed bools.
                                bool thieuPhuLuc = StringUtil.IsNull(model.MasoJALRERO) && model.ListTK1TS_PhuLuc_595.Count < 1;
                                if (isElementValid | thieuPhuLuc)
                                {
                                    isElementValid = true;
                                    result = true;
                                    if (thieuPhuLuc)
                                    {
                                        model.ListTK1TS_PhuLuc_595 = new List<JALRERO.Core595.Model.TK1TS_PhuLuc_595_Model>() { new JALRERO.Core595.Model.TK1TS_PhuLuc_595_Model() };
                                        bindingSource.ResetBindings(false);
                                    }
                                }
                                // Reached with Tk1_Save false only when MasoJALRERO is empty. The
                                // flag is then set to true, and the band 0 row's listed cells are
                                // enabled by the same rule as the click handler.
                                if (!(model.Tk1_Save))
                                {
                                    model.Tk1_Save = true;
                                    if (r.Band.Index == 0)
                                    {
                                        Infragistics.Win.UltraWinGrid.CellEnumerator enumerator3 = r.Cells.GetEnumerator();
                                        try
                                        {
                                            while (enumerator3.MoveNext())
                                            {
                                                UltraGridCell cellRow = enumerator3.Current;
                                                if (!_keysCot.ContainsKey((string)cellRow.Column.Key))
                                                    continue;
                                                if (cellRow.Column.Key == _mapName.NameProperty(x => x.Tk1_Save))
                                                    continue;
                                                cellRow.Activation = Activation.AllowEdit;
                                            }
                                        }
                                        finally
                                        {
                                            // The cell enumerator is disposed in finally even if
                                            // activation throws.
                                            IDisposable disposable3 = enumerator3 as IDisposable;
                                            if (disposable3 != null)
                                            {
                                                disposable3.Dispose();
                                            }
                                        }
                                    }
                                }
                                // Second validation of the same row as a TK1TS_LaoDong_595. The
                                // row counts as valid if either validation passed.
                                kq = this.ValidateToRow<JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595, JALRERO.Core595.Model.D02TS_LaoDong_595_Model>(r);
                            }
                            isElementValid = kq | isElementValid;
                        }
                        if (isElementValid)
                        {
                            result = true;
                            // Valid rows are highlighted through Highlight.HighlightGrid_Row with
                            // the argument "TK.18".
                            Highlight.HighlightGrid_Row(ugDanhSach, r, "TK.18");
                        }
                    }
                }
                finally
                {
                    // The row enumerator is disposed whether the loop finishes or throws.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception during validation is logged to the error file, and the method then
                // returns true.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return true;
            }
        }
        #endregion

        #region[SuKien dispose close form option]
        /// <summary>
        /// Disposes the components container when it exists and disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
