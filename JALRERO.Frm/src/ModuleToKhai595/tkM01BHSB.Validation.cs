/*
 * Validates the M01BHSB declaration form and returns true when anything is wrong. It first commits
 * pending grid edits, then walks every grid row. For each row a generic per-row check runs,
 * followed by rules that require extra cells depending on the row's MaNhomHuong code, the unit
 * type returned by LoaiHinhDonVi and the LoaiDeNghi value. Each row is then highlighted or cleared
 * from the combined result. The three header text boxes are checked as required only when the grid
 * has at least one row, and any exception is logged and treated as a failure.
 */
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Data.Validate;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using JALRERO.Core595.Domain;
using SOLDAZO;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        #region Kiem tra du lieu

        /// <summary>
        /// Kiem tra dữ liệu form
        /// </summary>
        public override bool ValidateData()
        {
            // Commits any edit still in progress in the grid, so the cell values and ListObject
            // models read below match what the user typed rather than the last committed state.
            ugDanhSach.UpdateData();
            // Holds the final result; true means at least one error, which matches the catch
            // block, since it also returns true.
            bool error = false;

            try
            {
                ////Kiem tra gia tri hop le
                var dicControl = new Dictionary<Control, InputType>()
                {
                    {txtMaDonVi,InputType.IS_REQUIRED},
                    {txtSoDienThoai,InputType.IS_REQUIRED},
                    {txtSoTaiKhoan,InputType.IS_REQUIRED}
                };

                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Runs the generic per-row validation for the domain and model types; its
                    // result is kept apart from the code-specific checks so that both feed the row
                    // highlight.
                    bool error1 = ValidateToRow<M01BHSB_595, M01BHSB_595_Model>(row);
                    // Collects the code-specific failures for this row; each check below ORs its
                    // result in, so a later passing cell never clears an earlier failure.
                    bool error2 = false;
                    M01BHSB_595_Model model = row.ListObject as M01BHSB_595_Model;
                    string loaiHoSo = model.MaNhomHuong;
                    // Codes in neither case group add no checks here and go straight to the
                    // LoaiDeNghi checks.
                    switch (loaiHoSo)
                    {
                        case "21":
                        case "42":
                        case "44":
                            // TuNgay, DenNgay and the disease fields are demanded only for this
                            // unit type; NgaySinhCon for code 42 is checked whatever the unit
                            // type.
                            if (LoaiHinhDonVi() == "23")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TuNgay)]) | error2;
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.DenNgay)]) | error2;
                                if (loaiHoSo == "21" || loaiHoSo == "44")
                                {
                                    // Either field satisfies the rule: the && short-circuits, so
                                    // when MaBenhDaiNgay is filled TenBenh is not checked at all,
                                    // and the expression is true (an error) only when both are
                                    // empty.
                                    error2 = (CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.MaBenhDaiNgay)]) &&
                                        CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TenBenh)])) | error2;
                                }
                            }
                            if (loaiHoSo == "42")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgaySinhCon)]) | error2;
                            }
                            break;
                        case "B01":
                        case "B02":
                        case "B03":
                        case "B04":
                        case "B05":
                        case "B06":
                        case "B07":
                        case "B08":
                        case "B09":
                        case "B10":
                        case "B11":
                        case "B12":
                            if (LoaiHinhDonVi() == "23")
                            {
                                // The four mother and child identity cells are required as a group
                                // for B06 and B09 to B12, and for B04 only once NgayKetLuan holds
                                // a non-blank value; a B04 row without NgayKetLuan skips this
                                // rule.
                                if (loaiHoSo == "B06" || loaiHoSo == "B09" || loaiHoSo == "B10" || loaiHoSo == "B11" || loaiHoSo == "B12" ||
                                    (loaiHoSo == "B04" && !string.IsNullOrWhiteSpace(Convert.ToString(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayKetLuan)].Value))))
                                {
                                    // Evaluated left to right with &&, so the first filled cell
                                    // stops the checks and the row passes; the error is raised
                                    // only when all four cells are empty.
                                    error2 = (CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.MasoJALREROCuaMe)]) &&
                                        CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TheDRAROLORCuaMe)]) &&
                                        CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.MasoJALREROCuaCon)]) &&
                                        CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TheDRAROLORCuaCon)])) | error2;
                                }
                                if (loaiHoSo == "B05" || loaiHoSo == "B09" || loaiHoSo == "B10")
                                {
                                    UltraGridCell cellSoCon = row.Cells[_property_M01BHSB_595_Model.NameProperty<byte?>(mtd => mtd.SoCon)];
                                    // An empty cell counts as 0; a value that is not an integer
                                    // makes int.Parse throw, which lands in the catch block and
                                    // makes the whole validation return true.
                                    int SoCon = !string.IsNullOrEmpty(Convert.ToString(cellSoCon.Value)) ? int.Parse(cellSoCon.Value.ToString()) : 0;

                                    UltraGridCell cellSoCCHoacThaiCL = row.Cells[_property_M01BHSB_595_Model.NameProperty<byte?>(mtd => mtd.SoCCHoacThaiCL)];
                                    int SoCCHoacThaiCL = !string.IsNullOrEmpty(Convert.ToString(cellSoCCHoacThaiCL.Value)) ? int.Parse(cellSoCCHoacThaiCL.Value.ToString()) : 0;

                                    if (loaiHoSo == "B05")
                                    {
                                        error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty<byte?>(mtd => mtd.SoCCHoacThaiCL)]) | error2;
                                    }
                                    // NgayConChet becomes required only when the second count is
                                    // positive and equals SoCon: for example, SoCon 2 with
                                    // SoCCHoacThaiCL 2 requires it, while SoCCHoacThaiCL 0 or 1
                                    // against SoCon 2 leaves it optional.
                                    if (SoCCHoacThaiCL > 0 && SoCon == SoCCHoacThaiCL)
                                    {
                                        error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayConChet)]) | error2;
                                    }
                                }
                            }
                            // From here on the B-code checks apply for every unit type, unlike the
                            // block above.
                            if (loaiHoSo == "B02")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TuoiThai)]) | error2;
                            }
                            if (loaiHoSo == "B04" || loaiHoSo == "B05" || loaiHoSo == "B07" || loaiHoSo == "B09" || loaiHoSo == "B10" || loaiHoSo == "B11")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty<byte?>(mtd => mtd.SoCon)]) | error2;
                            }
                            if (loaiHoSo == "B04" || loaiHoSo == "B05" || loaiHoSo == "B06" || loaiHoSo == "B07" ||
                                loaiHoSo == "B09" || loaiHoSo == "B10" || loaiHoSo == "B11" || loaiHoSo == "B12")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgaySinhCon)]) | error2;
                            }
                            if (loaiHoSo == "B06")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayMeChet)]) | error2;
                            }
                            if (loaiHoSo == "B07" || loaiHoSo == "B10")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayNhanCon)]) | error2;
                            }
                            if (loaiHoSo == "B03")
                            {
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.BienPhapKHHGD)]) | error2;
                            }
                            break;
                    }

                    #region Kiem tra dieu chinh ho so

                    // Independent of the MaNhomHuong switch: any row with LoaiDeNghi "2" must also
                    // carry DotBoSung, LyDoDieuChinh and TuNgayDuyetTruoc.
                    if (model.LoaiDeNghi == "2")
                    {
                        error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.DotBoSung)]) | error2;
                        error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.LyDoDieuChinh)]) | error2;
                        error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TuNgayDuyetTruoc)]) | error2;
                    }

                    #endregion
                    #region Kiem tra dieu chinh truc lot

                    // Only C01 to C10 rows with LoaiDeNghi "1" get these extra required dates;
                    // other codes under "1" add nothing here.
                    if (model.LoaiDeNghi == "1")
                    {
                        switch (model.MaNhomHuong)
                        {
                            case "C01":
                            case "C02":
                            case "C03":
                            case "C04":
                            case "C05":
                            case "C06":
                            case "C07":
                            case "C08":
                            case "C09":
                            case "C10":
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayTroLaiLamviec)]) | error2;
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.TuNgayDonVi)]) | error2;
                                error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.DenNgay)]) | error2;
                                if (model.MaNhomHuong == "C08" || model.MaNhomHuong == "C09" || model.MaNhomHuong == "C10")
                                {
                                    error2 = CheckEmptyCell(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayGiamDinh)]) | error2;
                                }
                                break;
                        }
                    }

                    #endregion

                    // CheckCellFormat is treated as true for a valid cell, so its result is
                    // negated before being ORed into the row error; these three format checks run
                    // on every row whatever its code.
                    error2 = !CheckCellFormat(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.DotBoSung)], "FMT1", true) | error2;
                    error2 = !CheckCellFormat(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.DuyetSai)], "FMT2", true) | error2;
                    error2 = !CheckCellFormat(row.Cells[_property_M01BHSB_595_Model.NameProperty(mtd => mtd.NgayNghiTuan)], "FMT3", true) | error2;

                    // The row gets the message highlight when either the generic or the specific
                    // check failed, otherwise its highlight is cleared; one failing row is enough
                    // to set the overall result to true.
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (error1 | error2)
                        {
                            error = true;
                            Highlight.HighlightGrid_Row(UgDanhSach, row, "Dữ liệu dòng không hợp lệ");
                        }
                        else
                        {
                            Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                        }
                    }
                }

                #region Check dữ liệu ko phụ thuộc vào từng dòng

                // With an empty grid the loop never runs and this check is skipped, so an empty
                // form returns false.
                if (ugDanhSach.Rows.Count > 0)
                {
                    error = Highlight.TextBox(dicControl, true) | error;
                }
                #endregion
                return error;
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure above, is logged and reported as a
                // validation failure.
                System.LogFile.LogExceptionToFile(ex, System.LogFileType.Error, "");
                return true;
            }
        }

        #endregion
    }
}
