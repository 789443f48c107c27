/*
 * Builds the program's 16x16 icons in code instead of loading image files. Each property passes a
 * cache name and a drawing routine to Get. Get draws the bitmap on first use, keeps it in a shared
 * dictionary, and returns that same instance on every later call. Several names reuse one drawing
 * routine but still get their own cached bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JALRERO.SignOffline.Properties
{
    /// <summary>
    /// Hình ảnh của chương trình ký offline (trạng thái ký/gửi, nút chọn file, ký, xem, thư mục), vẽ một lần khi dùng.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Guarded by its own lock. The bitmaps stay owned by this cache and are shared by every
        /// caller.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// The lookup, the drawing and the insert all happen inside the lock, so two threads asking
        /// for the same name draw it only once.
        /// </summary>
        private static Bitmap Get(string name, Action<Graphics> draw)
        {
            lock (images)
            {
                Bitmap bmp;
                if (!images.TryGetValue(name, out bmp))
                {
                    bmp = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        draw(g);
                    }
                    images[name] = bmp;
                }
                return bmp;
            }
        }

        /// <summary>
        /// Fills a 14-pixel disc inset by one pixel and centres the glyph over the full 16x16 area,
        /// using an 8-pixel bold sans-serif font.
        /// </summary>
        private static void Circle(Graphics g, Color color, string text)
        {
            using (var brush = new SolidBrush(color))
                g.FillEllipse(brush, 1, 1, 14, 14);
            using (var font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, Brushes.White, new RectangleF(0, 0, 16, 16), format);
        }

        /// <summary>
        /// Draws a 6x3 tab at the top left that overlaps a 14x9 body starting two rows lower.
        /// </summary>
        private static void Folder(Graphics g)
        {
            using (var brush = new SolidBrush(Color.Goldenrod))
            {
                g.FillRectangle(brush, 1, 3, 6, 3);
                g.FillRectangle(brush, 1, 5, 14, 9);
            }
        }

        /// <summary>
        /// Draws an 8-pixel lens at (2,2) and a handle from (9,9) to (14,14) with a 2-pixel pen.
        /// </summary>
        private static void Magnifier(Graphics g)
        {
            using (var pen = new Pen(Color.SteelBlue, 2f))
            {
                g.DrawEllipse(pen, 2, 2, 8, 8);
                g.DrawLine(pen, 9, 9, 14, 14);
            }
        }

        internal static Bitmap success { get { return Get("success", g => Circle(g, Color.ForestGreen, "✓")); } }
        internal static Bitmap error { get { return Get("error", g => Circle(g, Color.Firebrick, "✕")); } }
        internal static Bitmap warning { get { return Get("warning", g => Circle(g, Color.Orange, "!")); } }
        internal static Bitmap folder { get { return Get("folder", Folder); } }
        /// <summary>
        /// thu_muc and BrowseImage draw the same folder as folder, but each is a separate cached
        /// bitmap.
        /// </summary>
        internal static Bitmap thu_muc { get { return Get("thu_muc", Folder); } }
        internal static Bitmap BrowseImage { get { return Get("BrowseImage", Folder); } }
        internal static Bitmap xem { get { return Get("xem", Magnifier); } }
        internal static Bitmap xem_ket_qua { get { return Get("xem_ket_qua", Magnifier); } }
        internal static Bitmap SignImage
        {
            get
            {
                // Draws one Bezier stroke across the square as a signature mark.
                return Get("SignImage", g =>
                {
                    using (var pen = new Pen(Color.RoyalBlue, 2f))
                        g.DrawBezier(pen, 1, 12, 5, 2, 8, 16, 15, 5);
                });
            }
        }
    }
}
