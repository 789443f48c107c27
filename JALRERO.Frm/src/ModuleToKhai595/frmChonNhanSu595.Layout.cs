/*
 * Lays out the person-picking dialog in code and wires its events. A search grid on the left shows
 * the current page of _dsTimKiem and a grid on the right shows _dsDaChon. Double-clicks or the
 * select-all button move people between the two lists by ID, and each change to the chosen list
 * ends in CapNhatDanhSachChon. The search controls reset to page one before calling TimKiem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;

namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>
    /// Bố cục và nối sự kiện cho các trường của frmChonNhanSu595.cs (frmChonNhanSu595.OtherLayout.cs là bố cục của một thiết kế
    /// khác với tên trường khác): tìm kiếm bên trái, danh sách đã chọn bên phải, nhấp đúp để chọn / bỏ chọn.
    /// </summary>
    public partial class frmChonNhanSu595
    {
        /// <summary>Mở từ một tờ khai: lưới của tờ khai (lao động D02 đã có) và đợt kê khai.</summary>
        public frmChonNhanSu595(object dataGrid, tkDotKeKhai dot) : this()
        {
            _tkDot = dot;
            // The as cast yields null for any other object type, and btnDongY_Click checks for
            // that null before it uses the list.
            list_dstheokdpl = dataGrid as List<D02TS_LaoDong_595_Model>;
        }

        /// <summary>Mã thủ tục của đợt D02 (lao động và phụ lục TK1).</summary>
        private const string MaThuTucD02 = "D02_TS";
        private const string MaThuTucPhuLucD02 = "D02_TK1_TS";

        private void grdTraCuu_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _dsTimKiem.Count) return;
            NhanSu nhanSu = _dsTimKiem[e.RowIndex];
            // A person whose ID is already chosen is ignored, so _dsDaChon holds each ID at most
            // once.
            if (_dsDaChon.Exists(t => t.ID == nhanSu.ID)) return;
            _dsDaChon.Add(nhanSu);
            CapNhatDanhSachChon();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _dsDaChon.Count) return;
            // The row index doubles as the index into _dsDaChon, because dgv shows that list
            // through _datasource1.
            _dsDaChon.RemoveAt(e.RowIndex);
            CapNhatDanhSachChon();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            foreach (NhanSu nhanSu in _dsTimKiem)
                if (!_dsDaChon.Exists(t => t.ID == nhanSu.ID)) _dsDaChon.Add(nhanSu);
            CapNhatDanhSachChon();
        }

        private void cbo_phongban_ValueChanged(object sender, EventArgs e)
        {
            // The guard skips value changes made before the window handle exists, such as one from
            // the constructor's first selection, so no search runs before Load.
            if (!IsHandleCreated) return;
            _page = 1;
            TimKiem();
        }

        private static DataGridViewTextBoxColumn Cot(string property, string header, int width)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width, ReadOnly = true };
        }

        private static DataGridView LuoiNhanSu(params DataGridViewColumn[] columns)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grid.Columns.AddRange(columns);
            return grid;
        }

        /// <summary>
        /// Fill-docked panels and grids are added before their edge-docked neighbours. WinForms
        /// lays out the last-added docked control first, which leaves the remaining space to the
        /// fill.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            colIcon1 = new DataGridViewImageColumn { Width = 24, HeaderText = "" };
            col1 = Cot("HoTen", "Họ và tên", 180); col2 = Cot("MaSoJALRERO", "Mã số BHXH", 110);
            col3 = Cot("NgaySinh", "Ngày sinh", 90); col4 = Cot("CMND", "CMND/CCCD", 110);
            colIcon2 = new DataGridViewImageColumn { Width = 24, HeaderText = "" };
            col5 = Cot("HoTen", "Họ và tên", 180); col6 = Cot("MaSoJALRERO", "Mã số BHXH", 110);
            col7 = Cot("NgaySinh", "Ngày sinh", 90); col8 = Cot("CMND", "CMND/CCCD", 110);
            grdTraCuu = LuoiNhanSu(colIcon1, col1, col2, col3, col4);
            dgv = LuoiNhanSu(colIcon2, col5, col6, col7, col8);

            panel1 = new Panel { Dock = DockStyle.Top, Height = 40 };
            label1 = new Label { Text = "Tìm kiếm:", AutoSize = true, Location = new Point(8, 12) };
            txt_Keyword = new UltraTextEditor { Location = new Point(80, 8), Width = 260 };
            label2 = new Label { Text = "Phòng ban:", AutoSize = true, Location = new Point(360, 12) };
            cbo_phongban = new UltraComboEditor { Location = new Point(440, 8), Width = 220 };
            button1 = new Button { Text = "Tìm", Location = new Point(670, 7), Width = 60 };
            lbl_HieuLuc = new Label { AutoSize = true, Location = new Point(740, 12) };
            pictureBox1 = new PictureBox { Visible = false };
            panel1.Controls.AddRange(new Control[] { label1, txt_Keyword, label2, cbo_phongban, button1, lbl_HieuLuc, pictureBox1 });

            panel2 = new Panel { Dock = DockStyle.Fill };
            panel3 = new Panel { Dock = DockStyle.Left, Width = 520 };
            panel4 = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            button3 = new Button { Text = "|<", Width = 32, Location = new Point(4, 4) };
            button4 = new Button { Text = "<", Width = 32, Location = new Point(40, 4) };
            lblNum = new Label { AutoSize = true, Location = new Point(80, 9) };
            button5 = new Button { Text = ">", Width = 32, Location = new Point(130, 4) };
            button6 = new Button { Text = ">|", Width = 32, Location = new Point(166, 4) };
            label3 = new Label { Text = "Tổng số:", AutoSize = true, Location = new Point(210, 9) };
            lblTotalRow = new Label { AutoSize = true, Location = new Point(270, 9) };
            button7 = new Button { Text = "Chọn tất cả", Width = 90, Location = new Point(420, 4) };
            panel4.Controls.AddRange(new Control[] { button3, button4, lblNum, button5, button6, label3, lblTotalRow, button7 });
            panel3.Controls.Add(grdTraCuu);
            panel3.Controls.Add(panel4);

            panel5 = new Panel { Dock = DockStyle.Fill };
            panel6 = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            label4 = new Label { Text = "Đã chọn:", AutoSize = true, Location = new Point(4, 9) };
            lblSoLuongChon = new Label { Text = "0", AutoSize = true, Location = new Point(70, 9) };
            checkBox1 = new CheckBox { Text = "Hỏi khi chọn trùng", AutoSize = true, Location = new Point(120, 7), Visible = false };
            panel6.Controls.AddRange(new Control[] { label4, lblSoLuongChon, checkBox1 });
            panel5.Controls.Add(dgv);
            panel5.Controls.Add(panel6);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(panel3);

            panel7 = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            button8 = new Button { Text = "Đồng ý", Width = 90, Anchor = AnchorStyles.Right | AnchorStyles.Top, Location = new Point(800, 6) };
            button9 = new Button { Text = "Hủy", Width = 90, Anchor = AnchorStyles.Right | AnchorStyles.Top, Location = new Point(900, 6) };
            button2 = new Button { Visible = false };
            panel7.Controls.AddRange(new Control[] { button8, button9, button2 });

            Controls.Add(panel2);
            Controls.Add(panel7);
            Controls.Add(panel1);

            txt_Keyword.KeyPress += txt_Keyword_KeyPress;
            button1.Click += (s, e) => { _page = 1; TimKiem(); };
            cbo_phongban.ValueChanged += cbo_phongban_ValueChanged;
            button3.Click += btnDau_Click;
            button4.Click += btnTruoc_Click;
            button5.Click += btnSau_Click;
            button6.Click += btnCuoi_Click;
            button7.Click += button7_Click;
            button8.Click += btnDongY_Click;
            button9.Click += btnHuy_Click;
            grdTraCuu.CellDoubleClick += grdTraCuu_CellDoubleClick;
            dgv.CellDoubleClick += dgv_CellDoubleClick;

            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = "Chọn lao động - ";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
