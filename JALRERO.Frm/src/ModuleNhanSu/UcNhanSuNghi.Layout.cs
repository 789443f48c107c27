/*
 * Builds the control in code: a search bar on top, the grid in the middle and a paging bar at the
 * bottom, and wires their events. LoadGrid runs the search, binds its rows through _bind and
 * reapplies captions and button columns. The paging buttons and the page box change iMinPage and
 * then call LoadGrid. The export handler copies an Excel template to a chosen path and fills it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    // The parts of the list of employees who left that its pieces call and none holds: the layout, the search box,
    // the page loader and the messages of the restore and delete buttons.
    public partial class UcNhanSuNghi
    {
        private UltraTextEditor txtSearch;
        private UltraButton btnXuatExcel;

        /// <summary>
        /// Docked controls are laid out in reverse order of adding, so the top and bottom panels,
        /// added last, take their edges first and the grid's panel fills what remains. Typing a
        /// page and pressing Enter clamps it to the range 1 to _iTotalPage, e.g. 9 with 5 pages
        /// loads page 5; non-numeric text is ignored.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            imageList1 = new ImageList(components);
            imageList1.Images.Add(SystemIcons.Information.ToBitmap());
            imageList1.Images.Add(SystemIcons.Error.ToBitmap());
            ultraPanel1 = new UltraPanel { Dock = DockStyle.Top, Height = 34 };
            label1 = new Label { Text = "Tìm kiếm", AutoSize = true };
            txtSearch = new UltraTextEditor { Width = 250 };
            btnSearch = new UltraButton { Text = "Tìm kiếm" };
            btnCreate = new UltraButton { Text = "Làm mới" };
            btnXuatExcel = new UltraButton { Text = "Xuất Excel" };
            var top = new FlowLayoutPanel { Dock = DockStyle.Fill };
            top.Controls.AddRange(new Control[] { label1, txtSearch, btnSearch, btnCreate, btnXuatExcel });
            ultraPanel1.ClientArea.Controls.Add(top);
            panel1 = new Panel { Dock = DockStyle.Fill };
            uGrid = new UltraGrid { Dock = DockStyle.Fill };
            panel1.Controls.Add(uGrid);
            ultraPanel2 = new UltraPanel { Dock = DockStyle.Bottom, Height = 34 };
            flowLayoutPanel1 = new FlowLayoutPanel { Dock = DockStyle.Fill };
            ultraLabel1 = new UltraLabel { Text = "Trang" };
            ebPage = new UltraTextEditor { Width = 50 };
            ultraLabel2 = new UltraLabel { Text = "/" };
            iLbTotalPage = new UltraLabel();
            btnFirst = new UltraButton { Text = "<<" };
            btnPrevious = new UltraButton { Text = "<" };
            btnNext = new UltraButton { Text = ">" };
            btnLast = new UltraButton { Text = ">>" };
            flowLayoutPanel1.Controls.AddRange(new Control[] { btnFirst, btnPrevious, ultraLabel1, ebPage, ultraLabel2, iLbTotalPage, btnNext, btnLast });
            ultraPanel2.ClientArea.Controls.Add(flowLayoutPanel1);
            Controls.Add(panel1);
            Controls.Add(ultraPanel2);
            Controls.Add(ultraPanel1);
            Name = "UcNhanSuNghi";
            Size = new Size(1000, 600);

            btnSearch.Click += OnClickbtnCreate;
            btnCreate.Click += OnClickbtnCreate;
            btnXuatExcel.Click += btnXuatExcel_Click;
            txtSearch.KeyDown += uGrid_KeyDown;
            btnFirst.Click += (s, e) => { iMinPage = 1; LoadGrid(); };
            btnPrevious.Click += BtnClickPrevious;
            btnNext.Click += btnNextsPage_Click;
            btnLast.Click += btnLastPage_Click;
            ebPage.KeyDown += (s, e) =>
            {
                int page;
                if (e.KeyCode == Keys.Return && int.TryParse(ebPage.Text, out page))
                {
                    iMinPage = Math.Max(1, Math.Min(page, _iTotalPage));
                    LoadGrid();
                }
            };
            uGrid.ClickCellButton += uGrid_ClickCellButton;
        }

        /// <summary>Shows the current page of employees who left, the restore and delete buttons first.</summary>
        private void LoadGrid()
        {
            // The search must run first: it fills _lstSource and _iTotalPage, which the binding
            // and the page labels below read.
            TimKiemLaoDong();
            _bind.DataSource = _lstSource;
            uGrid.DataSource = _bind;
            UltraGridBand band = uGrid.DisplayLayout.Bands[0];
            foreach (UltraGridColumn column in band.Columns)
            {
                // Unlike the InitializeLayout handler, this loop does not force Restore and Delete
                // visible; they show only when _DicOrderProp has their keys.
                column.Hidden = !_DicOrderProp.ContainsKey(column.Key);
                if (!column.Hidden)
                    column.Header.Caption = _DicOrderProp[column.Key];
            }
            foreach (string key in new[] { "Restore", "Delete" })
            {
                band.Columns[key].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                band.Columns[key].ButtonDisplayStyle = ButtonDisplayStyle.Always;
            }
            band.Columns["Restore"].Header.VisiblePosition = 0;
            band.Columns["Delete"].Header.VisiblePosition = 1;
            ebPage.Text = iMinPage.ToString();
            iLbTotalPage.Text = _iTotalPage.ToString();
            uGrid.Refresh();
        }

        /// <summary>Saves a copy of the template of employees who left (TemplateExcel/DanhSachNghiViec.xlsx) and fills it (CreateExcelTeamplate).</summary>
        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string path = FilePathProcess.SaveDialogCopyFile("DanhSachNghiViec", ".xlsx", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", "DanhSachNghiViec.xlsx"));
                // An empty or null path means the dialog produced no file, so nothing is exported.
                if (string.IsNullOrEmpty(path))
                    return;
                CreateExcelTeamplate(path);
                ZMessageNotify.OkInformation("Xuất Excel thành công", S.TB.TieuDe);
            }
            catch (Exception ex)
            {
                // Any failure, in copying or in filling, is logged and reported in a message box
                // instead of being thrown.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                ZMessageNotify.OkError("Xuất Excel không thành công", S.TB.TieuDe);
            }
        }

        /// <summary>Messages of the list.</summary>
        private static class S
        {
            internal static class TT
            {
                internal static class LaoDong
                {
                    internal const string MuonTraiNghe = "Bạn có muốn khôi phục lao động này về danh sách đang làm việc không?";
                    internal const string UR_Delete = "Bạn có chắc chắn muốn xóa hẳn lao động này không?";
                    internal const string Er_Delete = "Cập nhật lao động không thành công.";
                }
            }

            internal static class TB
            {
                internal const string TieuDe = "Thông báo";
            }
        }
    }
}
