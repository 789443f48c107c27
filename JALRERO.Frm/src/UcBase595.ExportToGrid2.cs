/*
 * Writes ultraGridMain into an Excel template and adds a second sheet of members, showing a
 * waiting form meanwhile. After n2F34Zaj81 runs, ExcelWrite creates the template at filepath. That
 * template is read fully into memory and then written back over the same path. The first sheet
 * gets captions, column keys and one row per top-level grid row. It also records, under each row's
 * running number, the model bound to that row's first child row. The second sheet then lists every
 * member of each recorded model. A flag set in the catch block decides whether a success notice or
 * an error box follows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Core;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Data;
using JALRERO.Data.Validate;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using Ionic.Zip;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using NHibernate.Criterion;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Enum;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        // ExportToGrid_2, moved aside from UcBase595.ExporterEvents.cs: it writes TK1-TS members that the models do not have.
        public virtual void ExportToGrid_2(string filepath)
        {
            // The first open FMainNew becomes the owner of the waiting form. When there is none,
            // the form is never shown but is still updated and closed.
            FMainNew fMainNew = null;
            var lstForm = Application.OpenForms;
            foreach (var item in lstForm)
            {
                if (item is FMainNew)
                {
                    fMainNew = item as FMainNew;
                    break;
                }
            }
            var fWaiting = new FWaitingExportExcel();
            var flat = true;
            if(fMainNew!=null)
                fWaiting.Show(fMainNew);
            try
            {
                n2F34Zaj81();
                new ExcelWrite().CreateExcelWrite_WithHeaderAndTitleFromView(filepath, Resources.TieuDeChung, Resources.TinhThanh);
                // The workbook is fully built from the read stream before the write stream opens.
                // FileMode.Create truncates the file, so the final Write replaces it.
                using (var fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    IWorkbook workbook = null;
                    workbook = WorkbookFactory.Create(fileStream);

                    using (var fileStreamWrite = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                    {
                        ISheet sheet = workbook.GetSheetAt(0);
                        // Keys are the running numbers stt_cha, which rise by one per row and so
                        // never repeat. Each value is the model of that row's first child row.
                        Dictionary<int, TK1TS_PhuLuc_595_Model> danhSachThanhVien = new Dictionary<int, TK1TS_PhuLuc_595_Model>();
                        // Captions go in row 1, column keys in row 2, and data from row 3 on.
                        int row = 1;
                        int stt_cha = 1;
                        fWaiting.IntializeProgressBar(ultraGridMain.Rows.Count);
                        // LoadCauHinhGrid is indexed by band and then by column key. A matching
                        // CauHinhCotGrid adds its ColumnNumberPartym under the caption.
                        var layoutGrid = LoadCauHinhGrid();
                        for (int band = 0; band < ultraGridMain.DisplayLayout.Bands.Count; band++)
                        {
                            // Only band 0 is written; the loop does nothing for any other band.
                            if (band == 0)
                            {
                                var layoutGridBand = layoutGrid[band];
                                // Takes columns with a non-empty caption, in visible order, hidden
                                // ones included. Column i goes to sheet column i + 1 because
                                // column 0 holds the running number.
                                var columns = ultraGridMain.DisplayLayout.Bands[band].Columns.Cast<UltraGridColumn>().Where(x => x.Header.Caption != "").OrderBy(x => x.Header.VisiblePosition).ToList();
                                for (int i = 0; i < columns.Count(); i++)
                                {

                                    var column = columns[i];
                                    CauHinhCotGrid cauHinhCot = null;
                                    if (layoutGridBand.ContainsKey(column.Key))
                                    {
                                        cauHinhCot = layoutGridBand[column.Key];

                                    }

                                    // A caption "A" with ColumnNumberPartym 5 becomes "A\n(5)".
                                    // WrapText below makes the line break show.
                                    var headerCell = GetCell(sheet, row, i + 1, column.Header.Caption + (cauHinhCot != null ? "\n(" + cauHinhCot.ColumnNumberPartym + ")" : ""));
                                    headerCell.CellStyle.FillForegroundColor = 9;
                                    headerCell.CellStyle.FillPattern = FillPattern.SolidForeground;
                                    headerCell.CellStyle.FillBackgroundColor = 9;
                                    headerCell.CellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                                    headerCell.CellStyle.WrapText = true;
                                    headerCell.CellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                                    headerCell.CellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                                    headerCell.CellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                                    headerCell.CellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                                    headerCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                                    headerCell.CellStyle.TopBorderColor = 8;
                                    headerCell.CellStyle.BottomBorderColor = 8;
                                    headerCell.CellStyle.LeftBorderColor = 8;
                                    headerCell.CellStyle.RightBorderColor = 8;
                                    // The row under the captions holds each column's key.
                                    GetCell(sheet, row + 1, i + 1, column.Key);
                                }
                                row += 2;

                                for (int i = 0; i < ultraGridMain.Rows.Count(); i++)
                                {
                                    // Column 0 gets the running number as text: 1, 2, 3 and so on.
                                    GetCell(sheet, row, 0, stt_cha.ToString());
                                    var billRow = ultraGridMain.Rows[i];
                                    for (int j = 0; j < columns.Count(); j++)
                                    {
                                        var column = columns[j];

                                        //set giá trị
                                        if (column.Key.ToLower().Contains("ngay")
                                            || column.Key.ToLower().Contains("thoihan"))
                                        {
                                            if (billRow.Cells[column.Key].Value != null)
                                                GetCell(sheet, row, j + 1, string.Format("{0:MM/yyyy}".Format_MMYYYY(), billRow.Cells[column.Key].Value));
                                            else
                                            {
                                                // The cast throws when the row is bound to another
                                                // type, and the catch then ends the export.
                                                GetCell(sheet, row, j + 1, string.Format("{0:MM/yyyy}".Format_MMYYYY(), ((TK1TS_PhuLuc_595_Model)billRow.ListObject).GetType().GetProperty(column.Key)?.GetValue(billRow.ListObject, null)) ?? (string)billRow.Cells[column.Key].Value);
                                            }
                                        }
                                        else
                                        {
                                            // A same-named property on _model takes precedence,
                                            // and its value is repeated on every row. Otherwise
                                            // the row model's property is used, and failing that
                                            // the grid cell value. The (string) cast on the cell
                                            // value throws if the cell holds a non-string value.
                                            var value = _model.GetType().GetProperty(column.Key)?.GetValue(_model, null);
                                            if (value == null)
                                            {
                                                if (((TK1TS_PhuLuc_595_Model)billRow.ListObject).GetType().GetProperty(column.Key)?.GetValue(billRow.ListObject, null) != null)
                                                {
                                                    value = ((TK1TS_PhuLuc_595_Model)billRow.ListObject).GetType().GetProperty(column.Key)?.GetValue(billRow.ListObject, null);
                                                    GetCell(sheet, row, j + 1, value.ToString());
                                                }
                                                else
                                                    GetCell(sheet, row, j + 1, (string)billRow.Cells[column.Key].Value);
                                            }
                                            else
                                            {
                                                GetCell(sheet, row, j + 1, value.ToString());
                                            }

                                        }
                                        // The cell surely exists here, because one of the GetCell
                                        // calls above created it.
                                        var cellStyle = sheet.GetRow(row).GetCell(j + 1).CellStyle;
                                        cellStyle.FillBackgroundColor = 9;
                                        cellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                                        cellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                                        cellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                                        cellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                                        cellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                                        cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                                        cellStyle.TopBorderColor = 8;
                                        cellStyle.BottomBorderColor = 8;
                                        cellStyle.LeftBorderColor = 8;
                                        cellStyle.RightBorderColor = 8;
                                    }
                                    // Only the first row of the first child band is recorded, and
                                    // only when it is bound to TK1TS_PhuLuc_595_Model. Rows
                                    // without such a child add nothing to the second sheet.
                                    var chilrenBands = (ChildBandsCollection)billRow.ChildBands;
                                    if (chilrenBands != null && chilrenBands.Count > 0 && chilrenBands[0].Rows.Count > 0 && chilrenBands[0].Rows.FirstOrDefault().ListObject is TK1TS_PhuLuc_595_Model)
                                    {
                                        TK1TS_PhuLuc_595_Model phuluc = (TK1TS_PhuLuc_595_Model)(chilrenBands[0].Rows.FirstOrDefault().ListObject);
                                        danhSachThanhVien.Add(stt_cha, phuluc);
                                    }

                                    row++;
                                    stt_cha++;
                                    // One step per top-level row, matching the count the progress
                                    // bar was given.
                                    fWaiting.progressBar.PerformStep();
                                }
                                //add filter
                                for (int i = 0; i < columns.Count(); i++)
                                {
                                    // Called once for each exported column, with the same +1
                                    // offset as the data.
                                    UtilsExcel_595.AutoFilterFirstRow(sheet, i + 1);
                                }
                            }
                        }
                        {
                            //tsthanhvien

                            ISheet sheetThanhPhanVien = workbook.GetSheetAt(1);

                            int row_2 = 3;
                            foreach (var item in danhSachThanhVien)
                            {
                                foreach (var item_2 in item.Value.ListThanhVien_595)
                                {
                                    // coll rises by one per GetCell call, so each field's column
                                    // depends on its place in this sequence.
                                    int coll = 0;
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item.Value.MaHoSoChinhSua);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.HoTen);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item.Value.SoSoJALRERO);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item.Value.HoTenNguoiLinh);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item.Value.GioiTinh.ToString());
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.HoTen);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NgayThangNamSinh);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.GioiTinh.ToString());
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.CMND);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NoiCapCMND);
                                    // A null nullable date gives null text for the cell. Present
                                    // dates are written as dd/MM/yyyy.
                                    GetCell(sheetThanhPhanVien, row_2, coll++,
                                        item_2.NgayCapCMND?.ToString("dd/MM/yyyy"));
                                    // For example, 01/01/2020 and 31/12/2020 give "01/01/2020 -
                                    // 31/12/2020".
                                    GetCell(sheetThanhPhanVien, row_2, coll++, $"{item.Value.TuNgay:dd/MM/yyyy} - {item.Value.DenNgay:dd/MM/yyyy}");
                                    // When the member is not a TK1TS_ThanhVien_595_Model, "as"
                                    // yields null and the member access throws, which ends the
                                    // export through the catch.
                                    GetCell(sheetThanhPhanVien, row_2, coll++,
                                        (item_2 as TK1TS_ThanhVien_595_Model).NguoiThamGia.HasValue ? (item_2 as TK1TS_ThanhVien_595_Model).NguoiThamGia.Value.ToString() : "");
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.CCNS.HasValue ? item_2.CCNS.Value.ToString() : "");
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item.Value.NgayDuocThanhToan?.ToString("dd/MM/yyyy"));
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NgayBDDongBH?.ToString("dd/MM/yyyy"));
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NgayKTDongBH?.ToString("dd/MM/yyyy"));
                                    GetCell(sheetThanhPhanVien, row_2, coll++, (item_2 as TK1TS_ThanhVien_595_Model).ThatNghiep);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.So_Gtgt);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, (item_2 as TK1TS_ThanhVien_595_Model).KinhPhi);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.CongVanDonThu);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NgayThangCapThe?.ToString("dd/MM/yyyy"));
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.SoThe);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NgayHieuLuc?.ToString("dd/MM/yyyy"));
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NgayKetThuc?.ToString("dd/MM/yyyy"));
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.SoGiayChungSinh);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NoiCap);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.NoiSinh);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, item_2.Ghichu);
                                    // Province and district names come from _model and are the
                                    // same on every row.
                                    GetCell(sheetThanhPhanVien, row_2, coll++, _model.TenTinh);
                                    GetCell(sheetThanhPhanVien, row_2, coll++, _model.TenHuyen);
                                    row_2++;
                                }
                            }

                        }
                        // Writes the whole in-memory workbook to the truncated file.
                        workbook.Write(fileStreamWrite);
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure, including ones from template creation or n2F34Zaj81, is logged and
                // clears the flag. The finally block closes the waiting form either way.
                LogFileTools.SaveLogFile(ee);
                flat = false;
            }
            finally
            {
                fWaiting.Close();
            }
            // On success a quick notice owned by this control is shown; otherwise a modal error
            // box opens.
            if (flat)
            {
                frmShowQuickMessage _message = new frmShowQuickMessage("Đã tải xong");
                _message.Show(this);
            }
            else
            {
                MessageBox.Show("Trường hợp trong file mở lên bị lỗi format" + "\nVui lòng sử dụng chức năng Mở file tải về " + "\nđể thực hiện các bước tiếp theo!", "HỆ THỐNG QUẢN LÝ JALRERO VIỆT NAM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
