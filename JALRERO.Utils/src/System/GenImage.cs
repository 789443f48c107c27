/*
 * Provides Excel number-style checks, iTextSharp PDF output, and signature, name and barcode
 * images drawn with System.Drawing and saved under the startup folder's Temp directory.
 * CreateImgChuKy drives the signature path: GeneralName renders the upper-cased unit name as a
 * PNG, then MergeImg sets the Templates\chuky.png image beside it on a white canvas and saves the
 * result. ConvertImagetoPdf and MergeImg log exceptions and return, while the other methods let
 * them reach the caller.
 */
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace System
{
    public static class GenImage
    {

        /// <summary>
        /// Kiểm tra mã số nguyên
        /// </summary>
        /// <param name="check">Giá trị cần kiểm tra</param>
        /// <returns>Kiểu định dạng số</returns>
        public static StyleExcel CheckDouble(this double? check)
        {
            // A null value has no style and yields KhongCo; otherwise the double overload decides.
            if (check.HasValue)
            {
                return check.Value.CheckDouble();
            }
            return StyleExcel.KhongCo;
        }
        public static StyleExcel CheckDouble(this double check)
        {
            // Any nonzero fractional part means DangHeSo: 2.5 % 1 is 0.5, while -3.0 % 1 is -0,
            // whose absolute value is 0, giving DangSoNguyen. NaN and infinity yield NaN, which
            // fails the comparison and also gives DangSoNguyen.
            return Math.Abs(check % 1) > 0 ? StyleExcel.DangHeSo : StyleExcel.DangSoNguyen;
        }
        public static void PdfParse(string html, string pathFile)
        {
            // The lazy match lets a tag span line breaks yet end at its first closing bracket, so
            // "<b>Hi</b>" becomes "Hi" and only the text between tags reaches the parser.
            html = Regex.Replace(html, @"<(.|\n)*?>", string.Empty, RegexOptions.IgnoreCase);

            // In multiline mode the first alternative drops whitespace-only lines with their
            // newline and the second drops every carriage return, so "a\r\n\r\nb" ends up as
            // "a\nb".
            html = Regex.Replace(html, @"^\s*$\n|\r", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            Document doc = new Document();

            PdfWriter.GetInstance(doc, new FileStream(pathFile, FileMode.Create));

            doc.Open();
            HtmlWorker hw = new HtmlWorker(doc);
            hw.Parse(new StringReader(html));
            doc.Close();
        }
        public static void ConvertImagetoPdf(string filepathImage, string filePdf)
        {
            Document document = new Document();
            try
            {
                PdfWriter.GetInstance(document, new FileStream(filePdf, FileMode.Create));

                document.Open();
                // The extension is whatever follows the last dot, compared upper-cased, so
                // "scan.tiff" takes the conversion branch while "scan.tif" is loaded directly.
                var test = filepathImage.Split('.');
                if (test.Any())
                {
                    iTextSharp.text.Image img = default(iTextSharp.text.Image);
                    if (test[test.Count() - 1].ToUpper().Equals("TIFF"))
                    {
                        Stream strm = new FileStream(filepathImage, FileMode.Open);
                        using (var png = new MemoryStream())
                        {
                            // The TIFF is decoded by System.Drawing and re-encoded as PNG in
                            // memory, and iTextSharp receives those PNG bytes rather than the
                            // original file.
                            System.Drawing.Image.FromStream(strm).Save(png, System.Drawing.Imaging.ImageFormat.Png);
                            img = iTextSharp.text.Image.GetInstance(png.ToArray());
                        }
                        // Scaling keeps the aspect ratio inside a 600 by 850 box: a 1200 by 1000
                        // image becomes 600 by 500.
                        img.ScaleToFit(600f, 850f);
                        img.SpacingBefore = 50f;
                        img.SpacingAfter = 10f;
                        img.Alignment = Element.ALIGN_CENTER;
                        strm.Close();
                    }
                    else
                    {
                        img = iTextSharp.text.Image.GetInstance(filepathImage);
                        img.ScaleToFit(600f, 850f);
                        img.SpacingBefore = 50f;
                        img.SpacingAfter = 10f;
                        img.Alignment = Element.ALIGN_CENTER;
                    }
                    document.Add(img);
                }
                return;
            }

            catch (Exception ex)
            {
                // The failure is only logged, so the method returns normally, and the finally
                // block still closes the document on both paths.
                LogFile.LogExceptionToFile(ex);
                return;
            }
            finally
            {
                document.Close();
            }
        }


        /// <summary>
        /// Tạo ảnh chữ ký theo tên đơn vị
        /// </summary>
        /// <param name="tenDonVi">Tên đơn vị hiển thị trên chữ ký</param>
        /// <param name="serial">Số serial dùng để đặt tên ảnh</param>
        /// <returns>Đường dẫn ảnh chữ ký</returns>
        public static string CreateImgChuKy(string tenDonVi, string serial)
        {
            string imgName = default(string), path = default(string), pathSave = default(string);
            Guid id = Guid.NewGuid();
            // Two separate GUIDs name the name image and the merged output; the serial is
            // upper-cased with hyphens removed, so "ab-12" contributes "AB12".
            imgName = GeneralName($"{id}{serial.ToUpper().Replace("-", string.Empty)}", tenDonVi, 0);
            path = Application.StartupPath + @"\Temp\";
            id = Guid.NewGuid();
            pathSave = path + $"{id}{serial.ToUpper().Replace("-", string.Empty)}.PNG";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The template is the first image and the rendered name the second; pathSave is
            // returned whether or not MergeImg managed to write it.
            MergeImg(Application.StartupPath + @"\Templates\chuky.png", imgName, pathSave);
            LogFile.LogToFile(LogFileType.Info, $"kypath {pathSave}");
            return pathSave;
        }


        /// <summary>
        /// Ghép hai ảnh chữ ký thành một ảnh
        /// </summary>
        public static void MergeImg(string path, string path2, string pathSave)
        {
            System.Drawing.Image image;

            System.Drawing.Image image2;

            try
            {
                image = System.Drawing.Image.FromFile(path);
            }
            catch (Exception e)
            {
                e.LogExceptionToFile();

                return;
            }
            try
            {
                image2 = System.Drawing.Image.FromFile(path2);
            }
            catch (Exception e)
            {
                e.LogExceptionToFile();

                return;
            }

            int num = Math.Max(image.Height, image2.Height);
            int width = image.Width + image2.Width;
            using (Bitmap bitmap = new Bitmap(width, num))
            {
                using (Graphics grap = Graphics.FromImage(bitmap))
                {
                    grap.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    SolidBrush brush2 = new SolidBrush(Color.White);
                    // The white fill shows above and below the shorter image instead of
                    // transparent pixels.
                    grap.FillRectangle(brush2, 0, 0, width, num);
                    // The taller image goes at the left edge; when heights are equal the second
                    // image counts as the taller one and takes the left slot, pushing the template
                    // to the right.
                    if (num > image2.Height)
                    {
                        grap.DrawImage(image, 0, 0);
                    }
                    else
                    {
                        grap.DrawImage(image2, 0, 0);
                    }
                    if (num > image2.Height)
                    {
                        // The shorter image sits right of the taller one, centered by integer
                        // division: heights 100 and 25 put it at y = 37.
                        grap.DrawImage(image2, image.Width, (num - image2.Height) / 2);
                    }
                    else
                    {
                        grap.DrawImage(image, image2.Width, (num - image.Height) / 2);
                    }
                    grap.Save();
                    LogFile.LogToFile(LogFileType.Info, "mergeing chu ky draw ok");
                }
                try
                {
                    bitmap.Save(pathSave, ImageFormat.Png);
                    LogFile.LogToFile(LogFileType.Info, "mergeing chu ky ok: " + pathSave + ".PNG");
                    return;
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);

                    LogFile.LogToFile(LogFileType.Info, "mergeing chu ky error: " + pathSave + ".PNG");
                    return;
                }
            }
        }

        /// <summary>
        /// Sinh barcode theo mã
        /// </summary>
        /// <param name="Code">Mã cần sinh barcode</param>
        /// <returns>Đường dẫn ảnh barcode</returns>
        public static string GeneralBarcode(string Code)
        {

            System.Drawing.Font fontName = default(System.Drawing.Font);

            // Width grows with the code length, 24 pixels per character plus 15, so "ABC123"
            // yields a 159 by 100 image.
            int pdfImageWidth = 0, pdfImageHeight = 100;
            PrivateFontCollection fontList = new PrivateFontCollection();
            fontList.AddFontFile(Application.StartupPath + @"\Templates\font-barcode-bv.ttf");
            fontName = new System.Drawing.Font(fontList.Families[0], 18.0f, FontStyle.Regular);

            pdfImageWidth = 24 * Code.Length + 15;

            Bitmap dl = new Bitmap(pdfImageWidth, pdfImageHeight);
            Graphics dlgraphic = Graphics.FromImage(dl);
            PointF pointF = new PointF(2, 2);
            SolidBrush brush1 = new SolidBrush(Color.Black);
            SolidBrush brush2 = new SolidBrush(Color.White);
            dlgraphic.FillRectangle(brush2, 0, 0, pdfImageWidth, pdfImageHeight);
            dlgraphic.DrawString(Code, fontName, brush1, pointF);
            // The "/" in the format is the culture's date separator, so where that separator is
            // "/" the day, month and year form nested folders under Temp.
            string folder = Application.StartupPath + @"\Temp\" + DateTime.Now.ToString("dd/MM/yyyy");
            // The leading slash joins the GUID-named file onto the folder, and the GUID keeps each
            // barcode file distinct.
            string fileName = string.Format("/{0}.jpg", Guid.NewGuid());
            string filePath = folder + fileName;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            filePath = Path.GetFullPath(filePath); // mapped once the folder exists (MONO_IOMAP): libgdiplus saves by the path as given
            dl.Save(filePath, ImageFormat.Jpeg);
            return filePath;

        }


        /// <summary>
        /// Sinh ảnh ghi tên
        /// </summary>
        /// <param name="filenameFix">Phần tên file ảnh</param>
        /// <param name="code">Nội dung tên cần ghi</param>
        /// <param name="h">Chiều cao ảnh, 0 thì dùng mặc định</param>
        /// <returns>Đường dẫn ảnh tên</returns>
        public static string GeneralName(string filenameFix, string code, int h = 0)
        {
            string folder = Application.StartupPath + @"\Temp\" + DateTime.Now.ToString("dd/MM/yyyy");
            string fileName = string.Format("/{0}-{1}.PNG", DateTime.Now.ToString("ddMMyyyy"), filenameFix);
            string filePath = folder + fileName;
            System.Drawing.Font fontName = default(System.Drawing.Font);
            int width, height;

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // The name holds only the date and filenameFix, so a second call with the same
            // filenameFix on the same day replaces the earlier image, and the old file is deleted
            // first.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            PrivateFontCollection fontList = new PrivateFontCollection();
            fontList.AddFontFile(Application.StartupPath + @"/Templates/SVN-Jellyka-Mom-Wants-Me-To-Learn-Poetry.ttf");
            fontName = new System.Drawing.Font(fontList.Families[0], 22.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            // The text gets a leading "|" and is trimmed and upper-cased, so " Cty a " is drawn as
            // "|CTY A"; a null code throws here.
            code = $"|{code.ToUpper().Trim()}";

            // A throwaway 1 by 1 bitmap supplies a Graphics for measuring, and the measured width,
            // cut to an int, sets the image width.
            System.Drawing.Image measureImage = new Bitmap(1, 1);
            Graphics measureGraphics = Graphics.FromImage(measureImage);
            SizeF sizeImage = measureGraphics.MeasureString(code, fontName);
            measureImage.Dispose();
            measureGraphics.Dispose();

            // A height of 0 falls back to 25 pixels, room for the 22-pixel font drawn one pixel
            // down.
            if (h == 0)
            {
                h = 25;
            }
            height = h;
            width = (int)sizeImage.Width;

            Bitmap dl = new Bitmap(width, height);
            Graphics dlgraphic = Graphics.FromImage(dl);
            SolidBrush brush1 = new SolidBrush(Color.Black);
            SolidBrush brush2 = new SolidBrush(Color.White);
            dlgraphic.FillRectangle(brush2, 0, 0, width, height);
            dlgraphic.SmoothingMode = SmoothingMode.AntiAlias;
            dlgraphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
            dlgraphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
            dlgraphic.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            dlgraphic.DrawString(code, fontName, brush1, 0f, 1f);
            filePath = Path.GetFullPath(filePath); // mapped once the folder exists (MONO_IOMAP): libgdiplus saves by the path as given
            dl.Save(filePath, ImageFormat.Png);
            return filePath;
        }
    }
}
