/*
 * SearchData, on the UI thread, starts LoadData on a worker through a SearchDataContext. It then
 * blocks in the waiting form's ShowDialog and Join. LoadData writes the page straight into the
 * owner's list, page count and load flag, then closes the waiting form. That close is what lets
 * SearchData go on to refresh the labels and the grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Utils;
using JALRERO.Frm.Utils;
using JALRERO.Utils.View;

namespace JALRERO.Frm.ModuleKetXuat
{
    /// <summary>
    /// The layout and wiring of the transaction history that no piece holds: the designer code for the fields FLichSuGiaoDich
    /// declares (search box, two tabs over one grid, paging buttons), the page loader SearchData starts, the grid's layout and
    /// the detail button that opens a transaction's result.
    /// </summary>
    public partial class FLichSuGiaoDich
    {
        /// <summary>
        /// One page size serves the gateway request, the page count and the row numbering.
        /// </summary>
        private const int SoBanGhiMotTrang = 10;

        /// <summary>
        /// The search panel is added to pnlMain last, so it docks first at the top, then the tabs,
        /// then the paging bar at the bottom, and the grid fills the rest. The right-to-left flow
        /// puts btnCuoi rightmost and lblSoBanGhi leftmost. The Tìm button and Enter in the search
        /// box both restart from page 0. The second tab is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlMain = new Panel();
            ugDanhSach = new UltraGrid();
            timer = new System.Windows.Forms.Timer(components);
            ultraPanel = new UltraPanel();
            pnlPhanTrang = new Panel();
            lblTongSo = new Label();
            lblTrang = new Label();
            lblSoBanGhi = new Label();
            btnDau = new Button();
            btnTruoc = new Button();
            btnSau = new Button();
            btnCuoi = new Button();
            imageList = new ImageList(components);
            lblThongBao = new Label();
            ulblTimKiem = new UltraLabel();
            ubtnTimKiem = new UltraButton();
            txtTimKiem = new UltraTextEditor();
            tabMain = new UltraTabControl();
            tabSharedControlsPage = new UltraTabSharedControlsPage();
            tabPageMoi = new UltraTabPageControl();
            tabPageCu = new UltraTabPageControl();
            SuspendLayout();

            ulblTimKiem.Text = "Tìm kiếm";
            ulblTimKiem.Location = new Point(8, 10);
            ulblTimKiem.AutoSize = true;
            txtTimKiem.Name = "txtTimKiem";
            txtTimKiem.Location = new Point(80, 6);
            txtTimKiem.Width = 300;
            txtTimKiem.KeyDown += ultraComboBox1_KeyDown;
            ubtnTimKiem.Name = "ubtnTimKiem";
            ubtnTimKiem.Text = "Tìm";
            ubtnTimKiem.Location = new Point(390, 4);
            ubtnTimKiem.Click += (s, e) => LoadForm();
            ultraPanel.Dock = DockStyle.Top;
            ultraPanel.Height = 34;
            ultraPanel.ClientArea.Controls.AddRange(new Control[] { ulblTimKiem, txtTimKiem, ubtnTimKiem });

            tabMain.Name = "tabMain";
            tabMain.Dock = DockStyle.Top;
            tabMain.Height = 28;
            tabMain.Controls.Add(tabSharedControlsPage);
            tabMain.Tabs.Add("Moi", "Giao dịch").TabPage = tabPageMoi;
            tabMain.Tabs.Add("Cu", "Giao dịch Hà Nội").TabPage = tabPageCu;
            tabMain.Tabs[1].Visible = false;
            tabMain.SelectedTabChanged += uTabDanhSach_SelectedTabChanged;

            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Dock = DockStyle.Fill;
            ugDanhSach.ClickCell += ugDanhSach_ClickCell;

            lblThongBao.Dock = DockStyle.Left;
            lblThongBao.AutoSize = true;
            lblSoBanGhi.Text = "Tổng số:";
            lblSoBanGhi.AutoSize = true;
            lblTongSo.AutoSize = true;
            lblTrang.AutoSize = true;
            btnDau.Text = "|<";
            btnDau.Click += uciFirst_Click;
            btnTruoc.Text = "<";
            btnTruoc.Click += uciPrev_Click;
            btnSau.Text = ">";
            btnSau.Click += uciNext_Click;
            btnCuoi.Text = ">|";
            btnCuoi.Click += uciLast_Click;
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            flow.Controls.AddRange(new Control[] { btnCuoi, btnSau, lblTrang, btnTruoc, btnDau, lblTongSo, lblSoBanGhi });
            pnlPhanTrang.Dock = DockStyle.Bottom;
            pnlPhanTrang.Height = 34;
            pnlPhanTrang.Controls.Add(flow);
            pnlPhanTrang.Controls.Add(lblThongBao);

            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(ugDanhSach);
            pnlMain.Controls.Add(pnlPhanTrang);
            pnlMain.Controls.Add(tabMain);
            pnlMain.Controls.Add(ultraPanel);
            Controls.Add(pnlMain);
            Name = "FLichSuGiaoDich";
            Size = new Size(1000, 600);
            ResumeLayout(false);
        }

        /// <summary>
        /// All columns become read-only, and the chi_tiet column, when present, becomes an
        /// always-visible button captioned "Chi tiết".
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            JALRERO.Frm.Utils.UIGrid.FixGrid(ugDanhSach, false, false);
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ColumnsCollection columns = e.Layout.Bands[0].Columns;
            foreach (UltraGridColumn column in columns)
            {
                column.CellActivation = Activation.NoEdit;
            }
            string chiTiet = _sessionService.NameProperty(x => x.chi_tiet);
            if (columns.Exists(chiTiet))
            {
                columns[chiTiet].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                columns[chiTiet].ButtonDisplayStyle = ButtonDisplayStyle.Always;
                columns[chiTiet].Header.Caption = "Chi tiết";
            }
        }

        /// <summary>The detail button opens the transaction's result (by message id for Ha Noi, else by dossier number).</summary>
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            var giaoDich = e.Cell.Row.ListObject as TransactionInfoView;
            // Rows that are not TransactionInfoView, and clicks on other columns, are ignored.
            if (giaoDich == null || e.Cell.Column.Key != _sessionService.NameProperty(x => x.chi_tiet))
            {
                return;
            }
            try
            {
                // XemLichSuHN picks the detail form; using disposes it once its modal dialog
                // closes.
                Form chiTiet = XemLichSuHN
                    ? (Form)new FLichSuGiaoDichChiTiet(giaoDich.message_id)
                    : new FLichSuGiaoDichChiTiet_VN(giaoDich.so_ho_so);
                using (chiTiet)
                {
                    chiTiet.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>The transactions on display.</summary>
        public System.Collections.Generic.List<TransactionInfoView> DanhSachGiaoDich
        {
            // Returns the same list instance that SearchData clears and LoadData fills.
            get { return _danhSachGiaoDich; }
        }

        private partial class SearchDataContext
        {
            /// <summary>Asks the gateway for one page of the unit's transactions and fills the owner's list.</summary>
            public void LoadData()
            {
                try
                {
                    // The page index sent is zero-based, and null search text is sent as an empty
                    // string.
                    TransactionPaging trang = ConnectGateway.GetListTransaction(id, owner.XemLichSuHN, owner._trangHienTai,
                        SoBanGhiMotTrang, owner.txtTimKiem.Text ?? "");
                    owner._transactionPaging = trang;
                    if (trang != null && trang.listTransaction != null)
                    {
                        total = trang.TotalRecord;
                        // Ceiling division: 23 records give (23 + 9) / 10 = 3 pages, and 0 records
                        // give 0 pages.
                        owner._tongSoTrang = (total + SoBanGhiMotTrang - 1) / SoBanGhiMotTrang;
                        // Numbering continues across pages: page index 2 numbers its rows 21 to
                        // 30.
                        int stt = owner._trangHienTai * SoBanGhiMotTrang;
                        foreach (JALRERO.Utils.Core.TransactionInfo giaoDich in trang.listTransaction)
                        {
                            // The JSON round trip copies a TransactionInfo into a
                            // TransactionInfoView by matching property names.
                            var view = JsonUtils.Deserialize<TransactionInfoView>(JsonUtils.Serialize(giaoDich));
                            view.stt = ++stt;
                            view.chi_tiet = "Xem";
                            owner._danhSachGiaoDich.Add(view);
                        }
                    }
                    // Both flags are set whenever the call does not throw, even if no page came
                    // back.
                    checkLoad = true;
                    owner._dangTai = true;
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
                finally
                {
                    // Closing the waiting form ends SearchData's ShowDialog, so SearchData can
                    // reach its Join; without it the UI thread stays blocked.
                    ThreadProcess.MyInvoke(owner, () => waitingForm.Close());
                }
            }
        }
    }
}
