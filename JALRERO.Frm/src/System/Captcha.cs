/*
 * Produces captcha text and renders it into a bitmap. Code values come from a shared cryptographic
 * generator, while font sizes and noise lines use the instance Random. CreateImage accepts any
 * string, so callers generate a code with GetCapchaNumber or GetCaptchaCode and pass it in with a
 * font family name.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace System
{
    public class Captcha
    {
        private Random random;
        private static readonly RandomNumberGenerator codeGenerator = new RNGCryptoServiceProvider();

        /// <summary>
        /// Returns a value in [minValue, maxValue) by rejection sampling. limit is the largest
        /// multiple of range that fits in uint, so draws at or above it are retried and the modulo
        /// stays uniform. maxValue must exceed minValue, because a zero range would divide by zero.
        /// </summary>
        private static int NextCodeValue(int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                codeGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + (value % range));
        }

        public Captcha()
        {
            random = new Random();
        }
        /// <summary>
        /// Gives two endpoints for one noise segment: the first point falls in 10..149 and the
        /// second in 10..99.
        /// </summary>
        private Point[] VitriDuongnhieu()
        {
            return new Point[]{
                    new Point(random.Next(10,150), random.Next(10,150)),
                    new Point(random.Next(10,100), random.Next(10,100))
                    };
        }

        private void VeDuongnhieu(Graphics g)
        {
            using (SolidBrush colorBrush = new SolidBrush(Color.Green))
            using (Pen linePen = new Pen(colorBrush, 2))
            {
                // Draws twenty green two-point lines. They are drawn after the text so they cross
                // it.
                for (int i = 0; i < 20; i++)
                {
                    g.DrawLines(linePen, VitriDuongnhieu());
                }
            }
        }
        /// <summary>
        /// Tạo ra số ngẫu nhiên có 4 chữ số
        /// </summary>
        /// <returns></returns>
        public string GetCapchaNumber()
        {
            // The range is 8888, so results run from 1111 to 9998 and always have four digits.
            return NextCodeValue(1111, 9999).ToString();
        }
        public string GetCaptchaCode()
        {
            StringBuilder strb = new StringBuilder();
            string chars = "AB13CDE12457PQRSTUVWXYab0cdFGHIJK15689efLM8Nfghi9jk010Opqmnrs135tuvwxyz";
            // Runs for i = 0..5, giving six characters, each picked by a uniform index into chars.
            for (int i = 0; i <= 5; i++)
            {
                strb.Append(chars[NextCodeValue(0, chars.Length)]);
            }

            return strb.ToString();
        }
        public Bitmap CreateImage(string code, string fontName)
        {

            Bitmap image = new Bitmap(200, 50, PixelFormat.Format32bppArgb);
            try
            {
                using (Graphics g = Graphics.FromImage(image))
                using (Pen colorPen = new Pen(Color.Yellow))
                using (SolidBrush brush = new SolidBrush(Color.Gray))
                using (SolidBrush fontBrush = new SolidBrush(Color.White))
                {
                    Rectangle rect = new Rectangle(0, 0, 200, 50);
                    int x = 0;

                    g.DrawRectangle(colorPen, rect);

                    g.FillRectangle(brush, rect);

                    // Characters sit 20 pixels apart starting at x = 10. Next(14, 18) gives each
                    // one a font size of 24 to 27.
                    for (int j = 0; j < code.Length; j++)
                    {
                        using (Font charFont = new Font(fontName, 10 + random.Next(14, 18)))
                        {
                            g.DrawString(code[j].ToString(), charFont, fontBrush, new PointF(10 + x, 10));
                        }
                        x += 20;
                    }

                    VeDuongnhieu(g);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception, then rethrows it with its original stack trace.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                throw;
            }
            return image;

        }

    }
}
