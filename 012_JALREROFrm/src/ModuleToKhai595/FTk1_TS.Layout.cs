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

    // Layout of the TK1-TS dialog, with the fields its handlers (.2, .3, .5, .6) use. FTk1_TS.cs declares another
    // layout's fields: those it wires (the member grid, the place combos, the move label) are the same controls here.
    partial class FTk1_TS
    {
        private UltraComboEditor LkY9BoTSxM, rv4lwfsti4, cML9petyfL, Rux9C1pr53, EdJl52f1Kd, l3I9gKTFq3;
        private UltraComboEditor p519UuQq5a, lOn9GeXB2O, KZt9eiojET, Ddc9Y3rEHF, Q649j5ApiV, q749mMeaca;
        private UltraComboEditor sNK9lOh1mH, kWG9S89mmP, dVL9dugVZX, wra9ESQVjo, vkyltadu7N, rlDlaAbci6;
        private UltraTextEditor gvE9AplktC;
        private UltraCheckEditor chkDienPhuLuc;
        private UltraMaskedEdit rBC9IofTXw;
        private UltraGroupBox vQRlmYL7GT;
        private UltraGrid Ytkl4VOydF;
        private BindingSource JC39y2MGuB;
        private UltraButton inflP9H5In, btnXoa, btnXoaPhuLuc, btnDong;
        private LinkLabel lblLoaiNNCaNhan, lblHuongDan;

        /// <summary>Controls filled from the declarant (eWN9aN8jHa) and from the appendix (FAh96AN6sW).</summary>
        private readonly List<Control> _dsControlChinh = new List<Control>(), _dsControlPhuLuc = new List<Control>();
        private Dictionary<string, CauHinhCotGrid> Em49NCZIgB { get { return listCauHinhCotGrid; } }
        /// <summary>Set when the appendix is deleted: the save keeps no appendix.</summary>
        private bool l339QU2bY9;

        private PropertyDefault<TK1TS_ThanhVien_595> Rhf9PUuJY1 { get { return _propertyThanhVien; } }
        private System.ComponentModel.IContainer lkk9f9kC9M { get { return components; } }
        private Action k9A9vyZ464 { get { return CallbackAction; } }
        private D02TS_LaoDong_595_Model WGY9sLKklm() { return DataSource; }
        private List<Control> eWN9aN8jHa() { return _dsControlChinh; }
        private List<Control> FAh96AN6sW() { return _dsControlPhuLuc; }
        private Dictionary<int, List<Guid>> YOu9VOR1IO() { return idDeleteDic; }
        private JALRERO.Frm.Utils.ValidateHighlight dAp98N3D7Y { get { return _validateHighlight; } }

        private JALRERO.Interfaces595.IdmBenhVienService _mn { get { return ServiceDanhMuc.IdmBenhVienService; } }
        private JALRERO.Interfaces595.IdmHuyenService _cv { get { return ServiceDanhMuc.IdmHuyenService; } }

        /// <summary>Hidden texts of this dialog: the first commit ships no table, each id shows as "[id]".</summary>
        private static string Ipa0HZeekqlXm3DMQMA0(int id) { return "[" + id + "]"; }

        private static void EdesoEemiCbCjUWcr2Ka(Exception ex, LogFileType type, string path) { ex.LogExceptionToFile(type, path); }

        /// <summary>After a delete: the caller's grid is refreshed (the callback it handed in).</summary>
        private void il1LjZnZDT() { if (CallbackAction != null) CallbackAction(); }

        // F2 / "Loại NN cá nhân" and the help link: the first commit holds no body for them and their callers don't
        // show what they do; they do nothing here.
        private void nnXL1eSDyD() { }
        private void cttLhx7yV1(object sender, EventArgs e) { }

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
            JC39y2MGuB = new BindingSource(components);
            pBtnMove = new Label { Dock = DockStyle.Top, Height = 24, Text = "TK1-TS", Name = "pBtnMove" };
            var pnlChinh = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 230, Name = "pnlChinh" };
            Func<string, UltraComboEditor> combo = name => { var c = new UltraComboEditor { Name = name, Width = 180 }; pnlChinh.Controls.Add(new Label { Text = name, Width = 110 }); pnlChinh.Controls.Add(c); return c; };
            var txtHoTen = new UltraTextEditor { Name = "HoTen", Width = 180 };
            var txtNgaySinh = new UltraTextEditor { Name = "NgaySinh", Width = 180 };
            pnlChinh.Controls.Add(new Label { Text = "HoTen", Width = 110 }); pnlChinh.Controls.Add(txtHoTen);
            pnlChinh.Controls.Add(new Label { Text = "NgaySinh", Width = 110 }); pnlChinh.Controls.Add(txtNgaySinh);
            LkY9BoTSxM = combo("GioiTinh");
            cML9petyfL = combo("QuocTich");
            Rux9C1pr53 = combo("MaDanToc");
            l3I9gKTFq3 = combo("LoaiGiayTo");
            rBC9IofTXw = new UltraMaskedEdit { Name = "CMND", Width = 180 };
            pnlChinh.Controls.Add(new Label { Text = "CMND", Width = 110 }); pnlChinh.Controls.Add(rBC9IofTXw);
            EdJl52f1Kd = combo("Phuongthuc");
            rv4lwfsti4 = combo("CachTinhLuong");
            p519UuQq5a = combo("Matinh_NN");
            lOn9GeXB2O = combo("Mahuyen_NN");
            KZt9eiojET = combo("Maxa_NN");
            Ddc9Y3rEHF = combo("Matinh_KS");
            Q649j5ApiV = combo("Mahuyen_KS");
            q749mMeaca = combo("Maxa_KS");
            vkyltadu7N = combo("MaTinhBenhVien");
            rlDlaAbci6 = combo("MaBenhVien");
            vQRlmYL7GT = new UltraGroupBox { Dock = DockStyle.Top, Height = 90, Name = "grb_DieuKien_595", Text = "Phụ lục" };
            var pnlPhuLuc = new FlowLayoutPanel { Dock = DockStyle.Fill };
            vQRlmYL7GT.Controls.Add(pnlPhuLuc);
            sNK9lOh1mH = new UltraComboEditor { Name = "MaTinh", Width = 150 };
            kWG9S89mmP = new UltraComboEditor { Name = "MaHuyen", Width = 150 };
            dVL9dugVZX = new UltraComboEditor { Name = "MaXa", Width = 150 };
            wra9ESQVjo = new UltraComboEditor { Name = "MaThon", Width = 150 };
            var txtHotenChuho = new UltraTextEditor { Name = "Hoten_Chuho", Width = 150 };
            var txtDienThoaiPhuLuc = new UltraTextEditor { Name = "DienThoai", Width = 150 };
            gvE9AplktC = new UltraTextEditor { Name = "IDPhuLuc", Visible = false };
            chkDienPhuLuc = new UltraCheckEditor { Name = "DienPhuLuc", Text = "Kê khai phụ lục", Width = 180 };
            foreach (Control box in new Control[] { txtHotenChuho, txtDienThoaiPhuLuc, sNK9lOh1mH, kWG9S89mmP, dVL9dugVZX, wra9ESQVjo }) { pnlPhuLuc.Controls.Add(new Label { Text = box.Name, Width = 110 }); pnlPhuLuc.Controls.Add(box); }
            pnlPhuLuc.Controls.Add(gvE9AplktC); pnlChinh.Controls.Add(chkDienPhuLuc);
            Ytkl4VOydF = new UltraGrid { Dock = DockStyle.Fill, Name = "ultThanhVien" };
            Ytkl4VOydF.InitializeRow += Ytkl4VOydF_InitializeRow;
            var pnlNut = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            inflP9H5In = new UltraButton { Text = "Ghi (F5)", Name = "btnGhi" };
            btnXoa = new UltraButton { Text = "Xóa TK1", Name = "btnXoa" };
            btnXoaPhuLuc = new UltraButton { Text = "Xóa phụ lục", Name = "btnXoaPhuLuc" };
            btnDong = new UltraButton { Text = "Đóng", Name = "btnDong" };
            lblLoaiNNCaNhan = new LinkLabel { Text = "F2", AutoSize = true };
            lblHuongDan = new LinkLabel { Text = "?", AutoSize = true };
            pnlNut.Controls.AddRange(new Control[] { btnDong, inflP9H5In, btnXoa, btnXoaPhuLuc, lblLoaiNNCaNhan, lblHuongDan });
            inflP9H5In.Click += ValidControls;
            btnXoa.Click += btnXoa_Click;
            btnXoaPhuLuc.Click += btnXoaPhuLuc_Click;
            btnDong.Click += btnDong_Click;
            lblLoaiNNCaNhan.LinkClicked += lblLoaiNNCaNhan_LinkClicked;
            lblHuongDan.LinkClicked += lblHuongDan_LinkClicked;
            vkyltadu7N.ValueChanged += cboCOde2ComboCode_ValueTc;
            sNK9lOh1mH.ValueChanged += cboCOde2ComboCode_ValueTc;
            kWG9S89mmP.ValueChanged += cboHuyenDiaChi_ValueChanged;
            dVL9dugVZX.ValueChanged += cboMaXa_ValueChanged;
            l3I9gKTFq3.ValueChanged += rdoCaNhan_CheckedChanged;
            FormClosing += FTK1_TS_FormClosing;

            // the other layout's names of the same controls (FTk1_TS.cs)
            ultThanhVien = Ytkl4VOydF;
            cbxMatinhTH = p519UuQq5a; ultraComboEditor1 = Ddc9Y3rEHF;
            cbxMahuyenTH = lOn9GeXB2O; ultraComboEditor5 = Q649j5ApiV;
            cbxMaxaTH = KZt9eiojET; ultraComboEditor10 = q749mMeaca; cbNhaMayThuocDien = dVL9dugVZX;
            cbTinhTP_ChuDN = Ddc9Y3rEHF; cbQuanHuyen_ChuDN = Q649j5ApiV; cbKhucVuc = q749mMeaca;

            Controls.Add(Ytkl4VOydF);
            Controls.Add(vQRlmYL7GT);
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
