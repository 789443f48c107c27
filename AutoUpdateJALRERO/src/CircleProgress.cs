/*
 * Draws a circular progress indicator over a background bitmap: two thin concentric rings, a thick
 * arc swept clockwise from the top in proportion to Percent, version and message text in the
 * center, two caption lines below, and optionally a horizontal bar for TotalDownloadedPercent.
 * Each public property setter stores its value and calls Invalidate, so the next paint shows it.
 * The constructor builds the brushes, pen and centered StringFormat that OnPaint reuses. The fonts
 * are created on first paint. Exceptions thrown while painting are logged, not rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AutoUpdateJALRERO
{
    public partial class CircleProgress : UserControl
    {
        /// <summary>
        /// Read on a 0–100 scale; OnPaint turns it into the arc's sweep angle.
        /// </summary>
        private double _percent;
        private double _totalDownloadedPercent;
        private bool _isVisibleLineProgress;
        private string _message;
        private string _currentVersion;

        private Bitmap bitmap;
        private Font percentFont;
        private Font messageFont;
        private Brush textBrush;
        private Brush progressBrush;
        private Pen progressPen;
        private StringFormat stringFormat;

        public double Percent
        {
            get { return _percent; }
            set
            {
                _percent = value;
                Invalidate();
            }
        }

        public double TotalDownloadedPercent
        {
            get { return _totalDownloadedPercent; }
            set
            {
                _totalDownloadedPercent = value;
                Invalidate();
            }
        }

        public bool VisibleLineProgress
        {
            get { return _isVisibleLineProgress; }
            set
            {
                _isVisibleLineProgress = value;
                Invalidate();
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value; Invalidate();
            }
        }

        public string CurrentVersion
        {
            get { return _currentVersion; }
            set
            {
                _currentVersion = value;
                Invalidate();
            }
        }

        public CircleProgress()
        {
            InitializeControl(this);
            // User painting with double buffering, and all painting done in WM_PAINT, means each
            // Invalidate from a property setter redraws off-screen in one pass.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            Message = "Đang tải cập nhật mới...";
            bitmap = Properties.Resources.GetBitmapResource();
            Paint += new PaintEventHandler(OnPaint);
            textBrush = new SolidBrush(Color.White);
            progressBrush = new SolidBrush(Color.Yellow);
            progressPen = new Pen(Color.White, 2);
            // Assigned to the field rather than the property, so no extra Invalidate is queued
            // here.
            _currentVersion = "";
            stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
        }

        private void OnPaint(object c, PaintEventArgs e)
        {
            try
            {
                // The fonts are built only once, from the control's Font at the first paint, so
                // later changes to Font are not picked up.
                if (percentFont == null)
                {
                    percentFont = new Font(Font.Name, 18, FontStyle.Bold);
                    messageFont = new Font(Font.Name, Font.Size, FontStyle.Bold);
                }

                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // Set the image.
                g.DrawImage(bitmap, 0, 0);

                Rectangle progressBased = new Rectangle(30, 20, 140, 140);
                Rectangle innerBased = new Rectangle(35, 25, 130, 130);
                // One pen is shared for every outline, so its width must be set before each use: 2
                // for the rings, 8 for the arc and 1 for the bar border.
                progressPen.Width = 2;
                g.DrawEllipse(progressPen, progressBased);
                g.DrawEllipse(progressPen, innerBased);

                // Cirle progress
                int penWidth = 8;

                progressPen.Width = 8;

                // The bounds grow by half the pen width on each side, giving (26,16,148,148), so
                // the stroke runs from radius 70 to 78, just outside the outer ring. 270 degrees
                // is the top, and positive sweeps go clockwise. For example, 25 percent gives a
                // 90-degree sweep that ends at the right side.
                g.DrawArc(progressPen, (30 - (penWidth / 2)), (20 - (penWidth / 2)), 140 + penWidth, 140 + penWidth, 270.0f, (float)(360.0d * _percent / 100.0d));

                // Version and message
                g.DrawString(CurrentVersion, percentFont, progressBrush, new RectangleF(51, 68, 99, 30), stringFormat);
                g.DrawString(Message, messageFont, textBrush, new RectangleF(51, 98, 99, 30), stringFormat);
                g.DrawString("Caption line 1", messageFont, textBrush, new RectangleF(10, 200, 200, 25), stringFormat);
                g.DrawString("Caption line 2", messageFont, textBrush, new RectangleF(10, 230, 200, 25), stringFormat);

                if (_isVisibleLineProgress)
                {
                    Rectangle downloadedProgressBased = new Rectangle(32, 175, 140, 10);
                    // The fill is inset 2 pixels inside the border on each side. For example, 50
                    // percent gives 140*50/100-4 = 66 pixels wide, starting at x=34.
                    Rectangle downloadedProgress = new Rectangle(34, 177, (int)(downloadedProgressBased.Width * TotalDownloadedPercent / 100.0d) - 4, downloadedProgressBased.Height - 4);
                    g.FillRectangle(textBrush, downloadedProgress);
                    progressPen.Width = 1;
                    g.DrawRectangle(progressPen, downloadedProgressBased);
                }
            }
            catch (Exception ex)
            {
                // Logging here keeps a drawing failure from escaping the paint handler.
                LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
            }
        }
    }
}
