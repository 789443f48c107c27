/*
 * Adds TK1 handling to the D03 declaration grid, where band 0 holds labour rows, each with TK1
 * appendix rows that in turn hold member rows. The Tk1_Save checkbox on a labour row switches the
 * configured columns of that row between editable and disabled, both on click and when row values
 * are pushed to controls. A labour row with no MasoJALRERO is locked with Tk1_Save ticked, and
 * changing PA ticks it as well. ValidateData walks every data row, checks it against the model for
 * its band, adds a default appendix or member where needed, and highlights rows whose check
 * returns true.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Enum;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using JALRERO.Services;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD03TK1 : tkD03
    {
        /// <summary>
        /// Only columns whose key is in this dictionary are switched between AllowEdit and Disabled
        /// when Tk1_Save changes; the Tk1_Save column itself is always skipped.
        /// </summary>
        Dictionary<string, CauHinhCotGrid> dicCauHinhCot = new Dictionary<string, CauHinhCotGrid>();
        /// <summary>
        /// PropertyDefault lấy mapping D03
        /// </summary>
        protected PropertyDefault<D03TS_LaoDong_595_Model> _mapD03LaoDong = new PropertyDefault<D03TS_LaoDong_595_Model>();

        /// <summary>
        /// Released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Khi thay đổi phương án thì đánh dấu lưu TK1
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Edits to any column other than PA are ignored.
            if (e.Cell.Column.Key != _mapD03LaoDong.NameProperty(x => x.PA))
                return;
            var cells = e.Cell.Row.Cells;
            // A null or empty PA leaves Tk1_Save alone, so clearing a choice never ticks the box.
            if (cells[_mapD03LaoDong.NameProperty(x => x.PA)].Value == null)
                return;
            if (cells[_mapD03LaoDong.NameProperty(x => x.PA)].Value.ToString() == "")
                return;
            // A null Tk1_Save is left null rather than set.
            if (cells[_mapD03LaoDong.NameProperty(x => x.Tk1_Save)].Value == null)
                return;
            // This handler only ever sets Tk1_Save to true and never clears it; an already ticked
            // row is left as it is.
            if ((bool)cells[_mapD03LaoDong.NameProperty(x => x.Tk1_Save)].Value)
                return;
            cells[_mapD03LaoDong.NameProperty(x => x.Tk1_Save)].Value = true;
        }

        /// <summary>
        /// Bật/tắt các cột TK1 khi click vào ô lưu TK1
        /// </summary>
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicks outside a cell, on columns other than Tk1_Save, or in child bands are
            // ignored.
            if (e.Cell == null)
                return;
            if (e.Cell.Column.Key != _mapName.NameProperty(x => x.Tk1_Save))
                return;
            if (e.Cell.Row.Band.Index != 0)
                return;
            // The editable state comes from the cell text, so an empty text counts as unchecked.
            var checkEditable = !string.IsNullOrEmpty(e.Cell.Text) && bool.Parse(e.Cell.Text);
            foreach (UltraGridCell cell in e.Cell.Row.Cells)
            {
                if (!dicCauHinhCot.ContainsKey(cell.Column.Key)) continue;
                if (cell.Column.Key == _mapName.NameProperty(x => x.Tk1_Save)) continue;
                cell.Activation = checkEditable ? Activation.AllowEdit : Activation.Disabled;
            }
        }

        /// <summary>
        /// Thực hiện validate tờ khai
        /// </summary>
        /// <returns></returns>
        public override bool ValidateData()
        {
            // With no bound data there is nothing to check, and the method returns false.
            if (bindingSource.DataSource == null)
                return false;
            // Commits pending grid edits so the bound model objects hold what the user typed
            // before they are read below.
            ugDanhSach.UpdateData();

            // Set to true whenever a combo box or row check reports true, and returned as the
            // method's result.
            var validIsnull = false;
            var listCboValid = new Dictionary<Control, InputType>
            {
                {cbbLoaiDoiTuong, InputType.TXT_UGILLAPKE},
                {cbbHinhThucTinh, InputType.TXT_UGILLAPKE}
            };

            // thông tin đơn vị
            if (Highlight.TextBox(listCboValid, true) && !CurrentContext.ThongTinChung.DiaBanHN)
                validIsnull = true;

            try
            {
                // Enumerates data rows across bands, so labour, appendix and member rows all pass
                // through this loop and are told apart by band key.
                foreach (UltraGridRow row in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    var isValid = false;

                    if (row.Band.Key == _mapName.NameProperty(x => x.ListTK1TS_PhuLuc_595))
                    {
                        // An appendix row's parent row is its labour row.
                        var objD03TSLaoDong = (D03TS_LaoDong_595_Model)row.ParentRow.ListObject;
                        // The appendix is checked when the labour row has no MasoJALRERO or has
                        // Tk1_Save ticked, and when either there is no household code or the
                        // object type is not DAI_DIEN_PHAP_LUAT.
                        if ((StringUtil.IsNull(objD03TSLaoDong.MasoJALRERO) || objD03TSLaoDong.Tk1_Save)
                            && (StringUtil.IsNull(objD03TSLaoDong.Maho_Giadinh)
                                || Convert.ToString(cbbLoaiDoiTuong.Value) != LoaiDoiTuong.DAI_DIEN_PHAP_LUAT))
                        {
                            isValid = ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row);
                            // Members live in the appendix row's first child band.
                            var hasThanhVien = row.ChildBands[0].Rows.Count > 0;
                            if (isValid || !hasThanhVien)
                            {
                                // An appendix with no members gets one built from the labour row's
                                // own data, whatever its check returned.
                                if (!hasThanhVien)
                                {
                                    // chưa có thành viên thì thêm thành viên mặc định là người lao động
                                    var objD03TSPhuLuc = (TK1TS_PhuLuc_595_Model)row.ListObject;
                                    var objTK1Add = new TK1TS_ThanhVien_595_Model
                                    {
                                        HoTen = objD03TSLaoDong.HoTen,
                                        Matinh_KS = objD03TSLaoDong.Matinh_KS,
                                        Mahuyen_KS = objD03TSLaoDong.Mahuyen_KS,
                                        Maxa_KS = objD03TSLaoDong.Maxa_KS,
                                        NguoiThamGia = (int)NgTG.JALRERO_BB,
                                        NgaySinh = objD03TSLaoDong.NgaySinh,
                                        CMND = objD03TSLaoDong.CMND,
                                        GioiTinh = objD03TSLaoDong.GioiTinh.HasValue ? (int?)objD03TSLaoDong.GioiTinh : null,
                                    };
                                    // Replaces the list instead of adding to it; the list is known
                                    // to be empty at this point.
                                    objD03TSPhuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>
                                            {
                                                objTK1Add
                                            };
                                    // Rebinds so the grid shows the new member row.
                                    bindingSource.ResetBindings(false);
                                }
                                validIsnull = true;
                                // Expands the labour row so the affected appendix and members are
                                // visible.
                                row.ParentRow.ExpandAll();
                            }
                        }
                    }
                    else if (row.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                    {
                        // A member row's grandparent is the labour row; the type test skips any
                        // other parent object.
                        if (row.ParentRow.ParentRow.ListObject is D03TS_LaoDong_595_Model)
                        {
                            var objTK1TSLaoDong = (D03TS_LaoDong_595_Model)row.ParentRow.ParentRow.ListObject;
                            // Unlike appendix rows, member rows are checked only when Tk1_Save is
                            // ticked.
                            if (objTK1TSLaoDong.Tk1_Save
                                && (StringUtil.IsNull(objTK1TSLaoDong.Maho_Giadinh)
                                    || Convert.ToString(cbbLoaiDoiTuong.Value) != LoaiDoiTuong.DAI_DIEN_PHAP_LUAT))
                            {
                                isValid = ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row);
                                if (isValid)
                                {
                                    validIsnull = true;
                                    row.ParentRow.ParentRow.ExpandAll();
                                }
                            }
                        }
                    }
                    else if (row.Band.Key == typeof(D03TS_LaoDong_595_Model).Name)
                    {
                        // The labour row is checked against both the D03 model here and the TK1
                        // model further down.
                        var isValidD03 = ValidateToRow<D03TS_LaoDong_595, D03TS_LaoDong_595_Model>(row);
                        var isValidTK1 = false;
                        var objD03TSLaoDong = (D03TS_LaoDong_595_Model)row.ListObject;
                        // chưa có mã số JALRERO thì bắt buộc lưu TK1
                        if (string.IsNullOrEmpty(objD03TSLaoDong.MasoJALRERO))
                        {
                            if (!objD03TSLaoDong.Tk1_Save)
                            {
                                // A row without MasoJALRERO must carry TK1, so the flag is forced
                                // on and the grid rebound.
                                objD03TSLaoDong.Tk1_Save = true;
                                bindingSource.ResetBindings(false);
                            }

                            // An appendix is added unless the object type is DAI_DIEN_PHAP_LUAT
                            // and the row has a household code; for example DAI_DIEN_PHAP_LUAT
                            // with Maho_Giadinh "H1" gives false, while any other type gives true.
                            bool flgOk = false;
                            if (cbbLoaiDoiTuong.Value != null && cbbLoaiDoiTuong.Value.ToString() == LoaiDoiTuong.DAI_DIEN_PHAP_LUAT)
                            {
                                if (string.IsNullOrEmpty(objD03TSLaoDong.Maho_Giadinh))
                                {
                                    flgOk = true;
                                }
                            }
                            else
                            {
                                flgOk = true;
                            }
                            if (flgOk && objD03TSLaoDong.ListTK1TS_PhuLuc_595.Count == 0)
                            {
                                // A single empty appendix is added only when none exists, so
                                // repeated validation does not stack them.
                                objD03TSLaoDong.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>
                                {
                                    new TK1TS_PhuLuc_595_Model()
                                };
                                bindingSource.ResetBindings(false);
                            }
                        }
                        if (objD03TSLaoDong.Tk1_Save)
                        {
                            // The TK1 check reads the same D03 labour object through the TK1
                            // labour rules.
                            isValidTK1 = ValidateToRow<TK1TS_LaoDong_595, D03TS_LaoDong_595_Model>(row);
                        }
                        // Uses the non-short-circuit OR on values already computed, so the row
                        // counts when either check returned true.
                        isValid = isValidD03 | isValidTK1;
                    }

                    if (!isValid)
                        continue;
                    validIsnull = true;
                    // Rows whose check returned true are highlighted.
                    Highlight.HighlightGrid_Row(UgDanhSach, row, "");
                }
                return validIsnull;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return true;
            }
        }

        /// <summary>
        /// Xử lý dữ liệu gán giá trị cho control khi thay đổi rows
        /// </summary>
        /// <param name="ultraRow"></param>
        /// <param name="activeCell"></param> 
        protected override void ValueListToRowByActive_D03(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            // The first block runs when no active cell is given or the active cell is Tk1_Save,
            // and mirrors the click handler for band 0 rows.
            if ((object)activeCell == null || activeCell.Column.Key == _mapName.NameProperty(x => x.Tk1_Save))
            {
                try
                {
                    if (ultraRow.Band.Index == 0)
                    {
                        var tk1Text = ultraRow.Cells[_mapName.NameProperty(p => p.Tk1_Save)].Text;
                        var checkEditable = !string.IsNullOrEmpty(tk1Text) && bool.Parse(tk1Text);
                        foreach (UltraGridCell cell in ultraRow.Cells)
                        {
                            if (!dicCauHinhCot.ContainsKey(cell.Column.Key)) continue;
                            if (cell.Column.Key == _mapName.NameProperty(x => x.Tk1_Save)) continue;
                            cell.Activation = checkEditable ? Activation.AllowEdit : Activation.Disabled;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
            }

            // The second block runs when no active cell is given or the active cell is
            // MasoJALRERO. With no active cell both blocks run, and the first reads Tk1_Save
            // before this block may set it.
            if ((object)activeCell == null || activeCell.Column.Key == _mapName_TK1TS_LaoDong_595_Model.NameProperty(x => x.MasoJALRERO))
            {
                try
                {
                    if (ultraRow.Band.Index == 0)
                    {
                        var cellTk1Save = ultraRow.Cells[_mapName.NameProperty(x => x.Tk1_Save)];
                        // An empty MasoJALRERO locks Tk1_Save and ticks it, so the user cannot
                        // untick TK1 for such a row.
                        if (StringUtil.IsNull(ultraRow.Cells[_mapName_TK1TS_LaoDong_595_Model.NameProperty(x => x.MasoJALRERO)].Text))
                        {
                            cellTk1Save.Activation = Activation.Disabled;
                            cellTk1Save.Value = true;
                        }
                        else if (cellTk1Save.Activation == Activation.Disabled)
                        {
                            cellTk1Save.Activation = Activation.AllowEdit;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
            }
        }

        /// <summary>
        /// Lấy tên file Template mẫu
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // Keys 0, 1 and 2 each map to full template paths built by appending a formatted file
            // name to the application's startup folder; key 0 has two files.
            return new Dictionary<int, List<string>>
            {
                {
                    0, new List<string>
                    {
                        Application.StartupPath + string.Format(TemplateExcel.TEMPLATE_FILE_NAME, TemplateExcel.D03),
                        Application.StartupPath + string.Format(TemplateExcel.TEMPLATE_FILE_NAME, TemplateExcel.Ho_tro_1_Lao_dong)
                    }
                },
                {
                    1, new List<string>
                    {
                        Application.StartupPath + string.Format(TemplateExcel.TEMPLATE_FILE_NAME, TemplateExcel.D20_TS_LD_DONG_JALRERO_BB)
                    }
                },
                {
                    2, new List<string>
                    {
                        Application.StartupPath + string.Format(TemplateExcel.TEMPLATE_FILE_NAME, TemplateExcel.D20_TS_GH_JALRERO_BB)
                    }
                }
            };
        }

        /// <summary>
        /// Xử lý dữ liệu khi khởi tạo lưới
        /// </summary>
        protected override void InitializeLayout_D03(object sender, InitializeLayoutEventArgs e)
        {
            // Xử lý checkbox trên tiêu đề cột của các tờ khai
            var col = e.Layout.Bands[0].Columns[_mapName.NameProperty(x => x.Tk1_Save)].Header;
            // The header checkbox on the band 0 Tk1_Save column appears only when that column uses
            // a check editor.
            col.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            col.CheckBoxAlignment = HeaderCheckBoxAlignment.Left;
            // Band synchronisation ties the header checkbox to the Tk1_Save cells of every row in
            // the band, so one click ticks or clears them all.
            col.CheckBoxSynchronization = HeaderCheckBoxSynchronization.Band;
        }

        #region [Non-View function]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called so it can release its own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tkD03TK1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "tkD03TK1";
            this.Size = new System.Drawing.Size(506, 283);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
