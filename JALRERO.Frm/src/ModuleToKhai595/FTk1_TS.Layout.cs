namespace JALRERO.Frm.ModuleToKhai595
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using JALRERO.Core595.Domain;
    using JALRERO.Core595.Model;

    // Layout of the TK1-TS dialog, with the fields its handlers (FormData, GridEvents, RowInput, Handlers) use. FTk1_TS.cs declares another
    // layout's fields: those it wires (the member grid, the place combos, the move label) are the same controls here.
    partial class FTk1_TS
    {
        private UltraComboEditor cboGioiTinh, cboCachTinhLuong, cboQuocTich, cboMaDanToc, cboPhuongThuc, cboLoaiGiayTo;
        private UltraComboEditor cboMaTinhNN, cboMaHuyenNN, cboMaXaNN, cboMaTinhKS, cboMaHuyenKS, cboMaXaKS;
        private UltraComboEditor cboMaTinh, cboMaHuyen, cboMaXa, cboMaThon, cboMaTinhBenhVien, cboMaBenhVien;
        private UltraTextEditor txtIDPhuLuc;
        private UltraCheckEditor chkDienPhuLuc;
        private UltraMaskedEdit txtCMND;
        private UltraGroupBox grbPhuLuc;
        private BindingSource bdsThanhVien;
        private UltraButton btnGhi, btnXoa, btnXoaPhuLuc, btnDong;
        private LinkLabel lblLoaiNNCaNhan, lblHuongDan;

        /// <summary>Controls filled from the declarant and from the appendix.</summary>
        private readonly List<Control> _dsControlChinh = new List<Control>(), _dsControlPhuLuc = new List<Control>();
        /// <summary>Set when the appendix is deleted: the save keeps no appendix.</summary>
        private bool _daXoaPhuLuc;

        private JALRERO.Interfaces595.IdmBenhVienService _benhVienService { get { return ServiceDanhMuc.IdmBenhVienService; } }
        private JALRERO.Interfaces595.IdmHuyenService _huyenService { get { return ServiceDanhMuc.IdmHuyenService; } }

        /// <summary>Hidden texts of this dialog: the first commit ships no table, each id shows as "[id]".</summary>
        private static string HiddenText(int id) { return "[" + id + "]"; }

        private static void LogException(Exception ex, LogFileType type, string path) { ex.LogExceptionToFile(type, path); }

        /// <summary>After a delete: the caller's grid is refreshed (the callback it handed in).</summary>
        private void InvokeCallback() { if (CallbackAction != null) CallbackAction(); }

        // F2 / "Loại NN cá nhân" and the help link: the first commit holds no body for them and their callers don't
        // show what they do; they do nothing here.
        private void ShowLoaiNNCaNhan() { }
        private void ShowHuongDan(object sender, EventArgs e) { }

        /// <summary>Column settings of the member grid (a missing file gives the grid's own columns).</summary>
        private enum ENumDanhMuc
        {
            [System.ComponentModel.Description(@"CauHinhCotGrid\FTk1_TS_ThanhVien.json")]
            CauHinhCotGridDir
        }

        /// <summary>Puts the grid's active cell (or the active row's cell of a column) in view after a data error.</summary>
        private static class WindowUtils
        {
            internal static void SetGridActiveCell(UltraGrid grid, string columnKey = null)
            {
                UltraGridRow row = grid.ActiveRow ?? (grid.ActiveCell != null ? grid.ActiveCell.Row : null);
                if (row == null) return;
                if (columnKey != null) { try { grid.ActiveCell = row.Cells[columnKey]; } catch (ArgumentException) { } }
                grid.Focus();
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bdsThanhVien = new BindingSource(components);
            pBtnMove = new Label { Dock = DockStyle.Top, Height = 24, Text = "TK1-TS", Name = "pBtnMove" };
            var pnlChinh = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 230, Name = "pnlChinh" };
            Func<string, UltraComboEditor> combo = name => { var c = new UltraComboEditor { Name = name, Width = 180 }; pnlChinh.Controls.Add(new Label { Text = name, Width = 110 }); pnlChinh.Controls.Add(c); return c; };
            var txtHoTen = new UltraTextEditor { Name = "HoTen", Width = 180 };
            var txtNgaySinh = new UltraTextEditor { Name = "NgaySinh", Width = 180 };
            pnlChinh.Controls.Add(new Label { Text = "HoTen", Width = 110 }); pnlChinh.Controls.Add(txtHoTen);
            pnlChinh.Controls.Add(new Label { Text = "NgaySinh", Width = 110 }); pnlChinh.Controls.Add(txtNgaySinh);
            cboGioiTinh = combo("GioiTinh");
            cboQuocTich = combo("QuocTich");
            cboMaDanToc = combo("MaDanToc");
            cboLoaiGiayTo = combo("LoaiGiayTo");
            txtCMND = new UltraMaskedEdit { Name = "CMND", Width = 180 };
            pnlChinh.Controls.Add(new Label { Text = "CMND", Width = 110 }); pnlChinh.Controls.Add(txtCMND);
            cboPhuongThuc = combo("Phuongthuc");
            cboCachTinhLuong = combo("CachTinhLuong");
            cboMaTinhNN = combo("Matinh_NN");
            cboMaHuyenNN = combo("Mahuyen_NN");
            cboMaXaNN = combo("Maxa_NN");
            cboMaTinhKS = combo("Matinh_KS");
            cboMaHuyenKS = combo("Mahuyen_KS");
            cboMaXaKS = combo("Maxa_KS");
            cboMaTinhBenhVien = combo("MaTinhBenhVien");
            cboMaBenhVien = combo("MaBenhVien");
            grbPhuLuc = new UltraGroupBox { Dock = DockStyle.Top, Height = 90, Name = "grb_DieuKien_595", Text = "Phụ lục" };
            var pnlPhuLuc = new FlowLayoutPanel { Dock = DockStyle.Fill };
            grbPhuLuc.Controls.Add(pnlPhuLuc);
            cboMaTinh = new UltraComboEditor { Name = "MaTinh", Width = 150 };
            cboMaHuyen = new UltraComboEditor { Name = "MaHuyen", Width = 150 };
            cboMaXa = new UltraComboEditor { Name = "MaXa", Width = 150 };
            cboMaThon = new UltraComboEditor { Name = "MaThon", Width = 150 };
            var txtHotenChuho = new UltraTextEditor { Name = "Hoten_Chuho", Width = 150 };
            var txtDienThoaiPhuLuc = new UltraTextEditor { Name = "DienThoai", Width = 150 };
            txtIDPhuLuc = new UltraTextEditor { Name = "IDPhuLuc", Visible = false };
            chkDienPhuLuc = new UltraCheckEditor { Name = "DienPhuLuc", Text = "Kê khai phụ lục", Width = 180 };
            foreach (Control box in new Control[] { txtHotenChuho, txtDienThoaiPhuLuc, cboMaTinh, cboMaHuyen, cboMaXa, cboMaThon }) { pnlPhuLuc.Controls.Add(new Label { Text = box.Name, Width = 110 }); pnlPhuLuc.Controls.Add(box); }
            pnlPhuLuc.Controls.Add(txtIDPhuLuc); pnlChinh.Controls.Add(chkDienPhuLuc);
            ultThanhVien = new UltraGrid { Dock = DockStyle.Fill, Name = "ultThanhVien" };
            var pnlNut = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnGhi = new UltraButton { Text = "Ghi (F5)", Name = "btnGhi" };
            btnXoa = new UltraButton { Text = "Xóa TK1", Name = "btnXoa" };
            btnXoaPhuLuc = new UltraButton { Text = "Xóa phụ lục", Name = "btnXoaPhuLuc" };
            btnDong = new UltraButton { Text = "Đóng", Name = "btnDong" };
            lblLoaiNNCaNhan = new LinkLabel { Text = "F2", AutoSize = true };
            lblHuongDan = new LinkLabel { Text = "?", AutoSize = true };
            pnlNut.Controls.AddRange(new Control[] { btnDong, btnGhi, btnXoa, btnXoaPhuLuc, lblLoaiNNCaNhan, lblHuongDan });
            btnGhi.Click += ValidControls;
            btnXoa.Click += btnXoa_Click;
            btnXoaPhuLuc.Click += btnXoaPhuLuc_Click;
            btnDong.Click += btnDong_Click;
            lblLoaiNNCaNhan.LinkClicked += lblLoaiNNCaNhan_LinkClicked;
            lblHuongDan.LinkClicked += lblHuongDan_LinkClicked;
            cboMaTinhBenhVien.ValueChanged += cboCOde2ComboCode_ValueTc;
            cboMaTinh.ValueChanged += cboCOde2ComboCode_ValueTc;
            cboMaHuyen.ValueChanged += cboHuyenDiaChi_ValueChanged;
            cboMaXa.ValueChanged += cboMaXa_ValueChanged;
            cboLoaiGiayTo.ValueChanged += rdoCaNhan_CheckedChanged;
            FormClosing += FTK1_TS_FormClosing;

            // the other layout's names of the same controls (FTk1_TS.cs)
            cbxMatinhTH = cboMaTinhNN; ultraComboEditor1 = cboMaTinhKS;
            cbxMahuyenTH = cboMaHuyenNN; ultraComboEditor5 = cboMaHuyenKS;
            cbxMaxaTH = cboMaXaNN; ultraComboEditor10 = cboMaXaKS; cbNhaMayThuocDien = cboMaXa;
            cbTinhTP_ChuDN = cboMaTinhKS; cbQuanHuyen_ChuDN = cboMaHuyenKS; cbKhucVuc = cboMaXaKS;

            Controls.Add(ultThanhVien);
            Controls.Add(grbPhuLuc);
            Controls.Add(pnlChinh);
            Controls.Add(pBtnMove);
            Controls.Add(pnlNut);
            ClientSize = new System.Drawing.Size(920, 620);
            Name = "FTk1_TS";
            Text = "TK1-TS";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

namespace JALRERO.Frm.ModuleToKhai595
{
    using Infragistics.Win.UltraWinGrid;

    internal static class FTk1_TSValidate
    {
        /// <summary>After a failed check (ValidateHighlight marks the cells): the member grid takes the focus.</summary>
        internal static void DisplayErrorOrder(this JALRERO.Frm.Utils.ValidateHighlight validate, UltraGrid grid, string name)
        {
            grid.Focus();
        }
    }
}
