/*
 * Reads an .xlsx workbook with NPOI into a list of LoadExcelData595 records, one per data row
 * across all sheets. For each sheet it first scans for a header row whose first cell reads STT,
 * maps known header texts to 1-based column positions (0 meaning absent), and then reads every
 * later row through those positions. The column positions and the data start row are declared once
 * for the whole workbook, so values found on one sheet carry over to later sheets unless a new
 * header overwrites them. A null result means the file was rejected or reading failed, while an
 * empty list means no data rows were found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using JALRERO.OFFICE;
using JALRERO.Frm.DanhMucDungChung;
using System.Linq;
using JALRERO.Core595.Model;
using JALRERO.Service595.Model;
using DataObject;
using Infragistics.Documents.Excel;
using System.IO;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinTree;
using TokenUtil.Model;
using Newtonsoft.Json.Linq;
using System.Web;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using JALRERO.ConstUpdate.Model;
using JALRERO.ConstUpdate;
using JALRERO.Service595;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : Frm.UcBase595
    {
        /// <summary>
        /// path is the file to open and fileName is only copied into each record; the result is
        /// null on rejection or error, otherwise the list of records in sheet and row order.
        /// </summary>
        private IEnumerable<LoadExcelData595> LoadExcelData595(string path, string fileName)
        {
            IEnumerable<LoadExcelData595> data = Enumerable.Empty<LoadExcelData595>();
            // Mở file excel
			XSSFWorkbook workBook;
			
            // The file is opened read-only and shared for reading, and the using block closes it
            // once the workbook has been built. This open sits outside the try below, so a missing
            // or unreadable file throws to the caller instead of producing null.
            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				workBook = new XSSFWorkbook(fileStream);
            
			}

            // Khai báo list dữ liệu 
            List<LoadExcelData595> list = new List<LoadExcelData595>();

            // Lấy ra thông tin đơn vị đnag đăng nhập để validate vào
            string[] donViDangNhap = new JALRERO.Core595.Domain.DonVi.DonVi_595().GetDonViDangNhap(null);

            try
            {
                // Each col variable holds a 1-based position, so 0 means the header was not found
                // and col - 1 is the NPOI cell index. soDongKhaiTu is the 0-based index of the
                // first data row. All of these live outside the sheet loop and are never reset per
                // sheet.
                int soDongKhaiTu = 0, colMaThamGia = 0, colHoTen = 0, colMauSo = 0, colMaXa = 0, colMaTinhCap = 0, colMaHuyenCap = 0, colMaDoiTuongThamGia = 0, colMaDoanhNghiep = 0, colMaThamGiaCu = 0, colGhiChu = 0, colMaHSGD = 0, colTenHSGD = 0, colMaDVDiDong = 0, colTenDVDiDong = 0, colHoTenCu = 0, colIDDoanhNghiep = 0, colMaThe = 0, colMaNhomThamGia = 0, colMaSoThue = 0, colTenDoanhNghiep = 0, colDiaChiDN = 0, colMaHuyen = 0, colTenHuyen = 0, colMaTinh = 0, colTenTinh = 0, colMaXaDN = 0, colTenXa = 0, colSoDB = 0, colSoLaoDong = 0, colHoTenTPCT = 0, colSdt = 0, colMaCapCha = 0, colMaTinhOld = 0, colMaNhanHS = 0, colTenNHS = 0, colOld1 = 0, colOld2 = 0, colOld3 = 0, colOld4 = 0, colOld5 = 0, colOld6 = 0, colOld7 = 0, colOld8 = 0, colOld9 = 0, colOld10 = 0, colOld11 = 0, colOld12 = 0, colOld13 = 0;
                // Sheets are processed in workbook order, and each sheet's records are appended to
                // the same list.
                for (int i = 0; i < workBook.NumberOfSheets; i++)
                {
                    // Lấy ra các cột dữ liệu
                    ISheet workSheet = workBook.GetSheetAt(i);
                    #region Kiểm tra cột dữ liệu
                    // Every row of the sheet is scanned, not just the first match, so if several
                    // rows start with STT, the last one sets the data start row and the column
                    // positions.
                    for (int j = 0; j <= workSheet.LastRowNum; j++)
                    {
                        if (workSheet.GetRow(j) != null)
                        {
                            // The type check is needed because reading StringCellValue from a
                            // numeric cell throws in NPOI.
                            if (workSheet.GetRow(j).GetCell(0) != null && workSheet.GetRow(j).GetCell(0).CellType == CellType.String)
                            {
                                // Either of two first-cell texts marks a header row.
                                if (workSheet.GetRow(j).GetCell(0).StringCellValue == "STT" ||
                                    workSheet.GetRow(j).GetCell(0).StringCellValue == "STT: Số thứ tự giảm dần")
                                {
                                    // Data starts on the row after the header; for example, a
                                    // header at row index 4 makes reading begin at index 5.
                                    soDongKhaiTu = j + 1;

                                    // NPOI's LastCellNum is one past the last cell index, so the
                                    // loop below covers every cell in the header row.
                                    int maxCol = workSheet.GetRow(j).LastCellNum;
                                    for (int col = 0; col < maxCol; col++)
                                    {
                                        // Header rows can have gaps, so missing cells are skipped;
                                        // present cells are read with StringCellValue without a
                                        // type check, and a numeric header cell would throw into
                                        // the catch at the end and make the whole result null.
                                        if (workSheet.GetRow(j).GetCell(col) != null)
                                        {
                                            // The else-if chain stops at the first matching text,
                                            // and col + 1 stores the position 1-based. For
                                            // example, a "Họ và tên" header in column C (index 2)
                                            // gives colHoTen = 3, and the data read later uses
                                            // GetCell(2). Each field accepts several header texts,
                                            // so several template layouts map onto the same
                                            // variables.
                                            if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã định danh tham gia (tổng 10 ký tự)" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã định danh tham gia" ||
                                                    workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_SO_THAM_GIA" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã tham gia" ||
                                                        workSheet.GetRow(j).GetCell(col).StringCellValue == "Unnamed: 1")
                                                colMaThamGia = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã số tham gia cũ" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã tham gia cũ")
                                            {
                                                // This column is recorded twice; colOld1 is what
                                                // fills ID_DON_VI_CU below, and the later ID_Đơn_vị
                                                // header also writes colOld1, so whichever of those
                                                // headers is matched last decides that field.
                                                colOld1 = col + 1;
                                                colMaThamGiaCu = col + 1;
                                            }
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Họ và tên" || workSheet.GetRow(j).GetCell(col).StringCellValue == "HO_TEN")
                                                colHoTen = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mẫu số (02/TS;01/ĐC;03/TĐ;04/GH)" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Mẫu số")
                                                colMauSo = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã xã, phường nơi người tham gia cư trú" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_XA")
                                                colMaXa = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã tỉnh, Bộ đơn vị cấp" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_TINH_CAP")
                                                colMaTinhCap = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã quận, huyện cấp")
                                                colMaHuyenCap = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã đối tượng tham gia JALRERO" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_DOI_TUONG")
                                                colMaDoiTuongThamGia = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã doanh nghiệp" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_DOANH_NGHIEP" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Unnamed: 7")
                                                colMaDoanhNghiep = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Ghi chú")
                                                colGhiChu = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã hồ sơ giải quyết" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_HSGQ" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã hồ sơ giải quyết (mẫu 01-Thủ tục hành chính mới ban hành)" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Unnamed: 3")
                                                colMaHSGD = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên hồ sơ giải quyết" || workSheet.GetRow(j).GetCell(col).StringCellValue == "TEN_HSGQ" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Unnamed: 5")
                                                colTenHSGD = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã đơn vị di động tham gia" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_DON_VI_GIA_NHAP")
                                                colMaDVDiDong = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên đơn vị di động tham gia" || workSheet.GetRow(j).GetCell(col).StringCellValue == "TEN_DON_VI_GIA_NHAP")
                                                colTenDVDiDong = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Họ và tên cũ (trường hợp đổi họ tên/khai tăng)" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Họ và tên cũ")
                                                colOld2 = colHoTenCu = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "ID_doanh_nghiệp")
                                                colIDDoanhNghiep = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã thẻ DRAROLOR")
                                                colMaThe = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã nhóm tham gia")
                                                colMaNhomThamGia = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã số thuế bên sử dụng lao động" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_SO_THUE")
                                                colMaSoThue = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên doanh nghiệp")
                                                colTenDoanhNghiep = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Địa chỉ của doanh nghiệp")
                                                colDiaChiDN = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã huyện" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_HUYEN")
                                                colMaHuyen = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên huyện" || workSheet.GetRow(j).GetCell(col).StringCellValue == "TEN_HUYEN")
                                                colTenHuyen = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã tỉnh" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_TINH")
                                                colMaTinh = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên tỉnh" || workSheet.GetRow(j).GetCell(col).StringCellValue == "TEN_TINH")
                                                colTenTinh = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã xã" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_XA_DN")
                                                colMaXaDN = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên xã" || workSheet.GetRow(j).GetCell(col).StringCellValue == "TEN_XA")
                                                colTenXa = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Số ĐKKD" || workSheet.GetRow(j).GetCell(col).StringCellValue == "SO_DKKD")
                                                colSoDB = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Số LĐ trong danh sách" || workSheet.GetRow(j).GetCell(col).StringCellValue == "SO_LAO_DONG")
                                                colSoLaoDong = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Họ tên Thủ trưởng cơ quan đơn vị" || workSheet.GetRow(j).GetCell(col).StringCellValue == "HO_TEN_THU_TRUONG_CQDV")
                                                colHoTenTPCT = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "SĐT người lao động" || workSheet.GetRow(j).GetCell(col).StringCellValue == "SDT")
                                                colSdt = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã cấp cha" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_CAP_CHA")
                                                colMaCapCha = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã tỉnh cũ" || workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã tỉnh đơn vị khác cũ (trường hợp chuyển tỉnh)")
                                            {
                                                // This header is matched so the column is
                                                // recognized, but no record field is filled from
                                                // colMaTinhOld.
                                                colMaTinhOld = col + 1;
                                            }
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã nhân sự" || workSheet.GetRow(j).GetCell(col).StringCellValue == "MA_NHAN_SU")
                                            {
                                                // Of the two positions, colOld4 is the one read
                                                // below to fill MA_NHAN_SU.
                                                colOld4 = col + 1;
                                                colMaNhanHS = col + 1;
                                            }
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên nhân sự" || workSheet.GetRow(j).GetCell(col).StringCellValue == "TEN_NHAN_SU")
                                            {
                                                // Of the two positions, colOld5 is the one read
                                                // below to fill TEN_NHAN_SU.
                                                colOld5 = col + 1;
                                                colTenNHS = col + 1;
                                            }
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã đơn vị khác cũ (trường hợp chuyển đơn vị)")
                                                colOld6 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên đơn vị từ")
                                                colOld10 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên tỉnh từ")
                                                colOld12 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên huyện từ")
                                                colOld13 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "ID_Đơn_vị")
                                                colOld1 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên cấp cha")
                                                colOld11 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên_doanh_nghiệp")
                                                colTenDoanhNghiep = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Số_ĐKKD")
                                                colOld3 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Địa_chỉ_của_doanh_nghiệp")
                                                colDiaChiDN = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Họ_tên_Thủ_trưởng_cơ_quan_đơn_vị")
                                                colHoTenTPCT = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "ID_Chuỗi_Đơn_vị")
                                                colOld6 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Chuỗi_Đơn_vị")
                                                colOld7 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên_Đơn_vị")
                                                colOld8 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã_Cấp_cha")
                                                colOld9 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên_cấp_cha")
                                                colOld10 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Mã_cấp_Đơn_vị")
                                                colOld11 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "Tên_cấp_Đơn_vị")
                                                colOld12 = col + 1;
                                            else if (workSheet.GetRow(j).GetCell(col).StringCellValue == "SĐT_Đơn_vị")
                                                colOld13 = col + 1;
                                        }
                                    }
                                    // Kiểm tra vị trí cột tên hồ sơ giải quyết, trường hợp không đúng thì trả lại null
                                    if (colMaHSGD - colTenHSGD == 1 || colMaHSGD == 0)
                                    {
                                        // Reached when the header row has no case-code column
                                        // (colMaHSGD is 0) or when that column sits immediately
                                        // right of the case-name column. For example, a name
                                        // column at 4 and a code column at 5 give 5 - 4 = 1 and
                                        // reject the file. Returning here also discards records
                                        // already read from earlier sheets. Because positions
                                        // carry over, a later sheet whose header lacks the code
                                        // column still passes this check if an earlier sheet set
                                        // it.
                                        return null;
                                    }
                                }

                            }
                        }
                    }
                    #endregion
                    
                    // Kiểm tra sheet có ghi dữ liệu hơn 2 dòng hay không, nếu có thì ghi dữ liệu
                    if (workSheet.LastRowNum >= soDongKhaiTu)
                    {
                        // rowNumber never changes and is used as a column index, so the skip test
                        // below always looks at the first (STT) column. On a sheet without a
                        // header row, soDongKhaiTu keeps the value from an earlier sheet, or 0 on
                        // the first sheet, and reading starts there.
                        int rowNumber = 0;
                        #region Duyệt dữ liệu file excel ghi vào list record
                        DateTime dateExcel;
                        // Reads from the first data row through the last row NPOI reports,
                        // inclusive.
                        for (int rowIndex = soDongKhaiTu; rowIndex <= workSheet.LastRowNum; rowIndex++)
                        {
                            IRow row = workSheet.GetRow(rowIndex);
                            // Rows that NPOI does not store at all, and rows whose first column
                            // reads as empty, produce no record.
                            if (row == null || row.GetCell(rowNumber).ToStringNull() == "")
                                continue;
                            LoadExcelData595 record = new LoadExcelData595();
                            
                            #region Ghi dữ liệu vào record
                            // All fields are filled only when the first cell exists; otherwise STT
                            // stays unset and the check below drops the row.
                            if (row.GetCell(0) != null)
                            {
                                // Each record carries the source file name, and success defaults
                                // to 1 with a single-space message, so it can be traced back and
                                // flagged later.
                                record.FileName = fileName;
                                // STT is the 1-based position of the sheet in the workbook, not
                                // the row's own STT value; every row of the second sheet gets 2.
                                record.STT = i + 1;
                                // idRecord is the 0-based NPOI row index, so it matches the
                                // sheet's row numbering minus one.
                                record.idRecord = rowIndex;
                                record.SheetName = workSheet.SheetName;
                                record.loadSuccess = 1;
                                record.loadMessage = " ";
                                // Each field is read only when its header was found and the row
                                // actually has that cell; otherwise the property keeps whatever
                                // value the new record started with.
                                if (colMaThamGia > 0 && row.GetCell(colMaThamGia - 1) != null)
                                    record.MA_SO_THAM_GIA = row.GetCell(colMaThamGia - 1).ToStringNull();
                                if (colMaThamGiaCu > 0 && row.GetCell(colMaThamGiaCu - 1) != null)
                                    record.MA_SO_THAM_GIA_CU = row.GetCell(colMaThamGiaCu - 1).ToStringNull();
                                if (colHoTen > 0 && row.GetCell(colHoTen - 1) != null)
                                    record.HO_TEN = row.GetCell(colHoTen - 1).ToStringNull();
                                if (colMauSo > 0 && row.GetCell(colMauSo - 1) != null)
                                    record.MAU_SO = row.GetCell(colMauSo - 1).ToStringNull().ToDecimalNull();
                                if (colMaXa > 0 && row.GetCell(colMaXa - 1) != null)
                                    record.MA_XA = row.GetCell(colMaXa - 1).ToStringNull();
                                if (colMaTinhCap > 0 && row.GetCell(colMaTinhCap - 1) != null)
                                    record.MA_TINH_CAP = row.GetCell(colMaTinhCap - 1).ToStringNull();
                                if (colMaHuyenCap > 0 && row.GetCell(colMaHuyenCap - 1) != null)
                                    record.MA_HUYEN_CAP = row.GetCell(colMaHuyenCap - 1).ToStringNull();
                                if (colMaDoiTuongThamGia > 0 && row.GetCell(colMaDoiTuongThamGia - 1) != null)
                                    record.MA_DOI_TUONG = row.GetCell(colMaDoiTuongThamGia - 1).ToStringNull();
                                if (colMaDoanhNghiep > 0 && row.GetCell(colMaDoanhNghiep - 1) != null)
                                    record.MA_DOANH_NGHIEP = row.GetCell(colMaDoanhNghiep - 1).ToStringNull();
                                if (colGhiChu > 0 && row.GetCell(colGhiChu - 1) != null)
                                    record.GHI_CHU = row.GetCell(colGhiChu - 1).ToStringNull();
                                if (colMaHSGD > 0 && row.GetCell(colMaHSGD - 1) != null)
                                    record.MA_HSGQ = row.GetCell(colMaHSGD - 1).ToStringNull();
                                if (colTenHSGD > 0 && row.GetCell(colTenHSGD - 1) != null)
                                    record.TEN_HSGQ = row.GetCell(colTenHSGD - 1).ToStringNull();
                                if (colMaDVDiDong > 0 && row.GetCell(colMaDVDiDong - 1) != null)
                                    record.MA_DON_VI_GIA_NHAP = row.GetCell(colMaDVDiDong - 1).ToStringNull();
                                if (colTenDVDiDong > 0 && row.GetCell(colTenDVDiDong - 1) != null)
                                    record.TEN_DON_VI_GIA_NHAP = row.GetCell(colTenDVDiDong - 1).ToStringNull();
                                // ID_DON_VI_CU comes from colOld1, which either an old
                                // participation-code header or an ID_Đơn_vị header may have set.
                                if (colOld1 > 0 && row.GetCell(colOld1 - 1) != null)
                                    record.ID_DON_VI_CU = row.GetCell(colOld1 - 1).ToStringNull();
                                if (colHoTenCu > 0 && row.GetCell(colHoTenCu - 1) != null)
                                    record.HO_TEN_CU = row.GetCell(colHoTenCu - 1).ToStringNull();
                                // colOld2 and colHoTenCu were assigned together, so this reads the
                                // same cell again and leaves HO_TEN_CU unchanged.
                                if (colOld2 > 0 && row.GetCell(colOld2 - 1) != null)
                                    record.HO_TEN_CU = row.GetCell(colOld2 - 1).ToStringNull();
                                if (colIDDoanhNghiep > 0 && row.GetCell(colIDDoanhNghiep - 1) != null)
                                    record.ID_DOANH_NGHIEP = row.GetCell(colIDDoanhNghiep - 1).ToStringNull();
                                if (colMaThe > 0 && row.GetCell(colMaThe - 1) != null)
                                    record.MA_THE_DRAROLOR = row.GetCell(colMaThe - 1).ToStringNull();
                                if (colMaNhomThamGia > 0 && row.GetCell(colMaNhomThamGia - 1) != null)
                                    record.MA_NHOM_THAM_GIA = row.GetCell(colMaNhomThamGia - 1).ToStringNull();
                                if (colMaSoThue > 0 && row.GetCell(colMaSoThue - 1) != null)
                                    record.MA_SO_THUE = row.GetCell(colMaSoThue - 1).ToStringNull();
                                if (colTenDoanhNghiep > 0 && row.GetCell(colTenDoanhNghiep - 1) != null)
                                    record.TEN_DOANH_NGHIEP = row.GetCell(colTenDoanhNghiep - 1).ToStringNull();
                                if (colDiaChiDN > 0 && row.GetCell(colDiaChiDN - 1) != null)
                                    record.DIA_CHI = row.GetCell(colDiaChiDN - 1).ToStringNull();
                                if (colMaHuyen > 0 && row.GetCell(colMaHuyen - 1) != null)
                                    record.MA_HUYEN = row.GetCell(colMaHuyen - 1).ToStringNull();
                                if (colTenHuyen > 0 && row.GetCell(colTenHuyen - 1) != null)
                                    record.TEN_HUYEN = row.GetCell(colTenHuyen - 1).ToStringNull();
                                if (colMaTinh > 0 && row.GetCell(colMaTinh - 1) != null)
                                    record.MA_TINH = row.GetCell(colMaTinh - 1).ToStringNull();
                                if (colTenTinh > 0 && row.GetCell(colTenTinh - 1) != null)
                                    record.TEN_TINH = row.GetCell(colTenTinh - 1).ToStringNull();
                                if (colMaXaDN > 0 && row.GetCell(colMaXaDN - 1) != null)
                                    record.MA_XA_DN = row.GetCell(colMaXaDN - 1).ToStringNull();
                                if (colTenXa > 0 && row.GetCell(colTenXa - 1) != null)
                                    record.TEN_XA = row.GetCell(colTenXa - 1).ToStringNull();
                                if (colSoDB > 0 && row.GetCell(colSoDB - 1) != null)
                                    record.SO_DKKD = row.GetCell(colSoDB - 1).ToStringNull();
                                if (colSoLaoDong > 0 && row.GetCell(colSoLaoDong - 1) != null)
                                    record.SO_LAO_DONG = row.GetCell(colSoLaoDong - 1).ToStringNull();
                                if (colHoTenTPCT > 0 && row.GetCell(colHoTenTPCT - 1) != null)
                                    record.HO_TEN_THU_TRUONG_CQDV = row.GetCell(colHoTenTPCT - 1).ToStringNull();
                                if (colSdt > 0 && row.GetCell((colSdt - 1)) != null)
                                    record.SDT = row.GetCell(colSdt - 1).ToStringNull();
                                if (colMaCapCha > 0 && row.GetCell((colMaCapCha - 1)) != null)
                                    record.MA_CAP_CHA = row.GetCell(colMaCapCha - 1).ToStringNull();
                                // This runs after the SO_DKKD read above, so when a Số_ĐKKD column
                                // exists, its value wins.
                                if (colOld3 > 0 && row.GetCell((colOld3 - 1)) != null)
                                    record.SO_DKKD = row.GetCell(colOld3 - 1).ToStringNull();
                                if (colOld4 > 0 && row.GetCell((colOld4 - 1)) != null)
                                    record.MA_NHAN_SU = row.GetCell(colOld4 - 1).ToStringNull();
                                if (colOld5 > 0 && row.GetCell((colOld5 - 1)) != null)
                                    record.TEN_NHAN_SU = row.GetCell(colOld5 - 1).ToStringNull();
                                // colOld6 is set by either of two headers, and the one matched
                                // last decides which column fills MA_DON_VI_CU.
                                if (colOld6 > 0 && row.GetCell((colOld6 - 1)) != null)
                                    record.MA_DON_VI_CU = row.GetCell(colOld6 - 1).ToStringNull();
                                if (colOld11 > 0 && row.GetCell((colOld11 - 1)) != null)
                                    record.TEN_CAP_CHA = row.GetCell(colOld11 - 1).ToStringNull();
                                // colOld12 can come from Tên tỉnh từ or Tên_cấp_Đơn_vị, and
                                // whichever of those the header contains fills TEN_DON_VI_CU.
                                if (colOld12 > 0 && row.GetCell((colOld12 - 1)) != null)
                                    record.TEN_DON_VI_CU = row.GetCell(colOld12 - 1).ToStringNull();
                                if (colOld13 > 0 && row.GetCell((colOld13 - 1)) != null)
                                    record.SDT_DON_VI_CU = row.GetCell(colOld13 - 1).ToStringNull();
                                // When the sheet has no ID_doanh_nghiệp column, the logged-in
                                // unit's entry 3 is used. An array shorter than nine entries would
                                // throw at this line or the next, and the catch turns that into a
                                // null result.
                                if (colIDDoanhNghiep == 0 && record.ID_DOANH_NGHIEP.IsNullOrEmpty())
                                    record.ID_DOANH_NGHIEP = donViDangNhap[3];
                                // Same fallback for SO_LAO_DONG from entry 8 when the sheet has no
                                // labour-count column.
                                if (colSoLaoDong == 0 && record.SO_LAO_DONG.IsNullOrEmpty())
                                    record.SO_LAO_DONG = donViDangNhap[8];

                                #region Kiểm tra ngày tháng
                                // Normalizes the MAU_SO cell so a recognized date is stored as the
                                // decimal year*10000 + month*100 + day; for example, day 7 of
                                // month 11 ends in 1107. Patterns are tried in order: dd_MM_yyyy,
                                // then yyyyMMdd_old, then MM_dd_yyyy, and the first that parses
                                // wins.
                                if (colMauSo > 0 && row.GetCell(colMauSo - 1) != null)
                                {
                                    if (row.GetCell(colMauSo - 1).ToStringNull().ParseDate(DateTimeHelper.dd_MM_yyyy) != null)
                                        record.MAU_SO = Convert.ToDecimal(row.GetCell(colMauSo - 1).ToStringNull().ParseDate(DateTimeHelper.dd_MM_yyyy).Value.ToString("yyyyMMdd"));
                                    else if (row.GetCell(colMauSo - 1).ToStringNull().ParseDate(DateTimeHelper.yyyyMMdd_old) != null)
                                        record.MAU_SO = Convert.ToDecimal(row.GetCell(colMauSo - 1).ToStringNull().ParseDate(DateTimeHelper.yyyyMMdd_old).Value.ToString("yyyyMMdd"));
                                    else if (row.GetCell(colMauSo - 1).ToStringNull().ParseDate(DateTimeHelper.MM_dd_yyyy) != null)
                                    {
                                        // The MM_dd_yyyy parse only selects this branch; the value
                                        // itself comes from Convert.ToDateTime, which uses the
                                        // current culture, so the month and day order follows the
                                        // machine's settings. If it cannot parse, the catch below
                                        // returns null for the whole file.
                                        dateExcel = Convert.ToDateTime(row.GetCell(colMauSo - 1).ToStringNull());
                                        record.MAU_SO = Convert.ToDecimal(dateExcel.ToString("yyyyMMdd"));
                                    }
                                    else
                                        record.MAU_SO = row.GetCell(colMauSo - 1).ToStringNull().ToDecimalNull();
                                }
                                #endregion
                            }
                            // Check nếu dữ liệu ở trạng thái không hợp lệ thì trả lại giá trị null
                            if (record.STT == null)
                            {
                                // STT is only assigned inside the block above, so an unset STT
                                // means the first cell was missing and the row is dropped without
                                // being added.
                                record = null; continue;
                            }
                            #endregion

                            // Thêm dữ liệu vào list để trả về
                            list.Add(record);
                        }
                        #endregion
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception while scanning or reading discards all collected records and
                // returns null, the same signal as a rejected header.
                return null;
            }
            // Trả lại giá trị cho hàm
            return list;
        }
    }
}
