/*
 * Keeps each grid row's Ghichu and ChiTieuXacDinh cells computed from the row's M01BHSB_595_Model
 * by M01BHSB_Model_595_Service, and offers a certificate lookup when a row's key cells are about
 * to be edited. The designer code wires BeforeEnterEditMode to UgDanhSach_Validating, which passes
 * the active cell to TraCuuGiayChungNhan. MouseEnterElement and AfterEnterEditMode both refresh
 * the two computed cells on every row. When the user confirms and the lookup form returns a
 * certificate, its dates, SoLuuTru, day count and SoKCB are written into the row's cells.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core;
using JALRERO.Utils;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Enum;
using JALRERO.Service595.Model;

namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>
    /// Tờ khai 01-BHSB
    /// </summary>
    public partial class tkM01BHSB : UcBase595
    {
        #region Methods

        /// <summary>
        /// Recomputes the row's two derived cells before any check, then stops unless the column is
        /// TuNgay, DenNgay, SoJALRERO or LyDoNghi, SoJALRERO is filled, the row has MaCT or both
        /// dates, and BoQuaTraCuuGCN is false. For example, editing LyDoNghi on a row with
        /// SoJALRERO set, no MaCT and an empty DenNgay stops at the third check, so only Ghichu and
        /// ChiTieuXacDinh change.
        /// </summary>
        private void TraCuuGiayChungNhan(UltraGridCell c)
        {
            M01BHSB_Model_595_Service M01BHSB_595_s = new M01BHSB_Model_595_Service(null);
            M01BHSB_595_Model M01BHSB_595_Model = (M01BHSB_595_Model)c.Row.ListObject;
            c.Row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.Ghichu)].Value = M01BHSB_595_s.GenGhiChu(M01BHSB_595_Model);
            c.Row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.ChiTieuXacDinh)].Value = M01BHSB_595_s.GenChiTieuXD(M01BHSB_595_Model);

            var colName = c.Column.Key;
            if (colName != "TuNgay" && colName != "DenNgay" && colName != "SoJALRERO" && colName != "LyDoNghi")
                return;
            if (string.IsNullOrEmpty(M01BHSB_595_Model.SoJALRERO))
                return;
            if (string.IsNullOrEmpty(M01BHSB_595_Model.MaCT)
                && (string.IsNullOrEmpty(M01BHSB_595_Model.TuNgay) || string.IsNullOrEmpty(M01BHSB_595_Model.DenNgay)))
                return;
            if (BoQuaTraCuuGCN())
                return;

            String msg = "Bạn có muốn tra cứu giấy chứng nhận nghỉ việc hưởng JALRERO không?";
            // A row that already has MaCT gets the re-lookup wording.
            if (!string.IsNullOrEmpty(M01BHSB_595_Model.MaCT))
            {
                msg = "Dòng này đã có giấy chứng nhận nghỉ việc hưởng JALRERO. Bạn có muốn tra cứu lại không?";
            }

            FQuickConfirm confirm = new FQuickConfirm(msg, "", "", false);
            if (confirm.ShowDialog() == DialogResult.Yes)
            {
                // The form receives the row's current values, including an empty MaCT.
                FTraCuuGiayChungNhanNghiViecHuongJALRERO frm = new FTraCuuGiayChungNhanNghiViecHuongJALRERO(M01BHSB_595_Model.SoJALRERO, M01BHSB_595_Model.TuNgay, M01BHSB_595_Model.DenNgay, M01BHSB_595_Model.MaCT);
                GCN2_NoiDung_595 gcn = null;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    gcn = frm.GCN2_NoiDung_595;
                    if (gcn != null)
                    {
                        // MaCT and SoSeri are cleared on the model first, and the cell writes
                        // below then set them from gcn.SoKCB and gcn.SoLuuTru.
                        M01BHSB_595_Model.MaCT = "";
                        M01BHSB_595_Model.SoSeri = "";
                        c.Row.Cells["TuNgay"].Value = gcn.TuNgay;
                        c.Row.Cells["DenNgay"].Value = gcn.DenNgay;
                        c.Row.Cells["SoSeri"].Value = gcn.SoLuuTru;
                        c.Row.Cells["SoNgayNghi"].Value = gcn.SoNgayNghi;
                        c.Row.Cells["MaCT"].Value = gcn.SoKCB;
                    }
                }
            }
            // Saved after every confirmation that was shown, whether the answer was Yes or No and
            // whether the lookup returned a certificate; the early returns above skip it.
            LuuBoQuaTraCuuGCN(confirm.KhongHoiLai);
        }

        private void UgDanhSach_Validating(object sender, CancelEventArgs e)
        {
            // With no active cell, nothing is recomputed or looked up.
            UltraGridCell c = UgDanhSach.ActiveCell;
            if (c == null)
                return;
            TraCuuGiayChungNhan(c);
        }

        private void UgDanhSach_MouseDown(object sender, EventArgs e)
        {
            // Walks every row in Rows and rewrites both derived cells, so the cost grows with the
            // row count each time editing starts.
            M01BHSB_Model_595_Service M01BHSB_595_s = new M01BHSB_Model_595_Service(null);
            foreach (var row in UgDanhSach.Rows)
            {
                M01BHSB_595_Model M01BHSB_595_Model = (M01BHSB_595_Model)row.ListObject;
                row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.Ghichu)].Value = M01BHSB_595_s.GenGhiChu(M01BHSB_595_Model);
                row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.ChiTieuXacDinh)].Value = M01BHSB_595_s.GenChiTieuXD(M01BHSB_595_Model);
            }
        }
        private void UgDanhSach_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Same recomputation as UgDanhSach_MouseDown, run each time the pointer enters a grid
            // element, so it repeats often while the mouse moves over the grid.
            M01BHSB_Model_595_Service M01BHSB_595_s = new M01BHSB_Model_595_Service(null);
            foreach (var row in UgDanhSach.Rows)
            {
                M01BHSB_595_Model M01BHSB_595_Model = (M01BHSB_595_Model)row.ListObject;
                row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.Ghichu)].Value = M01BHSB_595_s.GenGhiChu(M01BHSB_595_Model);
                row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.ChiTieuXacDinh)].Value = M01BHSB_595_s.GenChiTieuXD(M01BHSB_595_Model);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two flow layout managers created in InitializeComponent; it
            // stays null if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
