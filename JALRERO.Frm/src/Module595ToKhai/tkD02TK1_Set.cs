/*
 * Shows a grid of employee rows for one declaration form and drives a per-row "Delete" button
 * column. The column's icon shows whether each row's Tk1_Save flag is set, and clicking it opens
 * an FTk1_TS dialog for that row. The layout override adds the column. InitializeRow sets each
 * row's icon, ValidateData re-checks and highlights the rows, and the click handler refreshes the
 * icon once the dialog closes. A bitmap of the error icon is cached in a field and disposed with
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Module595ToKhai;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Service595;
using JALRERO.Frm.ModuleToKhai595;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Misc;


namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD02TK1_Set : tkD02
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Lazily converted from the olderror icon on the first ValidateData call and reused on
        /// every later call; Dispose releases it.
        /// </summary>
        private System.Drawing.Image _olderrorImage;

        #region contructors

        public tkD02TK1_Set(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            // Runs after the base constructor, so the base has already received the same
            // dotKeKhai; both the model and _model fields point to this one instance.
            model = new JALRERO.Interfaces595.Model.D02TS_SetTK1TS_Model_595_Service(dotKeKhai);
            _model = model;
            // These handlers are attached after base construction, so they fire for rows bound
            // from then on.
            ugDanhSach.InitializeRow += ugDataList_InitializeRow;
            ugDanhSach.ClickCellButton += ugDataList_ClickCellButton;
        }

        #endregion

        #region Sự kiện

        /// <summary>
        /// Đổi ảnh nút xóa theo trạng thái đã lưu của lao động
        /// </summary>
        private void ugDataList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            switch (e.Row.ListObject)
            {
                // Rows whose bound object is of another type fall through with their icon
                // unchanged.
                case JALRERO.Core595.Model.D02TS_LaoDong_595_Model _obj:
                    {
                        if (!_obj.Tk1_Save)
                        {
                            // A row with Tk1_Save false gets the cog_error icon, and a saved row
                            // gets the delete icon; ValidateData and the click handler repeat this
                            // rule.
                            e.Row.Cells["Delete"].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.cog_error;
                        }
                        else
                        {
                            e.Row.Cells["Delete"].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.delete_16x16;
                        }
                        break;
                    }
            }
            return;
        }

        /// <summary>
        /// Validate dữ liệu trên form (HIỂN TRÌ LỖI & XÓA LỖI)
        /// </summary>
        public override bool ValidateData()
        {
            // Cờ đánh dấu lỗi
            bool isVali = false, isValiRow = false;
            // Commits any cell still in edit mode to its bound object, so the checks below read
            // what the user typed.
            ugDanhSach.UpdateData();

            try
            {
                JALRERO.Core595.Domain.D02_TS.D02TS_ThongTinKhac_595 thongtinkhac = new JALRERO.Core595.Domain.D02_TS.D02TS_ThongTinKhac_595();
                if (txtSoTheDRAROLOR.Value != null)
                {
                    // The cast only succeeds when Value holds a boxed int; any other boxed type
                    // throws and lands in the catch, which reports a failure.
                    thongtinkhac.SoTheDRAROLOR = (int?)txtSoTheDRAROLOR.Value;
                }
                if (txtSoToBiaSoJALRERO.Value != null)
                {
                    thongtinkhac.SoToBiaSoJALRERO = (int?)txtSoToBiaSoJALRERO.Value;
                }
                if (txtSoToRoiSoJALRERO.Value != null)
                {
                    thongtinkhac.SoToRoiSoJALRERO = (int?)txtSoToRoiSoJALRERO.Value;
                }
                System.Drawing.Image ims = _olderrorImage ?? (_olderrorImage = Properties.Resources.olderror.ToBitmap());
                // Walks only data rows across all bands, so group-by or header rows are never
                // validated.
                foreach (UltraGridRow row in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    isValiRow = false;
                    // Clears the previous highlight first, so a row fixed since the last run loses
                    // its error mark.
                    Highlight.HighlightGrid_RowClear(this.ugDanhSach, row);
                    // Only rows in the band keyed by the model's type name are checked; rows in
                    // other bands keep isValiRow false and are never flagged.
                    if (row.Band.Key == typeof(JALRERO.Core595.Model.D02TS_LaoDong_595_Model).Name)
                    {
                        JALRERO.Core595.Model.D02TS_LaoDong_595_Model lao_dong = (JALRERO.Core595.Model.D02TS_LaoDong_595_Model)row.ListObject;
                        bool isValiCell = false;
                        // Kiểm tra MÃ SỐ JALRERO trống khi chưa lưu
                        if (StringUtil.IsNull(lao_dong.MasoJALRERO) && !lao_dong.Tk1_Save)
                        {
                            row.Cells["Delete"].ButtonAppearance.Image = ims;
                            isValiCell = true;
                            Highlight.HighlightGrid_Cell(this.ugDanhSach, row.Cells["Delete"], Properties.Resources.ERROR_LAODONG_EMPTY);
                        }
                        else
                        {
                            Highlight.HighlightGrid_CellClear(this.ugDanhSach, row.Cells["Delete"]);
                            if (lao_dong.Tk1_Save)
                            {
                                row.Cells["Delete"].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.delete_16x16;
                            }
                            else
                            {
                                row.Cells["Delete"].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.cog_error;
                            }
                        }

                        // Lỗi trên 1 dòng
                        isValiRow = this.ValidateToRow<JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595, JALRERO.Core595.Model.D02TS_LaoDong_595_Model>(row);
                        // Combines the Delete-cell check with the generic per-cell check, so
                        // either one marks the row. For example, false from the cell check and
                        // true from ValidateToRow gives true.
                        isValiRow = isValiCell | isValiRow;
                    }
                    #region tô màu dòng dữ liệu sai
                    if (isValiRow)
                    {
                        isVali = true;
                        Highlight.HighlightGrid_Row(this.ugDanhSach, row, Properties.Resources.ERROR_LAODONG_EMPTY);
                    }
                    #endregion

                }

                this.ugDanhSach.Refresh();
                // Returns true when at least one row failed, and false when every row passed.
                return isVali;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                // Any exception is logged and also reported as true, so a failure during
                // validation counts the same as invalid data.
                return true;
            }
            
        }

        /// <summary>
        /// Đường dẫn file mẫu biểu
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // Uses only key 0, with one workbook path built from the application's startup folder
            // and a fixed subfolder.
            return new Dictionary<int, List<string>>()
            {
                {0,  new List<string>()
                {
                    Application.StartupPath + string.Format("/MauChuDeAll/Mẫu biểu D02/{0}/Demo_nhapton_tSetjket_D02-TS_nop.xltm","2020")
                }},
            };
        }

        /// <summary>
        /// Xóa dòng một dòng + lưu lại khi đã lưu CSDL
        /// </summary>
        private void ugDataList_ClickCellButton(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "Delete":
                    // A row with no bound object casts to null and is ignored; a bound object of
                    // another type would throw here.
                    var obj = (JALRERO.Core595.Model.D02TS_LaoDong_595_Model)e.Cell.Row.ListObject;
                    if (obj != null)
                    {
                        // Rows with no HoTen, such as a blank new row, only show a notice and
                        // never open the dialog.
                        if (!string.IsNullOrEmpty(obj.HoTen))
                        {
                            // The callback marks the object as edited and refreshes the grid. It
                            // is passed model.IdDelete together with the row object.
                            new FTk1_TS(obj, model.IdDelete, () =>
                            {
                                obj.da_sua = true;
                                Utils.UIGrid.RefreshData(ugDanhSach, true);
                            }).ShowDialog(this);
                            // ShowDialog blocks, so this reads Tk1_Save after the dialog has
                            // closed and sets the icon to match.
                            if (obj.Tk1_Save)
                            {
                                e.Cell.Row.Cells["Delete"].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.delete_16x16;
                            }
                            else
                            {
                                e.Cell.Row.Cells["Delete"].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.cog_error;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Bạn cần phải xóa tờ khai D02-TS ở tối thiểu 1 đối tượng. Nếu không muốn trên tờ khai còn đối tượng nào, hãy bấm nút xóa tờ khai", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Thiết lập vẽ lên grid
        /// </summary>
        protected override void InitializeLayout_D02(object sender, InitializeLayoutEventArgs e)
        {
            if (!e.Layout.Bands[0].Columns.Exists("Delete"))
            {
                // Adds the column as an unbound column when the bound type has no "Delete"
                // property, so the lookups below never miss it.
                e.Layout.Bands[0].Columns.Add("Delete");
            }
            e.Layout.Bands[0].Columns["Delete"].Hidden = false;
            e.Layout.Bands[0].Columns["Delete"].Header.Caption = "Vi phạm";
            e.Layout.Bands[0].Columns["Delete"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            e.Layout.Bands[0].Columns["Delete"].Layout.Override.CellButtonAppearance.ImageHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["Delete"].Layout.Override.CellButtonAppearance.ImageVAlign = VAlign.Middle;
            // Always shows the button, even when the cell is not active, so every row displays its
            // icon.
            e.Layout.Bands[0].Columns["Delete"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            // Sets the column's default icon; InitializeRow then replaces it per row based on
            // Tk1_Save.
            e.Layout.Bands[0].Columns["Delete"].CellButtonAppearance.Image = JALRERO.Frm.Properties.Resources.cog_error;

        }

        #endregion
        #region Protected

        /// <summary>
        /// Hàm giải phóng
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The cached bitmap is released after the base dispose and the field is cleared.
            if (disposing && (_olderrorImage != null))
            {
                _olderrorImage.Dispose();
                _olderrorImage = null;
            }
        }
        #endregion
    }
}
