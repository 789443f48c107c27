/*
 * Edits a three-level grid of TK1TS_LaoDong_595_Model rows, their ListTK1TS_PhuLuc_595 rows and
 * each of those rows' ListThanhVien_595 rows, bound through bindingSource to the list that
 * LoadData gets from the model service and that SaveData hands back to it. Grid events keep
 * derived fields in step: inserted LaoDong rows get missing codes filled in and an address built
 * from lookup names, and edited code cells copy their shown text into the matching name cell. Copy
 * and Paste are intercepted so one row's bound object is copied onto another row of the same band
 * through the shared uq store. ValidateData commits pending edits, runs each row through
 * ValidateToRow, adds missing child rows, and reports through its result whether any row was
 * flagged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using Infragistics.Win;
using JALRERO.Frm.Utils;
using FX.Core;
using JALRERO.Core595;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkTK1_HN : UcBase595
    {
        #region DBMap

        /// <summary>
        /// Data service for the whole declaration: LoadData reads the LaoDong list from it and
        /// SaveData writes the edited list back through it.
        /// </summary>
        protected JALRERO.Interfaces595.Model.TK1TS_Model_595_Service model;
        /// <summary>
        /// Province, district and commune lookups used by ugDanhSach_AfterRowInsert to turn the
        /// three codes into names for the address text.
        /// </summary>
        private JALRERO.Interfaces595.IdmTinhService _dmTinhService;
        private JALRERO.Interfaces595.IdmHuyenService _dmHuyenService;
        private JALRERO.Interfaces595.IdmXaService _dmXaService;

        #endregion

        /// <summary>
        /// Designer container released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        /// <summary>
        /// Label docked above the grid that shows a fixed caption.
        /// </summary>
        private System.Windows.Forms.Label groupBox3;

        #region Control Event

        private void ugDanhSach_AfterRowExpanded(object sender, RowEventArgs e)
        {
            UltraGridRow ultraGridRow = ((UltraGrid)sender).ActiveRow;
        }

        /// <summary>
        /// Runs after a row's edits are committed, which UpdateMode makes happen on row change or
        /// lost focus, and fills blank nationality and ethnicity cells on top-level rows.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            try
            {
                UltraGridRow ultraGridRow = ((UltraGrid)sender).ActiveRow;
                // Band index 0 is the LaoDong band, so edits to PhuLuc or ThanhVien rows stop
                // here.
                if (e.Row != null && e.Row.Band.Index > 0)
                {
                    return;
                }
                // The band check uses the active row, not e.Row, so it also returns when focus has
                // already moved to a row in another band.
                if (ultraGridRow.Band.Key != typeof(TK1TS_LaoDong_595_Model).Name)
                {
                    return;
                }
                UltraGridCell cellQuocTich = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.QuocTich)];
                // A null Value and an empty string are both treated as blank, so a row left empty
                // gets the fixed default code rather than keeping nothing.
                if (cellQuocTich != null && (cellQuocTich.Value == null || string.IsNullOrEmpty(cellQuocTich.Value.ToString())))
                {
                    cellQuocTich.Value = "MA_QUOC_TICH";
                }
                UltraGridCell cellDanToc = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.DanToc)];
                if (cellDanToc != null && (cellDanToc.Value == null || string.IsNullOrEmpty(cellDanToc.Value.ToString())))
                {
                    cellDanToc.Value = "MA_DAN_TOC";
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a failed default never interrupts editing.
                LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION, "");
            }
        }

        /// <summary>
        /// Runs when a new LaoDong row is added from the template row at the bottom, filling empty
        /// location codes from related ones before the user reaches them.
        /// </summary>
        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            if (e.Row.Band.Key != typeof(TK1TS_LaoDong_595_Model).Name)
            {
                return;
            }
            TK1TS_LaoDong_595_Model laodongBase = (TK1TS_LaoDong_595_Model)e.Row.ListObject;
            if (laodongBase == null)
            {
                return;
            }
            // The two province codes fill each other: whichever is empty takes the other. If both
            // are empty, MaTinhBenhVien just takes the empty Matinh_KS and nothing changes.
            if (string.IsNullOrEmpty(laodongBase.MaTinhBenhVien))
            {
                laodongBase.MaTinhBenhVien = laodongBase.Matinh_KS;
            }
            else if (string.IsNullOrEmpty(laodongBase.Matinh_KS))
            {
                laodongBase.Matinh_KS = laodongBase.MaTinhBenhVien;
            }
            // Each _NN code falls back to its _KS counterpart, but only when the _KS value exists,
            // so an existing _NN value is never overwritten.
            if (string.IsNullOrEmpty(laodongBase.Matinh_NN) && !string.IsNullOrEmpty(laodongBase.Matinh_KS))
            {
                laodongBase.Matinh_NN = laodongBase.Matinh_KS;
            }
            if (string.IsNullOrEmpty(laodongBase.Mahuyen_NN) && !string.IsNullOrEmpty(laodongBase.Mahuyen_KS))
            {
                laodongBase.Mahuyen_NN = laodongBase.Mahuyen_KS;
            }
            if (string.IsNullOrEmpty(laodongBase.Maxa_NN) && !string.IsNullOrEmpty(laodongBase.Maxa_KS))
            {
                laodongBase.Maxa_NN = laodongBase.Maxa_KS;
            }
            // The address is built only when all three _NN codes are present and Diachi_NN is
            // still empty, so text the user typed is kept.
            if (string.IsNullOrEmpty(laodongBase.Matinh_NN)
                || string.IsNullOrEmpty(laodongBase.Mahuyen_NN)
                || string.IsNullOrEmpty(laodongBase.Maxa_NN)
                || !string.IsNullOrEmpty(laodongBase.Diachi_NN))
            {
                return;
            }
            // Each lookup may return null; a missing entry becomes an empty segment, not a
            // failure.
            dmTinh dmTinh = this._dmTinhService.GetByMa(laodongBase.Matinh_NN);
            dmHuyen dmHuyen = this._dmHuyenService.GetByMa(laodongBase.Mahuyen_NN);
            dmXa dmXa = this._dmXaService.GetByMa(laodongBase.Maxa_NN);
            // The address is commune, district, province joined by ", ". With commune name A, no
            // district found and province name C, the result is "A, , C".
            laodongBase.Diachi_NN = (dmXa == null) ? string.Empty : dmXa.ten;
            laodongBase.Diachi_NN = laodongBase.Diachi_NN + ", " + ((dmHuyen == null) ? string.Empty : dmHuyen.ten);
            laodongBase.Diachi_NN = laodongBase.Diachi_NN + ", " + ((dmTinh == null) ? string.Empty : dmTinh.ten);
        }

        /// <summary>
        /// Tab moves from cell to cell, and multi-cell Copy and Paste are switched on; the grid
        /// then raises the Copy and Paste actions handled in UgDanhSach_BeforePerformAction.
        /// </summary>
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGrid ultraGrid = (UltraGrid)sender;
            ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = (AllowMultiCellOperation.Copy | AllowMultiCellOperation.Paste);
        }

        /// <summary>
        /// After a cell leaves edit mode, the edited code column decides which name column gets the
        /// cell's Text, which is what the grid shows for the cell rather than its raw Value.
        /// </summary>
        protected override void AfterExitEditMode(object sender, EventArgs e)
        {
            UltraGridCell activeCell = ((UltraGrid)sender).ActiveCell;
            if (activeCell == null)
            {
                return;
            }
            // The row is taken from ugDanhSach's own active cell; the null check above is on the
            // sender's active cell.
            UltraGridRow ultraGridRow = ugDanhSach.ActiveCell.Row;
            try
            {
                string a = activeCell.Column.Key;
                if (a == null)
                {
                    return;
                }
                // Column keys come from the property names of the row models, so the branches
                // cover LaoDong, PhuLuc and ThanhVien columns in one chain. The first matching key
                // wins, and a key found in several models is handled by the earliest branch only.
                if (a == _mapNameTK1.NameProperty(x => x.QuocTich))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenQuocTich)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.QuocTich)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.DanToc))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenDanToc)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.DanToc)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.Matinh_KS))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenTinh_KS)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.Matinh_KS)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.Mahuyen_KS))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenHuyen_KS)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.Mahuyen_KS)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.Maxa_KS))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenXa_KS)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.Maxa_KS)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.Matinh_NN))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenTinh_NN)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.Matinh_NN)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.Mahuyen_NN))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenHuyen_NN)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.Mahuyen_NN)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.Maxa_NN))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenXa_NN)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.Maxa_NN)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.MaTinhBenhVien))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenTinhBenhVien)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.MaTinhBenhVien)].Text;
                }
                else if (a == _mapNameTK1.NameProperty(x => x.MaBenhVien))
                {
                    ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.TenBenhVien)].Value = ultraGridRow.Cells[_mapNameTK1.NameProperty(x => x.MaBenhVien)].Text;
                }
                else if (a == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaTinh))
                {
                    ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenTinh)].Value = ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaTinh)].Text;
                }
                else if (a == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaHuyen))
                {
                    ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenHuyen)].Value = ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaHuyen)].Text;
                }
                else if (a == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaXa))
                {
                    ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenXa)].Value = ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaXa)].Text;
                }
                else if (a == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaThon))
                {
                    ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.TenThon)].Value = ultraGridRow.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.MaThon)].Text;
                }
                else if (a == _mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.MoiQuanHe))
                {
                    ultraGridRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.TenMoiQuanHe)].Value = ultraGridRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.MoiQuanHe)].Text;
                }
                else if (a == "CMND")
                {
                    if (ultraGridRow.Band.Key != _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                    {
                        return;
                    }
                    string cmndLaoDong = (string)ultraGridRow.ParentRow.ParentRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.CMND)].Value;
                    string cmndThanhVien = (string)ultraGridRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.CMND)].Value;
                    if (StringUtil.IsNotNull(cmndThanhVien) && StringUtil.IsNotNull(cmndLaoDong) && cmndLaoDong == cmndThanhVien)
                    {
                        ultraGridRow.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.NguoiThamGia)].Value = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user in a message box, unlike the row events above,
                // which only log.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Replaces the grid's own Copy and Paste. Copy stores one entry in uq, keyed by the active
        /// row's band key and holding that row's bound object. Paste copies that object onto the
        /// active row's object.
        /// </summary>
        protected override void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            UltraGrid ultraGrid = (UltraGrid)sender;
            if (e.UltraGridAction == UltraGridAction.Copy)
            {
                // Clearing before Add keeps at most one entry, so First() during Paste always
                // returns the latest copy.
                uq.Clear();
                uq.Add(ultraGrid.ActiveRow.Band.Key, ultraGrid.ActiveRow.ListObject);
                return;
            }
            if (e.UltraGridAction != UltraGridAction.Paste)
            {
                return;
            }
            // The built-in paste is always cancelled, even when nothing is pasted because the
            // store is empty or the bands differ.
            e.Cancel = true;
            if (uq == null || uq.Count <= 0)
            {
                return;
            }
            string bandKey = ultraGrid.ActiveRow.Band.Key;
            KeyValuePair<string, object> kvpMessageResult = uq.First<KeyValuePair<string, object>>();
            // Pasting only between rows of the same band keeps the casts below valid.
            if (bandKey != kvpMessageResult.Key)
            {
                return;
            }
            object target = ultraGrid.ActiveRow.ListObject;
            object source = kvpMessageResult.Value;
            if (bandKey == _mapNameTK1.NameProperty(x => x.ListTK1TS_PhuLuc_595))
            {
                // For PhuLuc rows the source is cloned before ConvertOneParent, with the listed
                // property names passed in, and the target's ThanhVien list is then emptied.
                ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595_Model>((TK1TS_PhuLuc_595_Model)ObjectUtil.CloneObject<object>(source), (TK1TS_PhuLuc_595_Model)target, new string[]
                {
                    "Key",
                    "SoThang_PhuLuc",
                    "SoNgay_PhuLuc",
                    "SoGio_PhuLuc",
                    "TongThoiGian"
                });
                ((TK1TS_PhuLuc_595_Model)target).ListThanhVien_595.Clear();
            }
            else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
            {
                // For ThanhVien rows the stored object is passed to ConvertOneParent without
                // cloning, with its own list of property names.
                ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595_Model>((TK1TS_ThanhVien_595_Model)source, (TK1TS_ThanhVien_595_Model)target, new string[]
                {
                    "Key",
                    "ID",
                    "HoTen",
                    "CMND",
                    "NgaySinh",
                    "NgayPhatHienBenh",
                    "TongThoiGian"
                });
            }
            else if (bandKey == typeof(TK1TS_LaoDong_595_Model).Name)
            {
                // For LaoDong rows the source is cloned, and the target's PhuLuc list is emptied
                // afterwards, so its child rows are not carried over by the paste.
                ConvertProcess.ConvertOneParent<TK1TS_LaoDong_595_Model, TK1TS_LaoDong_595_Model>(ObjectUtil.CloneObject<TK1TS_LaoDong_595_Model>((TK1TS_LaoDong_595_Model)source), (TK1TS_LaoDong_595_Model)target, new string[]
                {
                    "Key",
                    "ID",
                    "TenQuocTich",
                    "CMND",
                    "TenDanToc",
                    "TongThoiGian"
                });
                ((TK1TS_LaoDong_595_Model)target).ListTK1TS_PhuLuc_595.Clear();
            }
            // After the object changes, the row's value lists are reloaded and Update commits the
            // row to its bound object.
            LoadValueListToRow(ultraGrid.ActiveRow, null);
            ultraGrid.ActiveRow.Update();
        }

        #endregion

        #region Các Hàm Hỗ Trợ Mặc Định

        public override void FileMau()
        {
            FilePathProcess.FileMau("BH_CaNhan", "M10.8_TK1TS");
        }

        /// <summary>
        /// Assumes LoadData has already set bindingSource.DataSource to a LaoDong list; any other
        /// DataSource type makes the cast throw. Deletions go through _model.IdDelete, and the
        /// error message from Update is thrown away, so only the boolean result reaches the caller.
        /// </summary>
        public override bool SaveData()
        {
            List<TK1TS_LaoDong_595_Model> lstData = (List<TK1TS_LaoDong_595_Model>)bindingSource.DataSource;
            string errMessage = "";
            return model.Update(_model.IdDelete, lstData, null, null, out errMessage, null);
        }

        /// <summary>
        /// UpdateData commits pending cell edits first, so ValidateToRow sees what the user typed.
        /// The walk covers data rows in every band. flag turns true when any row is flagged or gets
        /// an added child, and it is the method's result.
        /// </summary>
        public override bool ValidateData()
        {
            ugDanhSach.UpdateData();
            bool flag = false;
            try
            {
                foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    if (ultraGridRow.ListObject == null)
                    {
                        continue;
                    }
                    if (ultraGridRow.Band.Key == _mapNameTK1.NameProperty(x => x.ListTK1TS_PhuLuc_595))
                    {
                        bool invalid = this.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(ultraGridRow);
                        // ChildBands[0] of a PhuLuc row is its ThanhVien band; a valid row that
                        // has members needs nothing more.
                        bool hasThanhVien = ultraGridRow.ChildBands[0].Rows.Count > 0;
                        if (!invalid && hasThanhVien)
                        {
                            continue;
                        }
                        // A PhuLuc row with no members gets one built from its parent LaoDong row:
                        // name, birth-location codes, birth date, CMND and NguoiThamGia = 1.
                        // GioiTinh is copied only when it has a value.
                        if (!hasThanhVien)
                        {
                            TK1TS_PhuLuc_595_Model tk1TS_PhuLuc_595_Model = (TK1TS_PhuLuc_595_Model)ultraGridRow.ListObject;
                            TK1TS_LaoDong_595_Model tk1TS_LaoDong_595_Model = (TK1TS_LaoDong_595_Model)ultraGridRow.ParentRow.ListObject;
                            List<TK1TS_ThanhVien_595_Model> listThanhVien = new List<TK1TS_ThanhVien_595_Model>();
                            TK1TS_ThanhVien_595_Model tk1TS_ThanhVien_595_Model = new TK1TS_ThanhVien_595_Model();
                            tk1TS_ThanhVien_595_Model.HoTen = tk1TS_LaoDong_595_Model.HoTen;
                            tk1TS_ThanhVien_595_Model.Matinh_KS = tk1TS_LaoDong_595_Model.Matinh_KS;
                            tk1TS_ThanhVien_595_Model.Mahuyen_KS = tk1TS_LaoDong_595_Model.Mahuyen_KS;
                            tk1TS_ThanhVien_595_Model.Maxa_KS = tk1TS_LaoDong_595_Model.Maxa_KS;
                            tk1TS_ThanhVien_595_Model.NguoiThamGia = 1;
                            tk1TS_ThanhVien_595_Model.NgaySinh = tk1TS_LaoDong_595_Model.NgaySinh;
                            tk1TS_ThanhVien_595_Model.CMND = tk1TS_LaoDong_595_Model.CMND;
                            if (tk1TS_LaoDong_595_Model.GioiTinh.HasValue)
                            {
                                tk1TS_ThanhVien_595_Model.GioiTinh = tk1TS_LaoDong_595_Model.GioiTinh.Value;
                            }
                            listThanhVien.Add(tk1TS_ThanhVien_595_Model);
                            tk1TS_PhuLuc_595_Model.ListThanhVien_595 = listThanhVien;
                            // ResetBindings(false) makes the grid rebuild its rows so the new
                            // member shows; false means only values, not the list's schema,
                            // changed.
                            bindingSource.ResetBindings(false);
                        }
                        // Reached when the row was flagged or had no members, so even a row that
                        // passed but needed a member added makes the result true.
                        flag = true;
                        // Expanding the parent LaoDong row opens its children so the user can see
                        // the affected row.
                        ultraGridRow.ParentRow.ExpandAll();
                    }
                    else if (ultraGridRow.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                    {
                        if (this.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(ultraGridRow))
                        {
                            flag = true;
                            // For a ThanhVien row, its grandparent is the LaoDong row, so the
                            // whole branch down to the member is expanded.
                            ultraGridRow.ParentRow.ParentRow.ExpandAll();
                        }
                    }
                    else if (ultraGridRow.Band.Key == typeof(TK1TS_LaoDong_595_Model).Name)
                    {
                        bool _valid = this.ValidateToRow<TK1TS_LaoDong_595, TK1TS_LaoDong_595_Model>(ultraGridRow);
                        TK1TS_LaoDong_595_Model tk1TS_LaoDong_595_Model = (TK1TS_LaoDong_595_Model)ultraGridRow.ListObject;
                        // flag2 is true for a LaoDong row with an empty MasoJALRERO and no PhuLuc
                        // rows. Such a row makes the result true and gets one empty PhuLuc row
                        // added.
                        bool flag2 = StringUtil.IsNull(tk1TS_LaoDong_595_Model.MasoJALRERO) && tk1TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595.Count < 1;
                        if (_valid | flag2)
                        {
                            flag = true;
                            if (flag2)
                            {
                                tk1TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>
                                {
                                    new TK1TS_PhuLuc_595_Model()
                                };
                                bindingSource.ResetBindings(false);
                            }
                        }
                    }
                }
                return flag;
            }
            catch (Exception content)
            {
                LogFile.LogExceptionToFile(content, LogFileType.EXCEPTION, "");
                // An exception during the walk is logged, and the method returns true.
                return true;
            }
        }

        /// <summary>
        /// Loads with an empty string and false. On success the loaded list becomes the grid's data
        /// through bindingSource; on failure it logs and returns false, leaving the previous
        /// DataSource in place.
        /// </summary>
        protected override bool LoadData()
        {
            try
            {
                List<TK1TS_LaoDong_595_Model> lstData = (List<TK1TS_LaoDong_595_Model>)model.LoadData("", false);
                bindingSource.DataSource = lstData;
                return true;
            }
            catch (Exception content)
            {
                LogFile.LogExceptionToFile(content, LogFileType.EXCEPTION, "");
                return false;
            }
        }

        /// <summary>
        /// Maps indexes 0, 1 and 2 to one template workbook each in the Template folder under the
        /// application's startup directory.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            return new Dictionary<int, List<string>>
    {
        {
            0,
            new List<string>
            {
                Application.StartupPath + string.Format("//Template/{0}.xlsx", "M03-HSB")
            }
        },
        {
            1,
            new List<string>
            {
                Application.StartupPath + string.Format("//Template/{0}.xlsx", "M06-GRBA")
            }
        },
        {
            2,
            new List<string>
            {
                Application.StartupPath + string.Format("//Template/{0}.xlsx", "M09-GBPT")
            }
        }
    };
        }

        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    #endregion

    #region Khởi Tạo Component

    /// <summary>
    /// Builds the grid and caption label. BeginInit and EndInit bracket the setup of bindingSource
    /// and the grid, and layout is suspended until every property is set.
    /// </summary>
    protected void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance1;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance2;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.Blue;
            appearance3.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 73);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(855, 630);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(855, 73);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.Text = "Số hồ sơ";
            this.groupBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tkTK1_HN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.groupBox3);
            this.Name = "tkTK1_HN";
            this.Size = new System.Drawing.Size(855, 703);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
