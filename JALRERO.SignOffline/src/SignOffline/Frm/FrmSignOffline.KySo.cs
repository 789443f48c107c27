using Infragistics.Win.UltraWinGrid;
using System.Collections;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    /// <summary>
    /// Vẽ trạng thái các dòng của lưới hồ sơ (dòng hồ sơ và dòng tờ khai con) sau khi đọc file và sau khi ký.
    /// </summary>
    public partial class FrmSignOffline : UserControl
    {
        /// <summary>Biểu tượng trạng thái ký, kết xuất và gửi của một dòng.</summary>
        private void FormatRow(UltraGridRow row)
        {
            DisplayFormatSignGrid(row);
            DisplayFormatGrid(row);
            SetIconLoiDaGui(row);
        }

        /// <summary>Trạng thái của các tờ khai trong hồ sơ.</summary>
        private void FormatChildRows(UltraGridRow row)
        {
            foreach (UltraGridChildBand childBand in row.ChildBands)
            {
                foreach (UltraGridRow child in childBand.Rows)
                {
                    FormatRow(child);
                }
            }
        }

        /// <summary>Nút mở thư mục kết xuất của hồ sơ.</summary>
        private void FormatHoSoRow(UltraGridRow row)
        {
            DisplayFolderCell(row);
        }

        /// <summary>Đánh dấu dòng đã gửi (lỗi/đã gửi).</summary>
        private void MarkRow(UltraGridRow row)
        {
            SetIconLoiDaGui(row);
        }

        private void UpdateRow(UltraGridRow row)
        {
            row.Refresh();
        }

        /// <summary>Vẽ lại trạng thái của mọi dòng trong lưới.</summary>
        private void FormatGrid()
        {
            IEnumerable rows = grdHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            if (rows == null)
            {
                return;
            }
            foreach (UltraGridRow row in rows)
            {
                FormatRow(row);
                if (row.Band.Index == 0)
                {
                    FormatHoSoRow(row);
                }
            }
        }
    }
}
