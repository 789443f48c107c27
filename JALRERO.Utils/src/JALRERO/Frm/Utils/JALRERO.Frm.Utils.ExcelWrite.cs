/*
 * Fills Excel templates through EPPlus: a template file is copied from the program folder to an
 * output path, then the writer methods open that copy, find a named sheet, write values described
 * by DictonaryWriteExcel mappings and save. List rows start at a given row and run down one row
 * per item, header values go to each mapping's own cell, and one object fills one row. Barcode and
 * signature images are drawn before or after the values, depending on each image's WriteFirt flag.
 * Each writer reloads and saves the file at its path, so calls can be chained on the same output.
 * Sheet removal and reordering helpers finish the workbook, two of them through NPOI instead of
 * EPPlus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;
using System.Globalization;
using System.Threading;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using JALRERO.Enum;
namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Keeps no state besides the Reading event, so one instance can serve many files. The Write,
    /// ChangeFont, Remove and ActiveSheet methods load the workbook afresh from the path on each
    /// call, while the Bind and Add methods work on a worksheet the caller already holds.
    /// </summary>
    public class ExcelWrite
    {
        /// <summary>
        /// Raised with an empty message when WriteList, ChangeFont and WriteObject start, and by
        /// WriteList again with a progress message once rows are inserted. Handlers run
        /// synchronously on the caller's thread, before the work goes on.
        /// </summary>
        public event Action<object, WriteExcelEventArgs> Reading;
        /// <summary>
        /// Copies the template found at program folder + pathDefaul + fileName to fileOutput and
        /// returns fileOutput. The output folder is created first, and any existing output file is
        /// deleted before the copy.
        /// </summary>
        public string CreateTeamplate(string fileOutput, string fileName, string pathDefaul = @"\Template\IVAN\")
        {
            string filePath = "";
            LogFile.LogToFile(LogFileType.Error, "Bắt đầu tạo tệp: " + fileName, "");
            // Sets the culture of the calling thread to vi-VN and leaves it set after the method
            // returns, so later number and date formatting on that thread follows it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            string path = System.IO.Path.GetDirectoryName(fileOutput);
            // Creates the output folder when it is missing, so File.Copy below has a target
            // directory; GetDirectoryName gives null for a root path, and creation is then
            // skipped.
            if (path != null && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            AppDomain currentDomain = AppDomain.CurrentDomain;
            string assemblyName = currentDomain.BaseDirectory;
            string folderMain = @"";
            // When the app domain sets a RelativeSearchPath, it replaces the base directory as the
            // root for the template lookup.
            if (currentDomain.RelativeSearchPath != null)
            {
                assemblyName = currentDomain.RelativeSearchPath;
            }
            // Plain concatenation, so pathDefaul must carry its own separators: base D:\App\ with
            // the default \Template\IVAN\ and fileName a.xlsx gives D:\App\ followed by
            // \Template\IVAN\a.xlsx.
            filePath = assemblyName + folderMain + pathDefaul + fileName;
            // Removes a previous output first; File.Copy below then throws FileNotFoundException
            // when the template is missing, so a failed call leaves no output file at all.
            if (File.Exists(fileOutput))
            {
                File.Delete(fileOutput);
            }
            File.Copy(filePath, fileOutput, true);
            LogFile.LogToFile(LogFileType.Error, "Đã tạo tệp: " + fileName, "");
            return fileOutput;
        }

        /// <summary>Copies the template (its path under the program folder) to the output file, given the extension when it has none: CreateTeamplate as the claim models call it.</summary>
        public string SaveAsAndRelease(string fileOutput, string fileName, string extension)
        {
            // Example: fileOutput out\report with extension xlsx becomes out\report.xlsx, while
            // out\report.xls keeps its own extension. The template is looked up at program folder
            // + separator + fileName, not under the default template folder.
            return CreateTeamplate(System.IO.Path.HasExtension(fileOutput) ? fileOutput : fileOutput + "." + extension, fileName, System.IO.Path.DirectorySeparatorChar.ToString());
        }

        public string GetPathFileName(string fileOutput, string fileName, string pathDefaul)
        {
            // Same as CreateTeamplate, but the caller must name the template subfolder instead of
            // taking the default.
            return CreateTeamplate(fileOutput, fileName, pathDefaul);
        }
        /// <summary>
        /// Ghi list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="nameSheet"></param>
        /// <param name="lstInputObject"></param>
        /// <param name="lstMapping"></param>
        /// <param name="startRow"></param>
        /// <param name="pathBarcode"></param>
        /// <param name="pathChuKy"></param>
        /// <returns></returns>
        public string WriteList<T>(string path, string nameSheet, List<T> lstInputObject, List<DictonaryWriteExcel> lstMapping, int startRow, ImageExcel pathBarcode, ImageExcel pathChuKy)
        {
            // Writes a list into a named sheet of an existing workbook, with the first item at
            // startRow and each further item one row below. Images with WriteFirt true are added
            // before the rows are inserted and the data bound, and those with WriteFirt false
            // after, so the flag decides whether drawings go in before or after the sheet grows.
            // Throws when the file or sheet is missing, and every exception is rethrown wrapped
            // with the same message.
            try
            {
                if (!File.Exists(path))
                    throw new Exception("Không tìm thấy đường dẫn " + path);
                if (Reading != null)
                    Reading(this, new WriteExcelEventArgs() { Message = "" });

                using (ExcelPackage p = new ExcelPackage(new FileInfo(path)))
                {

                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    // The sheet must exist under its exact name; an empty nameSheet, or a workbook
                    // with no sheets, takes the else branch, which logs and throws.
                    if (p.Workbook.Worksheets.Count > 0 && StringUtil.IsNotNull(nameSheet) && lstName.Contains(nameSheet))
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets[nameSheet];

                        // Only an ImageExcel with a non-empty PathImage is drawn; here the
                        // WriteFirt true ones are placed before the row insertion and the data.
                        if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == true)
                        {
                            AddBarCode(ref ws, pathBarcode);
                        }

                        if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == true)
                        {
                            AddChuKy(ref ws, pathChuKy);
                        }

                        // Template row startRow stays in place and count - 1 rows are inserted
                        // below it. Example: startRow 10 and 4 items insert 3 rows at 11, the data
                        // fills rows 10 to 13, and content that was under row 10 moves down by 3.
                        // One item, or none, inserts nothing.
                        if (lstInputObject.Count > 1)
                        {
                            ws.InsertRow(startRow + 1, lstInputObject.Count - 1);
                        }
                        // Second progress event, raised after the row insertion and before any
                        // values are written.
                        if (Reading != null)
                            Reading(this, new WriteExcelEventArgs() { Message = "Đã đọc dữ liệu hoàn tất, đang khởi tạo tệp" });

                        //Ghi đổ dữ liệu vào Bảng Kê 
                        this.BindListToExcel<T>(ref ws, lstInputObject, lstMapping, startRow);


                        if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == false)
                        {
                            AddBarCode(ref ws, pathBarcode);
                        }

                        if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == false)
                        {
                            AddChuKy(ref ws, pathChuKy);
                        }

                        // Saves back to the same path; an exception before this point leaves the
                        // file on disk as it was.
                        p.Save();
                    }
                    else
                    {
                        //ghi log 
                        LogFile.LogToFile(LogFileType.Error, "Tệp " + nameSheet + " không tồn tại", "");
                        LogFile.LogToFile(LogFileType.Error, "tên tệp:" + Path.GetFileName(path), "");
                        throw new Exception("Không tồn tại sheet:" + nameSheet);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a new Exception with the same message and the original as
                // inner exception, so callers always see this one type.
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Thay đổi font của sheet
        /// </summary>
        /// <param name="path"></param>
        /// <param name="nameSheet"></param>
        /// <returns></returns>
        public string ChangeFont(string path, string nameSheet)
        {
            // Sets the workbook's default font (style font 0) to Verdana at its current size and
            // saves. The named sheet only gates the call: the change is workbook-wide, and cells
            // with a font of their own keep it.
            try
            {
                if (!File.Exists(path))
                    throw new Exception("Không tìm thấy đường dẫn " + path);
                if (Reading != null)
                    Reading(this, new WriteExcelEventArgs() { Message = "" });

                using (ExcelPackage p = new ExcelPackage(new FileInfo(path)))
                {
                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    if (p.Workbook.Worksheets.Count > 0 && StringUtil.IsNotNull(nameSheet) && lstName.Contains(nameSheet))
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets[nameSheet];
                        //cập nhật font mặc định của tệp
                        ws.Workbook.Styles.Fonts[0].SetFromFont(new Font("Verdana", ws.Workbook.Styles.Fonts[0].Size));

                        p.Save();
                    }
                    else
                    {
                        LogFile.LogToFile(LogFileType.Error, "Tệp " + nameSheet + " không tồn tại", "");
                        LogFile.LogToFile(LogFileType.Error, "tên tệp:" + Path.GetFileName(path), "");
                        throw new Exception("Không tồn tại sheet:" + nameSheet);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #region WriteListNextPage
        public string WriteListNextPage<T>(string path, string nameSheet, List<T> lstInputObject, List<DictonaryWriteExcel> lstMapping, int startRow, ImageExcel pathBarcode, ImageExcel pathChuKy, int sheetNo = -1, string sheetDisplayName = null, bool lastIndex = false)
        {
            // Writes a list like WriteList but inserts no rows and raises no Reading event, so
            // items overwrite whatever rows lie below startRow. With sheetNo > 0 and lastIndex
            // false, the data goes to a new copy of the template sheet and the template stays
            // blank for the next page. With lastIndex true, the template itself is moved to the
            // end, renamed to sheetDisplayName and filled; otherwise the template is filled in
            // place.
            try
            {
                if (!File.Exists(path))
                    throw new Exception("Không tìm thấy đường dẫn " + path);
                using (ExcelPackage p = new ExcelPackage(new FileInfo(path)))
                {

                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    if (p.Workbook.Worksheets.Count > 0 && StringUtil.IsNotNull(nameSheet) && lstName.Contains(nameSheet))
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets[nameSheet];


                        // sheetNo 0 or less with lastIndex false skips both branches, so the
                        // template sheet itself is filled.
                        if (sheetNo > 0 && lastIndex == false)
                        {
                            // Example: nameSheet BK and sheetNo 2 give the name BK2, and a
                            // non-null sheetDisplayName replaces it. EPPlus refuses a name already
                            // in the workbook, so each page needs a distinct number or display
                            // name.
                            string sheetName = nameSheet + sheetNo;
                            if (sheetDisplayName != null)
                            {
                                sheetName = sheetDisplayName;
                            }
                            // ws now points at the copy, so every write below lands on the new
                            // sheet and the template keeps its blank state.
                            ws = p.Workbook.Worksheets.Add(sheetName, ws);
                        }
                        else if (lastIndex == true)
                        {
                            p.Workbook.Worksheets.MoveToEnd(nameSheet);
                            ws.Name = sheetDisplayName;
                        }

                        if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == true)
                        {
                            AddBarCode(ref ws, pathBarcode);
                        }

                        if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == true)
                        {
                            AddChuKy(ref ws, pathChuKy);
                        }

                        //Ghi đổ dữ liệu vào Bảng Kê 
                        this.BindListToExcel<T>(ref ws, lstInputObject, lstMapping, startRow);

                        if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == false)
                        {
                            AddBarCode(ref ws, pathBarcode);
                        }

                        if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == false)
                        {
                            AddChuKy(ref ws, pathChuKy);
                        }
                        p.Save();
                    }
                    else
                    {
                        //ghi log 
                        LogFile.LogToFile(LogFileType.Error, "Tệp " + nameSheet + " không tồn tại", "");
                        LogFile.LogToFile(LogFileType.Error, "tên tệp:" + Path.GetFileName(path), "");
                        throw new Exception("Không tồn tại sheet:" + nameSheet);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
        #region Head
        /// <summary>Header without barcode or signature image (D02-TS export).</summary>
        public string WriteHead(string path, string nameSheet, List<DictonaryWriteExcel> lstMapping)
        {
            // Delegates with both images null, so no picture is drawn, and with the default sheet
            // arguments the sheet is filled in place.
            return WriteHead(path, nameSheet, lstMapping, null, null);
        }
        public string WriteHead(string path, string nameSheet, List<DictonaryWriteExcel> lstMapping, ImageExcel pathBarcode, ImageExcel pathChuKy, int sheetNo = -1, string sheetDisplayName = null, bool lastIndex = false)
        {
            // Writes single cells, such as header fields, into a named sheet, each at the row and
            // column its mapping gives. Sheet selection follows WriteListNextPage: a copy for
            // sheetNo > 0, move and rename for lastIndex, in place otherwise.
            try
            {
                if (!File.Exists(path))
                    throw new Exception("Không tìm thấy đường dẫn " + path);

                using (ExcelPackage p = new ExcelPackage(new FileInfo(path)))
                {

                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    //danh mục
                    if (p.Workbook.Worksheets.Count > 0 && StringUtil.IsNotNull(nameSheet) && lstName.Contains(nameSheet))
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets[nameSheet];

                        if (sheetNo > 0 && lastIndex == false)
                        {
                            string sheetName = nameSheet + sheetNo;
                            if (sheetDisplayName != null)
                            {
                                sheetName = sheetDisplayName;
                            }
                            ws = p.Workbook.Worksheets.Add(sheetName, ws);
                        }
                        else if (lastIndex == true)
                        {
                            p.Workbook.Worksheets.MoveToEnd(nameSheet);
                            ws.Name = sheetDisplayName;
                        }

                        if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == true)
                        {
                            AddBarCode(ref ws, pathBarcode);
                        }

                        if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == true)
                        {
                            AddChuKy(ref ws, pathChuKy);
                        }

                        // Values are written after the WriteFirt true images and before the
                        // WriteFirt false ones, the same order WriteList uses.
                        this.BindingCellsHead(ref ws, lstMapping);

                        if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == false)
                        {
                            AddBarCode(ref ws, pathBarcode);
                        }

                        if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == false)
                        {
                            AddChuKy(ref ws, pathChuKy);
                        }

                        p.Save();
                    }
                    else
                    {
                        //ghi log 
                        LogFile.LogToFile(LogFileType.Error, "Tệp " + nameSheet + " không tồn tại", "");
                        LogFile.LogToFile(LogFileType.Error, "tên tệp:" + Path.GetFileName(path), "");
                        throw new Exception("Không tồn tại sheet:" + nameSheet);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
        #region WriteHeadNextPage
        public string WriteHeadNextPage(string path, string nameSheet, List<DictonaryWriteExcel> lstMapping, ImageExcel pathBarcode, ImageExcel pathChuKy,
            int vonglap, int vitricot, int vitridong, int vitricotKetThuc, int vitridongKetThuc)
        {
            // Repeats one header block vonglap times down the sheet. The rectangle from row
            // vitridong, column vitricot to row vitridongKetThuc, column vitricotKetThuc is the
            // block, and block i (counting from 1) is written soDongMau * (i - 1) rows below it.
            // Example: rows 5 to 14 give soDongMau 10, and vonglap 3 puts the blocks at rows 5, 15
            // and 25. Mapping rows are shifted per block and put back afterwards; the ImageExcel
            // objects keep the last block's rows.
            try
            {
                if (!File.Exists(path))
                    throw new Exception("Không tìm thấy đường dẫn " + path);

                using (ExcelPackage p = new ExcelPackage(new FileInfo(path)))
                {

                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    //danh mục
                    if (p.Workbook.Worksheets.Count > 0 && StringUtil.IsNotNull(nameSheet) && lstName.Contains(nameSheet))
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets[nameSheet];
                        // Block height in rows, with both bounds inclusive: rows 5 to 14 give 10.
                        int soDongMau = vitridongKetThuc - vitridong + 1;
                        // The original image rows are saved here because the loop overwrites
                        // RowIndexStart and RowIndexEnd on the caller's ImageExcel objects; a null
                        // image counts as 0.
                        int barcodeDongDau = pathBarcode != null ? pathBarcode.RowIndexStart : 0;
                        int barcodeDongCuoi = pathBarcode != null ? pathBarcode.RowIndexEnd : 0;
                        int chuKyDongDau = pathChuKy != null ? pathChuKy.RowIndexStart : 0;
                        int chuKyDongCuoi = pathChuKy != null ? pathChuKy.RowIndexEnd : 0;
                        // Snapshot of each mapping's original row, in list order, used to compute
                        // every block's rows and to restore them after the loop.
                        var lstDongGoc = lstMapping.Select(c => c.RowIndex).ToList();
                        #region Tang vong lap soquanhan
                        for (int i = 1; i <= vonglap; i++)
                        {
                            //Copy khu vực
                            if (i < vonglap)
                            {
                                // The source is always the first block, and the copy for block i +
                                // 1 is made while handling block i, so the last iteration copies
                                // nothing. With vitridong 5 and soDongMau 10, i = 1 copies to row
                                // 15 and i = 2 to row 25. From i = 2 on, the first block already
                                // holds values, so the copy carries them until the mapped cells
                                // are written over.
                                ws.Cells[vitridong, vitricot, vitridongKetThuc, vitricotKetThuc].Copy(ws.Cells[vitridong + soDongMau * i, vitricot]);
                            }

                            //Tăng các vị trí kí barcode kê khai lên tương ứng số bản sao theo mỗi lần lặp
                            if (i <= vonglap)
                            {

                                if (pathBarcode != null)
                                {
                                    // Example: barcode rows 20 to 22 with soDongMau 10 stay 20 to
                                    // 22 for i = 1, become 30 to 32 for i = 2 and 40 to 42 for i =
                                    // 3.
                                    pathBarcode.RowIndexStart = barcodeDongDau + soDongMau * (i - 1);
                                    pathBarcode._CellIndexStart = pathBarcode._CellIndexStart;
                                    pathBarcode.RowIndexEnd = barcodeDongCuoi + soDongMau * (i - 1);
                                    pathBarcode._CellIndexEnd = pathBarcode._CellIndexEnd;
                                }

                                if (pathChuKy != null)
                                {
                                    pathChuKy.RowIndexStart = chuKyDongDau + soDongMau * (i - 1);
                                    pathChuKy._CellIndexStart = pathChuKy._CellIndexStart;

                                    pathChuKy.RowIndexEnd = chuKyDongCuoi + soDongMau * (i - 1);
                                    pathChuKy._CellIndexEnd = pathChuKy._CellIndexEnd;
                                }
                            }

                            // Images are added once per block at the shifted rows, so vonglap 3
                            // draws three copies of each image.
                            if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == true)
                            {
                                AddBarCode(ref ws, pathBarcode);
                            }

                            if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == true)
                            {
                                AddChuKy(ref ws, pathChuKy);
                            }

                            #region Thay tăng các vị trí của lstMapping
                            if (i <= vonglap)
                            {
                                for (int k = 0; k < lstMapping.Count; k++)
                                {
                                    // Each shift starts from the snapshot, not the current value,
                                    // so offsets do not add up across iterations: a mapping at row
                                    // 6 goes to 6, 16 and 26 for i = 1, 2 and 3.
                                    lstMapping[k].RowIndex = lstDongGoc[k] + soDongMau * (i - 1);
                                }
                            }
                            #endregion
                            //Ghi đổ dữ liệu vào Bảng Kê 
                            this.BindingCellsHead(ref ws, lstMapping);

                            if (pathBarcode != null && StringUtil.IsNotNull(pathBarcode.PathImage) && pathBarcode.WriteFirt == false)
                            {
                                AddBarCode(ref ws, pathBarcode);
                            }

                            if (pathChuKy != null && StringUtil.IsNotNull(pathChuKy.PathImage) && pathChuKy.WriteFirt == false)
                            {
                                AddChuKy(ref ws, pathChuKy);
                            }

                        }
                        // Restores the caller's mapping rows so the same list can be reused; this
                        // runs only when the loop completes, as an exception skips it.
                        for (int k = 0; k < lstMapping.Count; k++)
                        {
                            lstMapping[k].RowIndex = lstDongGoc[k];
                        }
                        p.Save();
                        #endregion
                    }
                    else
                    {
                        //ghi log 
                        LogFile.LogToFile(LogFileType.Error, "Tệp " + nameSheet + " không tồn tại", "");
                        LogFile.LogToFile(LogFileType.Error, "tên tệp:" + Path.GetFileName(path), "");
                        throw new Exception("Không tồn tại sheet:" + nameSheet);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
        /// <summary>
        /// Hàm ghi data vào excell
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ws"></param>
        /// <param name="lstInputObject"></param>
        /// <param name="lstMapping"></param>
        /// <param name="startRow"></param>
        public void BindListToExcel<T>(ref ExcelWorksheet ws, List<T> lstInputObject, List<DictonaryWriteExcel> lstMapping, int startRow)
        {

            // Writes one column per mapping, from row startRow down one row per item. It then
            // styles each column range, merges, numbers, and applies per-item style overrides
            // found by reflection. Nothing is inserted here, and an empty list returns before the
            // sheet is touched.
            if (lstInputObject.Count <= 0) return;
            //Đếm dữ liệu thêm vào
            int rowsPlus = lstInputObject.Count;

            foreach (var dicWriteExcel in lstMapping)
            {
                //Vị trí Gốc trong file excel cần ghi ra
                string columnIndex = dicWriteExcel.CellIndex.ToString();
                try
                {
                    // Top cell of the column: CellIndex C with startRow 10 gives C10.
                    string index1 = string.Format(@"{0}{1}", columnIndex, startRow);

                    if (StringUtil.IsNotNull(dicWriteExcel.NameProperty))
                    {
                        //Lấy tên thuộc tính trong class đưa vào dataTable
                        var lstItem = new List<object>();

                        // Values come from each item's NameProperty property when the mapping has
                        // no Value (or its ToString is empty). Otherwise the fixed Value is
                        // repeated once per item, converted to TCVN when ToTCVN is set. An item
                        // lacking the property gives a null, written as an empty value.
                        if (dicWriteExcel.Value == null || StringUtil.IsNull(dicWriteExcel.ToString()))
                        {
                            lstItem = this.GetColumnsFromSource<T>(lstInputObject, dicWriteExcel.NameProperty, dicWriteExcel.ToTCVN);
                        }
                        else
                        {
                            lstItem = lstInputObject.Select(
                                           c => dicWriteExcel.ToTCVN && dicWriteExcel.Value != null ? UnicodeConverter.UnicodeToTCVN(dicWriteExcel.Value.ToString()) : dicWriteExcel.Value
                                          ).ToList();
                        }

                        if (lstItem.Count <= 0)
                            continue;
                        LoadValues(ws.Cells[index1], lstItem);
                    }
                    else if (dicWriteExcel.SystemType == true)
                    {
                        //Thông qua bắt bằng Reflect để đưa dữ liệu vào
                        ws.Cells[index1].LoadFromCollection(lstInputObject);
                    }
                    else if (dicWriteExcel.Value != null)
                    {
                        // With no NameProperty but a Value, the same Value fills every item's row,
                        // here without TCVN conversion.
                        List<object> lstDoiTuongValue = new List<object>();
                        for (int i = 0; i < lstInputObject.Count; i++)
                        {
                            lstDoiTuongValue.Add(dicWriteExcel.Value);
                        }
                        LoadValues(ws.Cells[index1], lstDoiTuongValue);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
                // Whole written column range, for example C10:C13 with startRow 10 and 4 items.
                // The formatting below runs for every mapping, even one that wrote no values.
                string index2 = columnIndex + startRow.ToString() + ":" + columnIndex + (startRow + rowsPlus - 1).ToString();
                ws.Cells[index2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                ws.Cells[index2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                ws.Cells[index2].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                ws.Cells[index2].Style.Border.Left.Style = ExcelBorderStyle.Thin;

                // Left is the default, and Center or Right in the mapping overrides it.
                ws.Cells[index2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                if (dicWriteExcel.HorizontalAlignment == AlignmentExcel.Center)
                {
                    ws.Cells[index2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }
                if (dicWriteExcel.HorizontalAlignment == AlignmentExcel.Right)
                {
                    ws.Cells[index2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Right;
                }
                ws.Cells[index2].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

                // Columns are fitted to the content already loaded, so this must stay after the
                // values are written.
                if (dicWriteExcel.AutoSizeColumn)
                    ws.Cells[index2].AutoFitColumns();
                if (dicWriteExcel.ToTCVN)
                {
                    // Goes with the TCVN conversion of values: the whole range gets the .VnAvoPH
                    // font.
                    ws.Cells[index2].Style.Font.Name = ".VnAvoPH";
                }
                ws.Cells[index2].Style.WrapText = !dicWriteExcel.WrapText;

                // Merges each item's row from CellIndex to ToCellIndex on its own, such as
                // C10:E10, then C11:E11, and borders each one. A row already merged is not merged
                // again but is still bordered.
                if (dicWriteExcel.Merge && dicWriteExcel.ToCellIndex != CellExcel.Empty)
                {
                    for (int i = 0; i < lstInputObject.Count; i++)
                    {
                        string index3 = string.Format(@"{0}{1}:{2}{3}", new object[] { dicWriteExcel.CellIndex, (startRow + i).ToString(), dicWriteExcel.ToCellIndex, (startRow + i).ToString() });
                        if (!ws.Cells[index3].Merge)
                        {
                            ws.Cells[index3].Merge = true;
                        }
                        ws.Cells[index3].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        ws.Cells[index3].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        ws.Cells[index3].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                        ws.Cells[index3].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    }
                }
                // Overwrites whatever was loaded in this column with sequence numbers, so row
                // startRow + j holds j + 1.
                if (dicWriteExcel.STT)
                {
                    //Ghi lần lượt bắt đầu đến tối hết dữ liệu
                    for (int j = 0; j < lstInputObject.Count; j++)
                    {
                        string index4 = string.Format(@"{0}{1}", dicWriteExcel.CellIndex, (startRow + j).ToString());
                        ws.Cells[index4].Value = j + 1;
                    }
                }

                // Per-item overrides: every property of an item typed List<DictonaryWriteExcel> is
                // read, and its entries whose NameProperty equals this mapping's style only that
                // item's cell in this column, at row startRow + i. Reflection runs for each
                // mapping and item, so the cost grows with mappings times items.
                for (int i = 0; i < lstInputObject.Count; i++)
                {
                    var item = lstInputObject[i];

                    if (item.GetType().GetProperties().Any(d => d.PropertyType == typeof(List<DictonaryWriteExcel>)))
                    {
                        var lst = item.GetType().GetProperties().Where(c => c.PropertyType == typeof(List<DictonaryWriteExcel>)).Select(c => c.GetValue(item, null));
                        if (lst != null)
                        {
                            foreach (var propertyInfo in lst)
                            {
                                if (propertyInfo != null)
                                {
                                    if (propertyInfo is List<DictonaryWriteExcel>)
                                    {
                                        foreach (var itemStyle in (propertyInfo as List<DictonaryWriteExcel>).Where(c => c.NameProperty == dicWriteExcel.NameProperty))
                                        {
                                            //merge
                                            if (itemStyle.ToCellIndex != CellExcel.Empty)
                                            {
                                                // Merge range for this item's row only, from the
                                                // mapping's column to the override's ToCellIndex; a
                                                // range already merged is neither merged again nor
                                                // bordered.
                                                index2 = string.Format(@"{0}{1}:{2}{3}", new object[] { dicWriteExcel.CellIndex, (startRow + i).ToString(), itemStyle.ToCellIndex, (startRow + i).ToString() });
                                                if (itemStyle.Merge && !ws.Cells[index2].Merge)
                                                {
                                                    ws.Cells[index2].Merge = true;
                                                    //border
                                                    ws.Cells[index2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                                    ws.Cells[index2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                                    ws.Cells[index2].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                                    ws.Cells[index2].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                                }
                                            }
                                            string index3 = string.Format(@"{0}{1}", dicWriteExcel.CellIndex, (startRow + i));
                                            //bold
                                            if (itemStyle.Bold)
                                            {
                                                ws.Cells[index3].Style.Font.Bold = true;
                                            }
                                            //italic
                                            if (itemStyle.Italic)
                                            {
                                                ws.Cells[index3].Style.Font.Italic = true;
                                            }
                                            //underline
                                            if (itemStyle.UnderLine)
                                            {
                                                ws.Cells[index3].Style.Font.UnderLine = true;
                                            }
                                            //kieu ky tu
                                            if (StyleExcel.NBText != itemStyle.Style)
                                            {
                                                ws.Cells[index3].Style.Numberformat.Format = itemStyle.Style.GetDescription();
                                            }
                                            // Fill colour applies only to overrides that do not
                                            // span to another column.
                                            if (itemStyle.ColorCell != Color.Empty && itemStyle.ToCellIndex == CellExcel.Empty)
                                            {
                                                ws.Cells[index3].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                                                ws.Cells[index3].Style.Fill.BackgroundColor.SetColor(itemStyle.ColorCell);
                                            }
                                        }
                                    }

                                }


                            }
                        }
                    }
                }
            }

            // Second override pass, independent of the mappings. An item may carry a style list,
            // or else a single style, under a property looked up by the type's Name, and the
            // style's own CellIndex and ToCellIndex pick the columns on the item's row. The list
            // applies merge, bold, italic and underline; the single style applies merge, bold and
            // italic.
            for (int i = 0; i < lstInputObject.Count; i++)
            {
                var item = lstInputObject[i];

                object lstBindingStyle = ReflectPropertyValue(item, (typeof(List<DictonaryWriteExcel>)).Name);
                if (lstBindingStyle != null)
                {
                    if (lstBindingStyle is List<DictonaryWriteExcel>)
                    {
                        foreach (var itemStyle in lstBindingStyle as List<DictonaryWriteExcel>)
                        {
                            //merge
                            var index2 = string.Format(@"{0}{1}:{2}{3}", new object[] { itemStyle.CellIndex, (startRow + i).ToString(), itemStyle.ToCellIndex, (startRow + i).ToString() });
                            if (itemStyle.Merge && !ws.Cells[index2].Merge)
                            {
                                ws.Cells[index2].Merge = true;
                                //border
                                ws.Cells[index2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                ws.Cells[index2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                ws.Cells[index2].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                ws.Cells[index2].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            }
                            var index3 = string.Format(@"{0}{1}", itemStyle.CellIndex, (startRow + i));
                            //bold
                            if (itemStyle.Bold)
                            {
                                ws.Cells[index3].Style.Font.Bold = true;
                            }
                            //italic
                            if (itemStyle.Italic)
                            {
                                ws.Cells[index3].Style.Font.Italic = true;
                            }
                            //underline
                            if (itemStyle.UnderLine)
                            {
                                ws.Cells[index3].Style.Font.UnderLine = true;
                            }
                        }
                    }
                }
                else
                {
                    // Consulted only when no list was found: a property named DictonaryWriteExcel
                    // holding one style.
                    object bindingStyle = ReflectPropertyValue(item, (typeof(DictonaryWriteExcel)).Name);
                    if (bindingStyle != null && bindingStyle is DictonaryWriteExcel)
                    {
                        var itemStyle = bindingStyle as DictonaryWriteExcel;
                        //merge
                        var index2 = string.Format(@"{0}{1}:{2}{3}", new object[] { itemStyle.CellIndex, (startRow + i).ToString(), itemStyle.ToCellIndex, (startRow + i).ToString() });
                        if (itemStyle.Merge && !ws.Cells[index2].Merge)
                        {
                            ws.Cells[index2].Merge = true;
                            //border
                            ws.Cells[index2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            ws.Cells[index2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            ws.Cells[index2].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            ws.Cells[index2].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        }
                        var index3 = string.Format(@"{0}{1}", itemStyle.CellIndex, (startRow + i));
                        //bold
                        if (itemStyle.Bold)
                        {
                            ws.Cells[index3].Style.Font.Bold = true;
                        }
                        //italic
                        if (itemStyle.Italic)
                        {
                            ws.Cells[index3].Style.Font.Italic = true;
                        }
                    }
                }
            }

        }

        /// <summary>Writes the values down the column from the cell (EPPlus 4.5's LoadFromCollection takes no list of plain values).</summary>
        private static void LoadValues(ExcelRange cell, List<object> values)
        {
            // Example: cell B10 with three values writes B10, B11 and B12; an empty list writes
            // nothing.
            for (int i = 0; i < values.Count; i++)
            {
                cell.Offset(i, 0).Value = values[i];
            }
        }

        /// <summary>
        /// Hàm dùng để ghi Head
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="lstMapping"></param>
        /// <returns></returns>
        public bool BindingCellsHead(ref ExcelWorksheet ws, List<DictonaryWriteExcel> lstMapping)
        {
            // Writes each mapping into its own cell at CellIndex and RowIndex, then applies
            // border, merge, font, number format and fill. Returns true whenever it finishes. A
            // failure stops at that mapping, with the earlier ones already written to the sheet in
            // memory until the caller saves, and is rethrown wrapped.
            try
            {
                foreach (var dicWriteExcel in lstMapping)
                {
                    try
                    {
                        object value = dicWriteExcel.Value;
                        // Target cell address: CellIndex B with RowIndex 4 gives B4.
                        var index1 = string.Format(@"{0}{1}", dicWriteExcel.CellIndex, dicWriteExcel.RowIndex);
                        // Text path for string values or the NBText style: DisplayMember is put in
                        // front, so DisplayMember Code: with value ABC gives Code: ABC. Other
                        // values are stored as they are, keeping numbers and dates typed for the
                        // number format below.
                        if ((dicWriteExcel.Value is string) || dicWriteExcel.Style == StyleExcel.NBText)
                        {
                            string dataWriten = dicWriteExcel.DisplayMember + (value != null ? value.ToString() : "");
                            if (dicWriteExcel.InHoaHet == true)
                                dataWriten = dataWriten.ToUpper();
                            // LayTeamplate keeps the template's existing text in front: a cell
                            // holding No. with written text 12 ends as No. 12. Upper-casing
                            // happened earlier, so the template text keeps its case.
                            if (dicWriteExcel.LayTeamplate)
                            {
                                object valueOld = ws.Cells[index1].Value;
                                if (valueOld != null && StringUtil.IsNotNull(valueOld.ToString()))
                                {
                                    dataWriten = valueOld + dataWriten;
                                }
                            }
                            ws.Cells[index1].Value = dataWriten;
                        }
                        else
                        {
                            ws.Cells[index1].Value = value;
                        }
                        if (dicWriteExcel.Border)
                        {
                            //border
                            ws.Cells[index1].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            ws.Cells[index1].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            ws.Cells[index1].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            ws.Cells[index1].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        }
                        var index2 = "";
                        // ToRowIndex 0 means a one-row range: CellIndex A, RowIndex 3 and
                        // ToCellIndex D give A3:D3, while ToRowIndex 5 gives A3:D5.
                        if (dicWriteExcel.ToRowIndex == 0)
                        {
                            index2 = string.Format(@"{0}{1}:{2}{3}", new object[] { dicWriteExcel.CellIndex, dicWriteExcel.RowIndex.ToString(), dicWriteExcel.ToCellIndex, dicWriteExcel.RowIndex.ToString() });
                        }
                        else
                        {
                            index2 = string.Format(@"{0}{1}:{2}{3}", new object[] { dicWriteExcel.CellIndex, dicWriteExcel.RowIndex.ToString(), dicWriteExcel.ToCellIndex, dicWriteExcel.ToRowIndex.ToString() });
                        }
                        // Merges only when a ToCellIndex is set and the range is not merged yet,
                        // so a second pass over the same template does not merge twice.
                        if (dicWriteExcel.Merge && dicWriteExcel.ToCellIndex != CellExcel.Empty && !ws.Cells[index2].Merge)
                        {
                            ws.Cells[index2].Merge = true;
                            if (dicWriteExcel.Border)
                            {
                                //border
                                ws.Cells[index2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                ws.Cells[index2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                ws.Cells[index2].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                ws.Cells[index2].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            }
                        }
                        //bold
                        if (dicWriteExcel.Bold)
                        {
                            ws.Cells[index1].Style.Font.Bold = true;
                        }
                        //italic
                        if (dicWriteExcel.Italic)
                        {
                            ws.Cells[index1].Style.Font.Italic = true;
                        }
                        //underline
                        if (dicWriteExcel.UnderLine)
                        {
                            ws.Cells[index1].Style.Font.UnderLine = true;
                        }
                        // Fitted after the value is written, so the width follows the new content.
                        if (dicWriteExcel.AutoSizeColumn)
                        {
                            ws.Cells[index1].AutoFitColumns();
                        }
                        if (dicWriteExcel.ToTCVN)
                        {
                            ws.Cells[index1].Style.Font.Name = ".VnAvoPH";
                        }
                        //kieu ky tu
                        if (StyleExcel.NBText != dicWriteExcel.Style)
                        {
                            ws.Cells[index1].Style.Numberformat.Format = dicWriteExcel.Style.GetDescription();
                        }
                        // Fill only for cells with no ToCellIndex, which are never merged here.
                        if (dicWriteExcel.ColorCell != Color.Empty && dicWriteExcel.ToCellIndex == CellExcel.Empty)
                        {
                            ws.Cells[index1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            ws.Cells[index1].Style.Fill.BackgroundColor.SetColor(dicWriteExcel.ColorCell);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Adds the barcode picture at a position taken from the ImageExcel fields and sizes it to
        /// 280 by 100 pixels; a missing image file is logged and skipped, not thrown. Positive
        /// RowIndexStart and RowIndexEnd are lowered by one, so 5 becomes 4, and zero or negative
        /// becomes 0. These two values and the two _CellIndex fields go to SetPosition in that
        /// order.
        /// </summary>
        public void AddBarCode(ref ExcelWorksheet ws, ImageExcel imageBarcode)
        {
            string barcode = imageBarcode.PathImage;
            int col = imageBarcode.RowIndexStart;
            int row = imageBarcode.RowIndexEnd;
            int row1 = imageBarcode._CellIndexStart;
            int row2 = imageBarcode._CellIndexEnd;
            if (!File.Exists(barcode))
            {

                LogFile.LogToFile(LogFileType.Error, "Không tìm thấy đường dẫn tới hình ảnh barcode", "");
                return;
            }
            if (col > 0)
            {
                col = imageBarcode.RowIndexStart - 1;
            }
            else
            {
                col = 0;
            }
            if (row > 0)
            {
                row = imageBarcode.RowIndexEnd - 1;
            }
            else
            {
                row = 0;
            }
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(barcode);
            b.SetResolution(96, 96); // libgdiplus reads the JPEG's density as 0 dpi, and EPPlus's default sizing by it never ends (SetSize below sets it)
            // A fresh GUID names each drawing, so repeated calls on one sheet, as
            // WriteHeadNextPage makes, never clash on drawing names.
            var pic = ws.Drawings.AddPicture(Guid.NewGuid().ToString(), b);
            pic.SetPosition(col, row, row1, row2);
            // TwoCell anchoring makes the picture move and resize with the cells it spans.
            pic.EditAs = eEditAs.TwoCell;
            pic.SetSize(280, 100);
            b.Dispose();
        }
        /// <summary>
        /// Adds the signature picture at half the bitmap's width and 25 pixels high, handling the
        /// row fields as AddBarCode does. When _CellIndexEnd is positive, the start column is found
        /// by walking left from it until the summed widths pass half the bitmap width. Otherwise
        /// _CellIndexStart and _CellIndexEnd are passed straight to SetPosition. A missing file is
        /// logged and skipped.
        /// </summary>
        public void AddChuKy(ref ExcelWorksheet ws, ImageExcel imageChuKy)
        {
            
            string chuKy = imageChuKy.PathImage;
            int col = imageChuKy.RowIndexStart;
            int row = imageChuKy.RowIndexEnd;
            int row1 = imageChuKy._CellIndexEnd;
            int row2 = imageChuKy._CellIndexStart;
            double count = 0;
            if (!File.Exists(chuKy))
            {

                LogFile.LogToFile(LogFileType.Error, "Không tìm thấy đường dẫn tới hình ảnh barcode", "");
                return;
            }
            if (col > 0)
            {
                col = imageChuKy.RowIndexStart - 1;
            }
            else
            {
                col = 0;
            }
            if (row > 0)
            {
                row = imageChuKy.RowIndexEnd - 1;
            }
            else
            {
                row = 0;
            }
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(chuKy);
            
            var pic = ws.Drawings.AddPicture(Guid.NewGuid().ToString(), b);
            // Walks left from column row1, adding each column's width times 7.4 to count, and
            // stops once count exceeds half the bitmap width or column 1 is reached. Example:
            // bitmap width 300 (half 150) and columns of width 10 adding 74 each; count is 74 at
            // 10, 148 at 9 and 222 at 8, so the picture starts at 8 with no offset.
            if (row1 > 0)
            {
                var i = row1;
                while (i > 1)
                {
                    count = count + ws.Column(i).Width * 7.4;
                    if (count > (b.Width / 2))
                        break;

                    --i;
                }
                pic.SetPosition(col, row, i, 0);
            }
            else
            {
                pic.SetPosition(col, row, row2, row1);
            }
            // b.Width / 2 is integer division, so an odd width such as 301 gives 150.
            pic.SetSize(b.Width / 2, 25);
            b.Dispose();
        }
        /// <summary>
        /// Get data TCVN
        /// </summary>
        public object ReflectPropertyValue(object source, string property, bool toTcvn = false)
        {
            // Reads a public property by name through reflection and returns null when the object
            // has no such property. With toTcvn, non-null values of string properties are
            // converted by UnicodeToTCVN; values of other types come back untouched. A null source
            // throws, and the exception is rethrown wrapped.
            object value;
            try
            {
                if (source.GetType().GetProperties().ToList().Any(c => c.Name == property))
                {
                    object valueTemp = source.GetType().GetProperty(property).GetValue(source, null);
                    if (valueTemp != null && source.GetType().GetProperty(property).PropertyType.FullName.Contains("System.String") && toTcvn)
                    {
                        value = UnicodeConverter.UnicodeToTCVN(valueTemp.ToString());
                    }
                    else
                    {
                        value = valueTemp;
                    }
                }
                else
                {
                    value = null;
                }
                return value;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Chạy vòng lặp lấy 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lstInputObject"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public List<object> GetColumnsFromSource<T>(List<T> lstInputObject, string columnName, bool toTcvn = false)
        {
            // One entry per item in list order, null where the item lacks the property, so the
            // result lines up with the rows BindListToExcel writes.
            return lstInputObject.Select(item => ReflectPropertyValue(item, columnName, toTcvn)).ToList();
        }
        /// <summary>
        /// Xoa sheet theo thu tu
        /// </summary>
        /// <param name="duongDanFile"></param>
        /// <param name="sheet"></param>
        public void RemoveSheet(string duongDanFile, int sheet = 1)
        {
            // Deletes the sheet at this position in the EPPlus worksheet collection and saves.
            // Under EPPlus 4.5's 1-based worksheet indexing, the default 1 is the first sheet.
            try
            {
                using (ExcelPackage p = new ExcelPackage(new FileInfo(duongDanFile)))
                {
                    ExcelWorksheet ws = (ExcelWorksheet)p.Workbook.Worksheets[sheet];
                    p.Workbook.Worksheets.Delete(ws);
                    p.Save();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Xoa sheet theo ten
        /// </summary>
        /// <param name="duongDanFile"></param>
        /// <param name="nameSheet"></param>
        public void RemoveSheet(string duongDanFile, string nameSheet)
        {
            // Deletes the sheet with this exact name when present; the file is saved either way,
            // so a missing name is not an error.
            try
            {
                using (ExcelPackage p = new ExcelPackage(new FileInfo(duongDanFile)))
                {
                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    if (p.Workbook.Worksheets.Count > 0 && lstName.Any(c => c == nameSheet))
                    {
                        ExcelWorksheet ws = (ExcelWorksheet)p.Workbook.Worksheets[nameSheet];
                        p.Workbook.Worksheets.Delete(ws);
                    }
                    p.Save();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Removes a sheet through NPOI, where sheet indices start at 0, and returns the path, or
        /// null when the file does not exist. The workbook is built from the read stream before the
        /// write stream truncates the file with FileMode.Create; in the other order it would load
        /// an empty file.
        /// </summary>
        public string RemoveSheetNpoi(string duongDanFile, int sheet)
        {
            try
            {
                if (File.Exists(duongDanFile))
                {
                    using (FileStream fileReadStreamIn = new FileStream(duongDanFile, FileMode.Open, FileAccess.Read))
                    {

                        XSSFWorkbook wb = new XSSFWorkbook(fileReadStreamIn);
                        using (FileStream fileWriteStreamIn = new FileStream(duongDanFile, FileMode.Create, FileAccess.Write))
                        {
                            wb.RemoveSheetAt(sheet);
                            wb.Write(fileWriteStreamIn);
                        }
                    }
                    return duongDanFile;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks up the zero-based index by name; GetSheetIndex gives -1 when the name is absent,
        /// and the workbook is then written back unchanged.
        /// </summary>
        public string RemoveSheetNpoi(string duongDanFile, string sheet)
        {
            try
            {
                if (File.Exists(duongDanFile))
                {
                    using (FileStream fileReadStreamIn = new FileStream(duongDanFile, FileMode.Open, FileAccess.Read))
                    {

                        XSSFWorkbook wb = new XSSFWorkbook(fileReadStreamIn);
                        using (FileStream fileWriteStreamIn = new FileStream(duongDanFile, FileMode.Create, FileAccess.Write))
                        {
                            int index = wb.GetSheetIndex(sheet);
                            if (index >=0)
                            {
                                wb.RemoveAt(index);
                            }
                           
                            wb.Write(fileWriteStreamIn);
                        }
                    }
                    return duongDanFile;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sắp xếp active sheet theo tên
        /// </summary>
        /// <returns></returns>
        public string ActiveSheet(string duongDanFile, string nameSheet)
        {
            // Moves the named sheet to the first tab position, saves and returns the path; with a
            // missing name the file is still saved unchanged.
            try
            {
                using (ExcelPackage p = new ExcelPackage(new FileInfo(duongDanFile)))
                {
                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();
                    if (p.Workbook.Worksheets.Count > 0 && lstName.Any(c => c == nameSheet))
                    {
                        p.Workbook.Worksheets.MoveToStart(nameSheet);
                    }
                    p.Save();
                }
                return duongDanFile;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Ghi object
        public string WriteObject<T>(string filePath, string nameSheet, T lstInputObject, List<DictonaryWriteExcel> lstMapping, int startRow)
        {
            // Writes one object into a single new row. A row is inserted at startRow, pushing the
            // template's row startRow down, and BindObjectToExcel fills it with insertRow false so
            // the row is not inserted twice.
            try
            {
                if (!File.Exists(filePath))
                    throw new Exception("Không tìm thấy đường dẫn " + filePath);
                if (Reading != null)
                    Reading(this, new WriteExcelEventArgs() { Message = "" });

                using (ExcelPackage p = new ExcelPackage(new FileInfo(filePath)))
                {

                    List<string> lstName = p.Workbook.Worksheets.Select(c => c.Name).ToList();

                    //bảng kê
                    if (p.Workbook.Worksheets.Count > 0 && StringUtil.IsNotNull(nameSheet) && lstName.Contains(nameSheet))
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets[nameSheet];
                        ws.InsertRow(startRow, 1);
                        this.BindObjectToExcel<T>(ref ws, lstInputObject, lstMapping, startRow, false);

                        p.Save();
                    }
                    else
                    {
                        //ghi log 
                        LogFile.LogToFile(LogFileType.Error, "Tệp " + nameSheet + " không tồn tại", "");
                        LogFile.LogToFile(LogFileType.Error, "tên tệp:" + filePath, "");
                        throw new Exception("Không tồn tại sheet:" + nameSheet);
                    }
                }
                return filePath;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        public void BindObjectToExcel<T>(ref ExcelWorksheet ws, T lstInputObject, List<DictonaryWriteExcel> lstMapping, int startRow, bool insertRow)
        {
            // Writes one object across one row, one mapping per cell, merging up to ToCellIndex
            // when it lies right of CellIndex, then adds borders and font styling. With insertRow
            // true, a row is first inserted at startRow here.
            if (insertRow)
            {
                ws.InsertRow(startRow, 1);
            }
            foreach (var dicWriteExcel in lstMapping)
            {
                //Vị trí Gốc trong file excel cần ghi ra
                string columnIndex = dicWriteExcel.CellIndex.ToString();
                string columnTo = dicWriteExcel.ToCellIndex.ToString();

                //Lấy tên thuộc tính trong class đưa vào dataTable
                var lstItem = new List<object>();

                List<T> lst = null;
                // The object is wrapped in a one-item list so GetColumnsFromSource can be reused;
                // it gives the single cell value.
                if (lstInputObject != null)
                {
                    lst = new List<T>() { lstInputObject };
                }
                //Lấy dữ liệu từ object
                if (dicWriteExcel.Value == null || StringUtil.IsNull(dicWriteExcel.ToString()))
                {
                    lstItem = this.GetColumnsFromSource<T>(lst, dicWriteExcel.NameProperty, dicWriteExcel.ToTCVN);
                }
                else //Lấy dữ liệu từ ngoài
                {
                    lstItem = lst.Select(
                            c => dicWriteExcel.Value
                           ).ToList();
                }

                if (lstItem.Count > 0)
                {
                    //Ghi ra
                    LoadValues(ws.Cells[columnIndex + startRow], lstItem);
                   
                    //Gọp/tách dòng cột
                    var index = columnIndex + startRow + ":" + columnIndex + startRow;
                    // Compares the CellExcel values: CellIndex B with ToCellIndex D on startRow 7
                    // merges B7:D7; otherwise the range stays the single cell, such as B7:B7.
                    if (dicWriteExcel.CellIndex < dicWriteExcel.ToCellIndex)
                    {
                        index = columnIndex + startRow + ":" + columnTo + startRow;
                        ws.Cells[index].Merge = true;
                    }


                    //Set một số tính chất cho cell
                    ws.Cells[index].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    ws.Cells[index].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    ws.Cells[index].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    ws.Cells[index].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    if (dicWriteExcel.AutoSizeColumn)
                        ws.Cells[index].AutoFitColumns();
                    if (dicWriteExcel.ToTCVN)
                    {
                        ws.Cells[index].Style.Font.Name = ".VnAvoPH";
                    }
                    ws.Cells[index].Style.WrapText = !dicWriteExcel.WrapText;
                    if (dicWriteExcel.Bold)
                    {
                        ws.Cells[index].Style.Font.Bold = true;
                    }
                    if (dicWriteExcel.Italic)
                    {
                        ws.Cells[index].Style.Font.Italic = true;
                    }
                }
            }
        }
        #endregion
    }

}
