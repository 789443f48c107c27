/*
 * Handles the grid and link events of this user control. Row initialization drives
 * resetGridDefault, which rebuilds the province/district and commune value lists through
 * UIValueList.GetVlstAuto. Grid errors are filtered, relabelled or shown in a dialog, and cell
 * data errors revert the cell without raising an error. Two link labels add and delete rows, and
 * Dispose releases gA1WWG41iy before the base control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using Infragistics.Win;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcPhuLuc595:UserControl
     {
        /// <summary>
        /// With no cell, both stages run. With a cell, only the stage matching its column key runs;
        /// for example, a Mahuyen_KS cell skips the province stage. Each stage needs
        /// UIGrid.CheckRow to return true for its listed columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetGridDefault(UltraGridRow row, UltraGridCell cell = null)
        {
             try
            {
                if (row != null)
                {
                    #region Check Nếu đã chọn tỉnh/huyện trong file dữ liệu gốc thì fix, ngược lại bỏ qua
                    if (cell == null || cell.Column.Key == oZfWG90cxP.NameProperty(p => p.Matinh_KS))
                    {
                        if (UIGrid.CheckRow(row, oZfWG90cxP.NameProperty(p => p.Matinh_KS), oZfWG90cxP.NameProperty(p => p.Mahuyen_KS)) == true)//Fix giá trị tỉnh/huyện
                        {
                            // Uses Cap.Tinh with no target cell.
                            UIValueList.GetVlstAuto(
                            row.Cells[oZfWG90cxP.NameProperty(p => p.Matinh_KS)],
                            row.Cells[oZfWG90cxP.NameProperty(p => p.Mahuyen_KS)],
                            Cap.Tinh,
                            null,
                            null);
                        }
                    }
                    #endregion
                    if (cell == null || cell.Column.Key == oZfWG90cxP.NameProperty(p => p.Mahuyen_KS))//Generator lại giá trị của xã
                    {
                        if (UIGrid.CheckRow(row, oZfWG90cxP.NameProperty(p => p.Matinh_KS), oZfWG90cxP.NameProperty(p => p.Mahuyen_KS), oZfWG90cxP.NameProperty(p => p.Maxa_KS)) == true)
                        {
                            // Uses Cap.Huyen, passing the Maxa_KS cell as the extra target.
                            UIValueList.GetVlstAuto(
                            row.Cells[oZfWG90cxP.NameProperty(p => p.Matinh_KS)],
                            row.Cells[oZfWG90cxP.NameProperty(p => p.Mahuyen_KS)],
                            Cap.Huyen,
                            row.Cells[oZfWG90cxP.NameProperty(p => p.Maxa_KS)],
                            null);
                        }
                    }
                }
             }
             catch (Exception ex)
            {
                // Failures are only logged, with an empty message, so a bad row does not stop the
                // grid from initializing the others.
                ShowLogWinForm.WriteLog(ex, LogFileType.Error, "");
            }
        }
        /// <summary>
        /// Passes no cell, so every initialized row gets both value-list stages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
             if (e.Row != null)
            {
                resetGridDefault(e.Row);
            }
        }
        /// <summary>
        /// _Error runs first for every error, even those cancelled below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uGrid_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                _Error((UltraGrid)sender);
                // Duplicate-field errors are cancelled and return early, so none of the text
                // checks below apply to them.
                if (e.ErrorText.StartsWith("Dulicate on fields"))
                {
                    e.Cancel = true;
                    return;
                }
                // These three checks are separate exact-match ifs, each replacing one whole
                // message with another text.
                if (e.ErrorText == "Ngày sinh phải nhỏ hơn ngày vào và ngày vào phải nhỏ hơn ngày hiện tại")
                {
                    e.ErrorText = "Mã tỉnh và mã huyện không chính xác!. Bạn phải nhập chính xác mã huyện trước mã xã";
                }
                if (e.ErrorText == "Giá trị danh mục không đúng!. Giá trị phải tồn tại trong các Tỉnh/Huyện/Xã")
                {
                    e.ErrorText = "Số lượng chữ số sau số thập phân không đúng";
                }
                if (e.ErrorText == "Số đầu tiên phải bằng 01")
                {
                    e.ErrorText = "Đồng chí không tham gia bầu cử (0:Không, 1: Có)";
                }
                // Removes only the quoted fragment and leaves Cancel false, so the grid still
                // reports whatever text remains. Because of the else-if, such messages never reach
                // the suffix branch.
                if (e.ErrorText.Contains("Ngày là mã hồ sơ yêu cầu dài 8 kí tự. Phải nằm trong khoảng: 001-999 (ví dụ: 20170605002)"))
                {
                    e.ErrorText = e.ErrorText.Replace("Ngày là mã hồ sơ yêu cầu dài 8 kí tự. Phải nằm trong khoảng: 001-999 (ví dụ: 20170605002)", "");
                    e.Cancel = false;
                }
                else if (e.ErrorText.EndsWith("ERROR_SUFFIX"))
                {
                    // Messages ending with ERROR_SUFFIX also go to an OkError dialog captioned
                    // ERROR_CAPTION.
                    e.Cancel = false;
                    ZMessageNotify.OkError(e.ErrorText, "ERROR_CAPTION");
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are shown to the user, unlike resetGridDefault, which only logs
                // them.
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Invalid input reverts to the cell's previous value, and with RaiseErrorEvent
                // false, uGrid_Error is not raised for it.
                e.RestoreOriginalValue = true;
                e.RaiseErrorEvent = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void labeladdmoiata_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertRowGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void labelDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the STT property name as the column key for DeleteRowGrid.
            DeleteRowGrid(oZfWG90cxP.NameProperty(p => p.STT));
        }
        /// <summary>
        /// These three handlers do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucGridDataEntry2_OnInitLayoutGrid(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucGridDataEntry2_OnLoadGridDataCompleted(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucGridDataEntry2_OnSaveGridDataCompleted(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // gA1WWG41iy is released only on explicit disposal and only when it exists;
            // base.Dispose runs in every case.
            if (disposing && (gA1WWG41iy != null))
            {
                gA1WWG41iy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
