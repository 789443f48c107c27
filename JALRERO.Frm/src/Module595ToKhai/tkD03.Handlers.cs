/*
 * Handles grid copy-and-paste, the object-type combo, saving the chosen object type, and disposal
 * for the D03-TS form. A Copy stores the active row's band key and bound object in uq. A later
 * Paste cancels the grid's own paste. If the active row is in the same band, it copies the stored
 * object onto the active row's object through ConvertOneParent and then reloads that row's value
 * lists. The save button writes the combo's value into the cfgThongTinChung record of the current
 * declaration period inside a service transaction.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Utils;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.ListOfItems;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD03 : UcBase595
    {
        /// <summary>
        /// Empty hook that ValueListToRowByActive calls last, after its own row rules; a derived
        /// form can override it to add recalculation for the same row and active cell.
        /// </summary>
        protected virtual void ValueListToRowByActive_D03(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {

        }

        protected override void UgDanhSach_BeforePerformAction(object sender, Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventArgs e)
        {
            var grid = (UltraGrid)sender;

            // The store is cleared first, so it holds only the latest copied row, keyed by its
            // band key; e.Cancel is not set, so the grid's own copy still runs.
            if (e.UltraAction == UltraGridAction.Copy)
            {
                uq.Clear();
                uq.Add(grid.ActiveRow.Band.Key, grid.ActiveRow.ListObject);
                return;
            }

            if (e.UltraAction != UltraGridAction.Paste) return;

            // Every paste is cancelled here, so the grid never pastes clipboard text itself; with
            // nothing copied the action just ends.
            e.Cancel = true;
            if (uq == null) return;
            if (uq.Count <= 0) return;

            var key = grid.ActiveRow.Band.Key;
            // Pasting works only between rows of the same band, which keeps the casts to each
            // band's model type below consistent with the stored object.
            if (key != uq.First().Key) return;

            var activeObject = grid.ActiveRow.ListObject;
            var oldObject = uq.First().Value;

            // Child bands are keyed by the parent's list property name and the top band by the
            // model type name; a key matching none of the three skips the copy but still reloads
            // and refreshes the row.
            if (key == _mapNameTK1.NameProperty(p => p.ListTK1TS_PhuLuc_595))
            {
                // Passes a clone of the stored object rather than the object itself, with the
                // listed property names; afterwards the target's PhuLuc list is emptied.
                ConvertProcess.ConvertOneParent((TK1TS_PhuLuc_595_Model)ObjectUtil.CloneObject<object>(oldObject),
                        (TK1TS_PhuLuc_595_Model)activeObject,
                        new string[] {
                                "FullName"                                        ,
                                "NgayThangHuongTu"        ,
                                "NgayThangHuongDen",
                                "ThangHuongXH",
                                "STT"
                             });
                ((TK1TS_PhuLuc_595_Model)activeObject).ListThanhVien_595.Clear();
            }
            else if (key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.ListThanhVien_595))
            {
                ConvertProcess.ConvertOneParent((TK1TS_ThanhVien_595_Model)oldObject,
                    (TK1TS_ThanhVien_595_Model)activeObject,
                    new string[] {
                                "FullName"                                        ,
                                "TuNgay"        ,
                                "DenNgay",
                                "ThangHuongXH",
                                "NoiDungThayDoi"      ,
                                "XacNhanUyBan",
                                "STT"
                             });
            }
            else if (key == typeof(D03TS_LaoDong_595_Model).Name)
            {
                ConvertProcess.ConvertOneParent(ObjectUtil.CloneObject((D03TS_LaoDong_595_Model)oldObject),
                    (D03TS_LaoDong_595_Model)activeObject,
                    new string[] {
                                "FullName",
                                "TuNgay",
                                "TuThang",
                                "ThangHuongXH",
                                "DenThang",
                                "STT"
                             });
                ((D03TS_LaoDong_595_Model)activeObject).ListTK1TS_PhuLuc_595.Clear();
            }

            // Reloads the pasted row's value lists and redraws it, so the grid shows what was just
            // written into its bound object.
            LoadValueListToRow(grid.ActiveRow, null);
            grid.ActiveRow.Refresh();
        }

        #region Validate le

        private bool ValidateField(string noidung)
        {
            return true;
        }

        #endregion

        #region thay doi


        private void CbbLoaiDoiTuong_KhoiHanh_ValueChanged(object sender, EventArgs e)
        {
            if (cbbLoaiDoiTuong.Value == null) { return; }
            var ketQua = cbbLoaiDoiTuong.Value.ToString();

            ThayDoiSoLaoDong(ketQua);
        }

        /// <summary>
        /// Only the first row's cells are hidden or shown, and only when that row has a
        /// TiendongHienThi cell; the refresh then fires InitializeRow for the rows.
        /// </summary>
        private void ThayDoiSoLaoDong(string ketQua)
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                if (ugDanhSach.Rows[0].Cells.Exists(_mapNameD03.NameProperty(p => p.TiendongHienThi)))
                {
                    ugDanhSach.Rows[0].Cells[_mapNameD03.NameProperty(p => p.TiendongHienThi)].Hidden = !ValidateField(ketQua);
                    ugDanhSach.Rows[0].Cells[_mapNameD03.NameProperty(p => p.NguoiThamGiaDRAROLORSo)].Hidden = !ValidateField(ketQua);
                    UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);
                }
            }
        }
        #endregion

        private void BtnLuu_Click(object sender, EventArgs e)
        {
            var service = IoC.Resolve<IcfgThongTinChungService>();
            // The declaration period's ID is also the record's ID. Guid.Parse runs before the try,
            // so an ID that is not a GUID throws a FormatException out of the handler instead of
            // being logged.
            var thongTin = service.GetEntityById(Guid.Parse(_model.dot_ke_khai.ID));
            var isNew = thongTin == null;
            thongTin = thongTin ?? new cfgThongTinChung();
            // With no object type selected, LuuLoaiD03 keeps whatever value the record already
            // had.
            if (cbbLoaiDoiTuong.Value != null)
            {
                thongTin.LuuLoaiD03 = cbbLoaiDoiTuong.Value.ToString();
            }

            var tran = service.BeginTran();
            try
            {
                if (isNew)
                {
                    thongTin.ID = _model.dot_ke_khai.ID;
                    thongTin.NgayCapNhat = DateTime.Now;
                    thongTin.dot_ke_khai_id = Guid.Parse(_model.dot_ke_khai.ID);
                    thongTin.GhiChu = "";
                    service.CreateNew(thongTin);
                }
                else
                {
                    thongTin.NgayCapNhat = DateTime.Now;
                    service.Update(thongTin);
                }
                service.CommitTran(tran);
                ZMessageBoxAutoClosing.Show("", 1000, MessageBoxButtons.OK, DialogResult.None, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // A failure is rolled back and written to the log file only; the user sees no
                // message and the exception does not leave the handler.
                service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
        }

        private void FORM_LOAD(object a, System.EventArgs b)
        {
        }

        private void FORM_PAINT(object a, System.Windows.Forms.PaintEventArgs b)
        {
        }

        private void FORM_Resize(object a, System.EventArgs b)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
