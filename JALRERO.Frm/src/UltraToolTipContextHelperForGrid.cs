/*
 * Builds tooltip content for the UltraGrid element under the pointer by filling an
 * UltraToolTipInfo for a cell, a column header or a group-by row. The base class receives the grid
 * and the tooltip manager and calls PrepareToolTip, which tries each element kind in turn and
 * stops at the first one that accepts. For a cell, the icon comes from the cell's appearance
 * image. No image gives Info, an image whose pixels match the embedded exclamation resource gives
 * Error, and any other image gives Warning. Pixel matching locks both bitmaps as 32bpp ARGB and
 * compares their raw buffers with the C runtime memcmp.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

namespace JALRERO.Frm
{
	/// <summary>
	/// A tooltip helper class for providing tooltips for an UltraGrid.
	/// </summary>
	public class UltraToolTipContextHelperForGrid : UltraToolTipContextHelperBase
	{
		/// <summary>
		/// Creates an instance of this helper class.
		/// </summary>
		/// <param name="grid">The <see cref="UltraGrid"/> with which this helper class will work with.</param>
		/// <param name="toolTipManager">The <see cref="UltraToolTipManager"/> instance that will show the tooltips.</param>
		public UltraToolTipContextHelperForGrid(UltraGrid grid, UltraToolTipManager toolTipManager) : base(grid, toolTipManager) { }

		/// <summary>
		/// Determines whether the tooltip gets shown or not.
		/// </summary>
		/// <returns>true if tooltip should be shown; otherwise, false.</returns>
		protected override bool PrepareToolTip(UIElement element, UltraToolTipInfo toolTipInfo)
		{
			// Cells are checked first, then headers, then group-by rows; a false result means no
			// tooltip is shown for the element.
			if (PrepareToolTipCell(element, toolTipInfo))
			{
				return true;
			}
			else if (PrepareToolTipHeader(element, toolTipInfo))
			{
                return true;
			}
            else if (PrepareToolTipGroupByRow(element, toolTipInfo))
            {
                return true;
            }
            else return false;
        }

        private bool PrepareToolTipCell(UIElement element, UltraToolTipInfo toolTipInfo)
        {
            CellUIElement? cell = element as CellUIElement;

            if (null == cell) return false;

            UltraGridCell? celltmp = cell.GetContext(typeof(UltraGridCell)) as UltraGridCell;

            if (celltmp.Appearance.Image == null)
            {
                toolTipInfo.ToolTipText = celltmp.Text;
                // The title is the caption with CRLF removed plus the one-based visible row
                // position, so caption "A\r\nB" on visible index 0 gives "AB: Dòng 1".
                toolTipInfo.ToolTipTitle = string.Format("{0}: Dòng {1}", celltmp.Column.Header.Caption.Replace("\r\n", ""), celltmp.Row.VisibleIndex + 1);
                toolTipInfo.ToolTipImage = ToolTipImage.Info;
            }
            else if (IsExclamationImage((Bitmap)celltmp.Appearance.Image))
            {
                // In the error and warning branches the cell's Tag, cast to string, supplies the
                // message, and a fixed text is used when Tag is null.
                toolTipInfo.ToolTipText = celltmp.Tag != null ? (string)celltmp.Tag : "Dữ liệu bị lỗi";
                toolTipInfo.ToolTipTitle = string.Format("{0}: Dòng {1}", celltmp.Column.Header.Caption.Replace("\r\n", ""), celltmp.Row.VisibleIndex + 1);
                toolTipInfo.ToolTipImage = ToolTipImage.Error;
            }
            else
            {
                toolTipInfo.ToolTipText = celltmp.Tag != null ? (string)celltmp.Tag : "Dữ liệu cần kiểm tra";
                toolTipInfo.ToolTipTitle = string.Format("{0}: Dòng {1}", celltmp.Column.Header.Caption.Replace("\r\n", ""), celltmp.Row.VisibleIndex + 1);
                toolTipInfo.ToolTipImage = ToolTipImage.Warning;
            }
            return true;
        }
        private static bool IsExclamationImage(Bitmap? image)
        {
            // The resource bitmap is disposed after each comparison; the cell's own image is not
            // disposed here.
            using (Bitmap exclamation = Properties.Resources.exlamation)
            {
                return CompareMemCmp(image, exclamation);
            }
        }
        public static bool CompareMemCmp(Bitmap? b1, Bitmap? b2)
        {
            // If exactly one bitmap is null the result is false, while two nulls reach the final
            // return and count as equal.
            if (b1 == null ^ b2 == null) return false;
            if (b1 != null && b2 != null)
            {
                // Equal sizes and the forced 32bpp ARGB format give both locked buffers the same
                // stride, so one byte count serves both.
                if (b1.Size != b2.Size) return false;

                // Locking as Format32bppArgb converts the pixels to one layout, so images stored
                // in different pixel formats compare by their converted pixels.
                var bd1 = b1.LockBits(new Rectangle(new Point(0, 0), b1.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                var bd2 = b2.LockBits(new Rectangle(new Point(0, 0), b2.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                try
                {
                    IntPtr bd1scan0 = bd1.Scan0;
                    IntPtr bd2scan0 = bd2.Scan0;

                    // The byte count is stride times height, so a 16x16 image has a stride of 64
                    // and compares 1024 bytes.
                    int stride = bd1.Stride * b1.Height;

                    return memcmp(bd1scan0, bd2scan0, stride) == 0;
                }
                finally
                {
                    // The finally block releases both locks even if the comparison throws.
                    b1.UnlockBits(bd1);
                    b2.UnlockBits(bd2);
                }
            }
            return true;
        }
        [DllImport("msvcrt.dll")]
        private static extern int memcmp(IntPtr b1, IntPtr b2, long count);
        private bool PrepareToolTipDataError(UIElement element, UltraToolTipInfo toolTipInfo)
		{
			// The error text comes from the bound DataRow for the cell's column key, so the row's
			// ListObject must be a DataRowView.
			if (!(element is DataErrorIconUIElement err)) return false;

			UltraGridCell? cell = err.GetContext(typeof(UltraGridCell)) as UltraGridCell;

			string temp = ((System.Data.DataRowView)cell.Row.ListObject).Row.GetColumnError(cell.Column.Key);

			toolTipInfo.ToolTipText = temp;
			toolTipInfo.ToolTipTitle = string.Format("{0}: Dòng {1}", cell.Column.Header.Caption.Replace("\r\n", ""), cell.Row.VisibleIndex + 1);

			toolTipInfo.ToolTipImage = ToolTipImage.Error;

			return true;
		}

		private bool PrepareToolTipHeader(UIElement element, UltraToolTipInfo toolTipInfo)
		{
			if (!(element is HeaderUIElement he)) return false;

			// Only column headers qualify, and any other header kind makes this check fail.
			if (he.GetContext(typeof(ColumnHeader)) is not ColumnHeader header) return false;

			// The caption with CRLF removed forms the title, and the same caption after a fixed
			// label forms the text.
			toolTipInfo.ToolTipText = "Danh mục: " + (string)header.Caption.Replace("\r\n", "");

			toolTipInfo.ToolTipTitle = string.Format("{0}", header.Caption.Replace("\r\n", ""));

			toolTipInfo.ToolTipImage = ToolTipImage.Info;

			return true;
		}
		private bool PrepareToolTipGroupByRow(UIElement element, UltraToolTipInfo toolTipInfo)
		{
			if (!(element is GroupByRowUIElement elm)) return false;

			UltraGridGroupByRow? row = elm.GetContext(typeof(UltraGridGroupByRow)) as UltraGridGroupByRow;

            // The text reflects whether the group is expanded at the moment the tooltip is
            // prepared, and the title shows the group's value through ToString.
            toolTipInfo.ToolTipText = row.Expanded ? "Nhóm đang mở" : "Nhóm đang đóng";

            toolTipInfo.ToolTipTitle = string.Format("Nhóm: {0}", row.Value.ToString());

			toolTipInfo.ToolTipImage = ToolTipImage.Info;
            return true;
        }


	}
}
