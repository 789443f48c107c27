/*
 * A WinForms user control for editing one appendix record of an NsLaoDongModel, plus that record's
 * list of member rows shown in an Infragistics grid. The constructor finds or creates the record.
 * It then loads the document-type and province combos, copies the record's fields into the editors
 * and binds the grid to the member list. F2 inserts a member row and F11 deletes rows. Deleted row
 * IDs are collected in IdDelete, which LoadGrid clears whenever it rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Frm.Controls;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcPhuLuc595 : UserControl
    {
        /// <summary>
        /// IDs of rows removed through DeleteRowGrid, each added once; a row whose ID cell is null
        /// contributes Guid.Empty. LoadGrid empties it.
        /// </summary>
        public List<Guid> IdDelete = new List<Guid>();
        /// <summary>
        /// Sits between grdData and model.ListThanhVien_595, so rows shown and edited in the grid
        /// are the objects in the model's list.
        /// </summary>
        private BindingSource bsThanhVien = new BindingSource();

        private ItkTK1TS_ThanhVien_595Service service = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
        private ItkTK1TS_PhuLuc_595Service serviceTS = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();

        private PropertyDefault<TK1TS_ThanhVien_595> PropertyDefaultThanhVien = new PropertyDefault<TK1TS_ThanhVien_595>();
        /// <summary>
        /// The appendix record being edited; it is the same object held in the caller's
        /// ListTK1TS_PhuLuc_595.
        /// </summary>
        private TK1TS_PhuLuc_595_Model model { get; set; }

        protected ValidateHighlight _Highlight;

        private ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private UltraGroupBox ultraGroupBox2;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraComboEditor cmbTinhCap;
        private UltraLabel ultraLabel3;
        private UltraTextEditor txtSerialNumber;
        private UltraComboEditor cmbChucDanh;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraTextEditor txtNoiCap;
        private UltraComboEditor cmbMaHuyen;
        private UltraLabel ultraLabel6;
        private UltraComboEditor cmbLoaiGiayTo;
        private UltraComboEditor cmbMaXa;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel8;
        private UltraTextEditor txtSoCCHN;
        private Panel panel1;
        private UltraGrid grdData;
        private UltraPanel ultraPanel1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;

        /// <summary>
        /// Created lazily on first read, bound to this control and grdData; the setter can replace
        /// it.
        /// </summary>
        protected ValidateHighlight Highlight
        {
            get
            {
                if (_Highlight == null)
                {
                    _Highlight = new ValidateHighlight(this, grdData);
                }
                return _Highlight;
            }
            set { _Highlight = value; }
        }

        public UcPhuLuc595(NsLaoDongModel nsLaoDongModel)
        {
            InitializeComponent();

            // Only the first appendix in the list is edited; the cast throws if that item is not a
            // TK1TS_PhuLuc_595_Model.
            var phuLuc = (TK1TS_PhuLuc_595_Model)nsLaoDongModel.ListTK1TS_PhuLuc_595.FirstOrDefault();
            // An empty list gets a new record added to it, so the caller's model always contains
            // the record this control edits.
            if (phuLuc == null)
            {
                this.model = new TK1TS_PhuLuc_595_Model();
                nsLaoDongModel.ListTK1TS_PhuLuc_595.Add(this.model);
            }
            else
            {
                this.model = phuLuc;
            }

            // Error handlers are attached before LoadGrid binds data, so errors raised during
            // binding reach them.
            grdData.Error += new ErrorEventHandler(grdData_Error);
            grdData.CellDataError += new CellDataErrorEventHandler(gridDanhSach_CellDataError);

            // Combo item lists are filled before LoadForm assigns the combo values.
            LoadComboBox();

            LoadForm();

            LoadGrid();
        }

        #region Load Form, lưới, combobox

        public void LoadForm()
        {
            try
            {
                // The default of 1 is written into the model itself, not only into the editor.
                if (!model.LoaiGiayTo.HasValue)
                {
                    model.LoaiGiayTo = 1;
                }

                txtSerialNumber.Value = model.SoGiayTo;
                txtNoiCap.Value = Convert.ToString(model.Noicap);
                txtSoCCHN.Value = model.SoCCHN;
                cmbLoaiGiayTo.Value = (object)model.LoaiGiayTo;
                cmbTinhCap.Value = model.TinhCap;
                cmbChucDanh.Value = model.ChucDanhDieuDuong;
                cmbMaHuyen.Value = model.MaHuyen;
                cmbMaXa.Value = model.MaXa;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        public void LoadGrid()
        {
            // The newly bound list becomes the baseline, so deletions recorded against the
            // previous list are discarded.
            IdDelete.Clear();
            bsThanhVien.DataSource = model.ListThanhVien_595;
            grdData.DataSource = bsThanhVien;
            grdData.Refresh();
        }

        protected void LoadComboBox()
        {
            try
            {
                IdmLoaiGiayToService _ItkTK1TS_PhuLuc_595Service = IoC.Resolve<IdmLoaiGiayToService>();
                List<dmLoaiGiayTo> lstLoaiGiayTo = _ItkTK1TS_PhuLuc_595Service.GetAll();
                UICombo.SetDataSource<dmLoaiGiayTo>(cmbLoaiGiayTo, lstLoaiGiayTo, nameof(dmLoaiGiayTo.Ma),
                    nameof(dmLoaiGiayTo.Ten));

                IdmTinhService _idmTinhService = IoC.Resolve<IdmTinhService>();
                List<dmTinh> lstTinh = _idmTinhService.GetAll();
                UICombo.SetDataSource<dmTinh>(cmbTinhCap, lstTinh, nameof(dmTinh.Ma),
                    nameof(dmTinh.Ten));
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        /// <summary>
        /// Chooses what to delete in priority order: selected rows first, then the active row, then
        /// the row of the active cell. Each case asks for confirmation first. The nameColumnId cell
        /// must hold a Guid or null, otherwise the cast throws.
        /// </summary>
        public void DeleteRowGrid(string nameColumnId = "ID")
        {
            var indexActiveRow = -1;
            if (grdData.Selected.Rows.Count > 0)
            {
                if (DialogResult.Yes != ZMessageNotify.YesNoQuestion("Xóa đi vấn tin đang chọn?", "Xoá"))
                {
                    return;
                }
                foreach (UltraGridRow row in grdData.Selected.Rows)
                {
                    var value = row.Cells[nameColumnId].Value;
                    var objectId = value == null ? Guid.Empty : (Guid)value;
                    if (!IdDelete.Contains(objectId))
                    {
                        IdDelete.Add(objectId);
                    }
                    // Keeps the smallest index among the selected rows; selecting rows 5 and 2
                    // leaves 2.
                    if (indexActiveRow > row.Index || indexActiveRow == -1)
                    {
                        indexActiveRow = row.Index;
                    }
                }
                // The false argument suppresses the grid's own delete prompt, since confirmation
                // was already asked above.
                grdData.DeleteSelectedRows(false);
            }
            else if (grdData.ActiveRow != null)
            {
                if (DialogResult.Yes != ZMessageNotify.YesNoQuestion("Xóa đi vấn tin đang chọn?", "Xoá"))
                {
                    return;
                }
                var value = grdData.Rows[grdData.ActiveRow.Index].Cells[nameColumnId].Value;
                var objectId = value == null ? Guid.Empty : (Guid)value;
                indexActiveRow = grdData.ActiveRow.Index;
                if (!IdDelete.Contains(objectId))
                {
                    IdDelete.Add(objectId);
                }
                // Pending cell edits are discarded before the row is removed.
                if (grdData.ActiveCell != null)
                {
                    grdData.ActiveCell.Row.CancelUpdate();
                }
                grdData.Rows[grdData.ActiveRow.Index].Delete(false);
            }
            else if (grdData.ActiveCell != null)
            {
                if (DialogResult.Yes != ZMessageNotify.YesNoQuestion("Xóa đi vấn tin đang chọn?", "Xoá"))
                {
                    return;
                }
                var value = grdData.ActiveCell.Row.Cells[nameColumnId].Value;
                var objectId = value == null ? Guid.Empty : (Guid)value;
                indexActiveRow = grdData.ActiveCell.Row.Index;
                if (!IdDelete.Contains(objectId))
                {
                    IdDelete.Add(objectId);
                }
                // Discards the row's uncommitted edits before deleting it, as in the active-row
                // case.
                grdData.ActiveCell.Row.CancelUpdate();
                grdData.Rows[grdData.ActiveCell.Row.Index].Delete(false);
            }
            else
            {
                ZMessageNotify.OkWarning("Chưa chọn dòng cần xóa!", "Thông báo");
            }

            // Moves focus to the row now occupying the lowest deleted index. For example, deleting
            // rows 2 and 5 of 8 leaves 6 rows, and 6 >= 2, so row 2 is activated. An index of 0 or
            // the -1 left by the warning branch skips repositioning.
            if (indexActiveRow > 0 && grdData.Rows.Count >= indexActiveRow)
            {
                UIGrid.ChiToiDong(grdData, indexActiveRow, grdData.DisplayLayout.Bands[0].Columns[0].Index);
            }
        }

        /// <summary>
        /// The new member goes into the model list at index 0, not the bottom. The grid is
        /// refreshed and row 0 is focused on its ID column.
        /// </summary>
        public void InsertRowGrid()
        {
            TK1TS_ThanhVien_595_Model tk1 = new TK1TS_ThanhVien_595_Model();
            model.ListThanhVien_595.Insert(0, tk1);
            UIGrid.RefreshData(grdData, true);
            UIGrid.ChiToiDong(grdData, 0, grdData.DisplayLayout.Bands[0].Columns["ID"].Index);
        }

        #endregion


        /// <summary>
        /// F2 and F11 trigger the grid actions, but the key is still passed to the base class
        /// rather than consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.F2)
                {
                    InsertRowGrid();
                }
                else if (keyData == Keys.F11)
                {
                    DeleteRowGrid();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex, LogFileType.Error, "");
                ShowLogWinForm.ShowException_MessageBox(ex, false);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
