/*
 * Provides a fixed-size, borderless lookup window that searches one of four reference catalogs,
 * chosen in a combo box, and lists the matches in a read-only grid. The combo items carry the
 * value codes T, BV, NH and BDM. Choosing one updates the heading and the search tooltip, and the
 * search button or Enter runs TraCuuMa, which normalizes the typed term and dispatches on that
 * code. Each lookup loads its whole catalog through IoC-resolved services, then joins and filters
 * it in memory. It binds an anonymous-type list to gridDanhMuc and arranges the generated columns
 * by property name. The lookups log and rethrow errors, and TraCuuMa logs and absorbs them while
 * showing a loading form around the work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using JALRERO.Interfaces595;
using FX.Core;
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Utils;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace JALRERO.Frm.ModuleDungChung
{
    /// <summary>
    /// Search form whose only state between searches is the selected catalog kind, the typed term
    /// and whatever list is currently bound to the grid.
    /// </summary>
    public class FTraCuuMa : Form
    {
        /// <summary>
        /// A single tooltip instance shared by the search box and the search button, so each
        /// catalog change overwrites the text on both.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Button btnTroLai;
        private System.Windows.Forms.Panel pnlTimKiem;
        private System.Windows.Forms.Button btnTimKiem;
        private System.Windows.Forms.TextBox txtTextSearch;
        private System.Windows.Forms.ComboBox cbxLoaiDanhMuc;
        private System.Windows.Forms.Label lblTuKhoa;
        private System.Windows.Forms.Label lblLoaiDanhMuc;
        private System.Windows.Forms.Label lblTenDanhMuc;
        private System.Windows.Forms.Panel pnlDanhMuc;
        /// <summary>
        /// Its columns are generated from the anonymous type bound by the last lookup, so the
        /// column set changes with each catalog kind.
        /// </summary>
        private System.Windows.Forms.DataGridView gridDanhMuc;
        /// <summary>
        /// Shows the row count of the last successful lookup; a failed lookup leaves the previous
        /// count.
        /// </summary>
        private System.Windows.Forms.Label lbl_KetQuaTimKiem;

        public FTraCuuMa()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the title label to exist.
            UIControls.MoveObj(lblTieuDe, this);
            // Must come after InitializeComponent, since the SelectedIndexChanged handler is wired
            // there and fires when the first item is selected.
            KhoiTaoLoaiDanhMuc();
        }
        /// <summary>
        /// Fills the combo with ListItem entries whose Value codes are the keys matched in TraCuuMa
        /// and cbxLoaiDanhMuc_SelectedIndexChanged; adding a kind means updating both places.
        /// </summary>
        private void KhoiTaoLoaiDanhMuc()
        {
            cbxLoaiDanhMuc.Items.Insert(0, new ListItem("- Tỉnh hành chính", "T"));
            cbxLoaiDanhMuc.Items.Insert(1, new ListItem("- Bệnh viện", "BV"));
            cbxLoaiDanhMuc.Items.Insert(2, new ListItem("- Ngân hàng", "NH"));
            cbxLoaiDanhMuc.Items.Insert(3, new ListItem("- Bệnh danh mục", "BDM"));
            // Raises SelectedIndexChanged, which sets the heading and tooltip for the province
            // catalog before the form is shown.
            cbxLoaiDanhMuc.SelectedIndex = 0;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Has Windows paint the form and all child controls double-buffered in one
                // composited pass, which reduces flicker when the grid is rebound.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            this.TimKiem();
        }

        /// <summary>
        /// Single entry point for a search, shared by the button click and the Enter key.
        /// </summary>
        private void TimKiem()
        {
            this.TraCuuMa();
        }

        /// <summary>
        /// Normalizes the search term and runs the lookup that matches the selected Value code. A
        /// code that matches no branch does nothing and leaves the grid as it was.
        /// </summary>
        private void TraCuuMa()
        {
            // Shown before the pause and closed in finally, so it goes away even when a lookup
            // throws.
            ZThreadLoadingFrm.ShowForm("Đang tải dữ liệu...", null);
            // Blocks the UI thread for two seconds on every search, before any data is loaded.
            Thread.Sleep(2000);
            Application.DoEvents();
            try
            {
                // For example, "  HaNoi " becomes "hanoi" before UnsignString is applied, so each
                // lookup receives a trimmed, lowercased term.
                string textSearch = this.txtTextSearch.Text.Trim().ToLower();
                textSearch = textSearch.UnsignString("");
                // Assumes the selected item is a ListItem; a null selection would throw here and
                // be caught below.
                string selectedValue = ((ListItem)cbxLoaiDanhMuc.SelectedItem).Value;
                if (selectedValue == "T")
                {
                    TraCuuTinh(textSearch);
                }
                else if (selectedValue == "BV")
                {
                    TraCuuBenhVien(textSearch);
                }
                else if (selectedValue == "NH")
                {
                    TraCuuNganHang(textSearch);
                }
                else if (selectedValue == "BDM")
                {
                    TraCuuBenh(textSearch);
                }
            }
            catch (Exception ex)
            {

                // The lookups have already logged and rethrown; this catch logs again and stops
                // the exception, so the user sees no error and the grid keeps its previous
                // contents.
                LogFile.LogExceptionToFile(ex);
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sets the same hint on both the search box and the search button.
        /// </summary>
        private void SetToolTipTimKiem(string tt)
        {
            toolTip1.SetToolTip(this.txtTextSearch, tt);
            toolTip1.SetToolTip(this.btnTimKiem, tt);
        }

        /// <summary>
        /// Builds one row per ward by inner-joining provinces to districts on the province code and
        /// districts to wards on the district code. Any province without districts, or district
        /// without wards, yields no rows.
        /// </summary>
        private void TraCuuTinh(string ma_ten)
        {
            try
            {
                IList<dmTinh> tinhList = IoC.Resolve<IdmTinhService>().GetAll().ToList();
                IList<dmHuyen> huyenList = IoC.Resolve<IdmHuyenService>().GetAll().ToList();
                IList<dmXa> xaList = IoC.Resolve<IdmXaService>().GetAll().ToList();

                // Applies UnsignString to the term a second time; the term arriving from TraCuuMa
                // has already been through it.
                ma_ten = ma_ten.UnsignString("");

                // The && binds tighter than the ||, so an empty term lets every row through. A
                // non-empty term keeps a row when any of the six names or codes, after
                // UnsignString, contains it as an ordinal substring.
                var result = tinhList.Join(huyenList, tinh => tinh.ma, huyen => huyen.ma_tinh_thanh, (tinh, huyen) => new { tinh, huyen })
                                           .Join(xaList, a => a.huyen.ma, xa => xa.ma_quan_huyen, (a, xa) => new { tinhHuyen = a, xa })
                                           .Where(a => ma_ten == "" || (ma_ten != "" && a.tinhHuyen.tinh.ten.UnsignString("").Contains(ma_ten) || a.tinhHuyen.tinh.ma.UnsignString("").Contains(ma_ten) || a.tinhHuyen.huyen.ten.UnsignString("").Contains(ma_ten) || a.tinhHuyen.huyen.ma.UnsignString("").Contains(ma_ten) || a.xa.ten.UnsignString("").Contains(ma_ten) || a.xa.ma.UnsignString("").Contains(ma_ten)))
                                           .OrderBy(a => a.tinhHuyen.tinh.ma)
                                           .ThenBy(a => a.tinhHuyen.huyen.ma)
                                           .ThenBy(a => a.xa.ma)
                                           .Select(a => new
                                           {
                                               MaTinh = a.tinhHuyen.tinh.ma,
                                               TenTinh = a.tinhHuyen.tinh.ten,
                                               MaQuanHuyen = a.tinhHuyen.huyen.ma,
                                               TenQuanHuyen = a.tinhHuyen.huyen.ten,
                                               MaXa = a.xa.ma,
                                               TenXa = a.xa.ten
                                           }).ToList();

                // Binding the anonymous list auto-generates one column per property, which is why
                // the columns can be looked up by property name below.
                this.gridDanhMuc.DataSource = result;
                lbl_KetQuaTimKiem.Text = "Kết quả tìm kiếm: " + result.Count();
                // Columns[name] returns null for an unknown name, so renaming a projected property
                // without updating these lines makes the next assignment throw.
                this.gridDanhMuc.Columns["MaTinh"].DisplayIndex = 0;
                this.gridDanhMuc.Columns["TenTinh"].DisplayIndex = 1;
                this.gridDanhMuc.Columns["MaQuanHuyen"].DisplayIndex = 2;
                this.gridDanhMuc.Columns["TenQuanHuyen"].DisplayIndex = 3;
                this.gridDanhMuc.Columns["MaXa"].DisplayIndex = 4;
                this.gridDanhMuc.Columns["TenXa"].DisplayIndex = 5;
                this.gridDanhMuc.Columns["MaTinh"].HeaderText = "Mã Tỉnh/TP";
                this.gridDanhMuc.Columns["TenTinh"].HeaderText = "Tỉnh/TP";
                this.gridDanhMuc.Columns["MaQuanHuyen"].HeaderText = "Mã huyện quận";
                this.gridDanhMuc.Columns["TenQuanHuyen"].HeaderText = "Huyện quận";
                this.gridDanhMuc.Columns["MaXa"].HeaderText = "Mã xã phường";
                this.gridDanhMuc.Columns["TenXa"].HeaderText = "Xã phường";
                // Code columns size to their contents while the name columns set to Fill share the
                // remaining width.
                this.gridDanhMuc.Columns["MaTinh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenTinh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridDanhMuc.Columns["MaQuanHuyen"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenQuanHuyen"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridDanhMuc.Columns["MaXa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenXa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                throw;
            }
        }
        /// <summary>
        /// Lists hospitals joined to their province by province code; a hospital whose province
        /// code has no match is dropped. Results are ordered by province code, then hospital code.
        /// </summary>
        private void TraCuuBenhVien(string ma_ten)
        {
            try
            {
                IList<dmBenhVien> bvList = IoC.Resolve<IdmBenhVienService>().GetAll().ToList();
                IList<dmTinh> tinhList = IoC.Resolve<IdmTinhService>().GetAll().ToList();

                double num;
                // When the term parses as a number, rows also match on the province code followed
                // by the hospital code. For example, province "01" and hospital "001" give
                // "01001", so the term "01001" finds that hospital.
                bool IsNumber = double.TryParse(ma_ten.Trim(), out num);

                var result = bvList.Join(tinhList, bv => bv.ma_tinh_thanh, tinh => tinh.ma, (bv, tinh) => new { bv, tinh })
                                           .Where(a => ma_ten == "" || ((ma_ten != "" && a.bv.ten.UnsignString("").Contains(ma_ten)) || a.bv.ma.UnsignString("").Contains(ma_ten) || (IsNumber && (a.bv.ma_tinh_thanh + a.bv.ma).Contains(ma_ten))))
                                           .OrderBy(a => a.bv.ma_tinh_thanh)
                                           .ThenBy(a => a.bv.ma)
                                           .Select(a => new
                                           {
                                               MaBV = a.bv.ma,
                                               TenBV = a.bv.ten,
                                               DiaChiBV = a.bv.dia_chi,
                                               MaTinh = a.bv.ma_tinh_thanh,
                                               TenTinh = a.tinh.ten
                                           }).ToList();

                this.gridDanhMuc.DataSource = result;
                lbl_KetQuaTimKiem.Text = "Kết quả tìm kiếm: " + result.Count();
                this.gridDanhMuc.Columns["MaBV"].DisplayIndex = 0;
                this.gridDanhMuc.Columns["TenBV"].DisplayIndex = 1;
                this.gridDanhMuc.Columns["DiaChiBV"].DisplayIndex = 2;
                this.gridDanhMuc.Columns["MaTinh"].DisplayIndex = 3;
                this.gridDanhMuc.Columns["TenTinh"].DisplayIndex = 4;
                this.gridDanhMuc.Columns["MaBV"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenBV"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridDanhMuc.Columns["DiaChiBV"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridDanhMuc.Columns["MaTinh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenTinh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["MaBV"].HeaderText = "Mã bệnh viện";
                this.gridDanhMuc.Columns["TenBV"].HeaderText = "Bệnh viện";
                this.gridDanhMuc.Columns["DiaChiBV"].HeaderText = "Địa chỉ";
                this.gridDanhMuc.Columns["MaTinh"].HeaderText = "Mã Tỉnh/TP";
                this.gridDanhMuc.Columns["TenTinh"].HeaderText = "Tỉnh/TP";
            }
            catch (Exception exp)
            {
                LogFile.LogExceptionToFile(exp);
                throw;
            }
        }
        /// <summary>
        /// Lists banks joined to their province by the bank's province code. Only the bank name and
        /// code are searched, and results are ordered by bank code.
        /// </summary>
        private void TraCuuNganHang(string ma_ten)
        {
            try
            {
                IList<dmNganHang> nhList = IoC.Resolve<IdmNganHangService>().GetAll().ToList();
                IList<dmTinh> tinhList = IoC.Resolve<IdmTinhService>().GetAll().ToList();

                var result = nhList.Join(tinhList, nh => nh.ma_tinh, tinh => tinh.ma, (nh, tinh) => new { nganhang = nh, tinh })
                                           .Where(a => ma_ten == "" || (ma_ten != "" && a.nganhang.ten.UnsignString("").Contains(ma_ten) || a.nganhang.ma.UnsignString("").Contains(ma_ten)))
                                           .OrderBy(a => a.nganhang.ma)
                                           .Select(a => new
                                           {
                                               MaNganHang = a.nganhang.ma,
                                               TenNganHang = a.nganhang.ten,
                                               MaTinh = a.nganhang.ma_tinh,
                                               TenTinh = a.tinh.ten
                                           }).ToList();

                this.gridDanhMuc.DataSource = result;
                lbl_KetQuaTimKiem.Text = "Kết quả tìm kiếm: " + result.Count();
                this.gridDanhMuc.Columns["MaNganHang"].DisplayIndex = 0;
                this.gridDanhMuc.Columns["TenNganHang"].DisplayIndex = 1;
                this.gridDanhMuc.Columns["MaTinh"].DisplayIndex = 2;
                this.gridDanhMuc.Columns["TenTinh"].DisplayIndex = 3;
                this.gridDanhMuc.Columns["MaNganHang"].HeaderText = "Mã ngân hàng";
                this.gridDanhMuc.Columns["TenNganHang"].HeaderText = "Tên ngân hàng";
                this.gridDanhMuc.Columns["MaTinh"].HeaderText = "Mã Tỉnh/TP";
                this.gridDanhMuc.Columns["TenTinh"].HeaderText = "Tỉnh/TP";
                this.gridDanhMuc.Columns["MaNganHang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenNganHang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridDanhMuc.Columns["MaTinh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenTinh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch (Exception exp)
            {
                LogFile.LogExceptionToFile(exp);
                throw;
            }
        }
        /// <summary>
        /// Searches the disease catalog without any join. The name and code are always checked, and
        /// each of the four optional code fields is checked only when it is non-empty.
        /// </summary>
        private void TraCuuBenh(string ma_ten)
        {
            try
            {
                // The empty checks keep null optional codes out of UnsignString, so a disease
                // lacking, say, a TT46 code can still match on its other fields.
                var result = IoC.Resolve<IdmBenhDaiNgayService>().GetAll().ToList().Where(benh => ma_ten == "" || (ma_ten != "" && (benh.ten.UnsignString("").Contains(ma_ten) || benh.ma.UnsignString("").Contains(ma_ten) || (!string.IsNullOrEmpty(benh.ma_benh_icd10) && benh.ma_benh_icd10.UnsignString("").Contains(ma_ten)) || (!string.IsNullOrEmpty(benh.ma_benh_tt33) && benh.ma_benh_tt33.UnsignString("").Contains(ma_ten)) || (!string.IsNullOrEmpty(benh.ma_benh_tt34) && benh.ma_benh_tt34.UnsignString("").Contains(ma_ten)) || (!string.IsNullOrEmpty(benh.ma_benh_tt46) && benh.ma_benh_tt46.UnsignString("").Contains(ma_ten)))))
                    .OrderBy(benh => benh.ma)
                    .Select(benh => new
                    {
                        MaBenh = benh.ma,
                        TenBenh = benh.ten,
                        MaBenhICD10 = benh.ma_benh_icd10,
                        MaBenhTT33_BH = benh.ma_benh_tt33,
                        MaBenhTT34_BH = benh.ma_benh_tt34,
                        MaBenhTT46_BH = benh.ma_benh_tt46
                    }).ToList();

                this.gridDanhMuc.DataSource = result;
                lbl_KetQuaTimKiem.Text = "Kết quả tìm kiếm: " + result.Count();
                this.gridDanhMuc.Columns["MaBenh"].DisplayIndex = 0;
                this.gridDanhMuc.Columns["TenBenh"].DisplayIndex = 1;
                this.gridDanhMuc.Columns["MaBenhICD10"].DisplayIndex = 2;
                this.gridDanhMuc.Columns["MaBenhTT33_BH"].DisplayIndex = 3;
                this.gridDanhMuc.Columns["MaBenhTT34_BH"].DisplayIndex = 4;
                this.gridDanhMuc.Columns["MaBenhTT46_BH"].DisplayIndex = 5;
                this.gridDanhMuc.Columns["MaBenh"].HeaderText = "Mã bệnh";
                this.gridDanhMuc.Columns["TenBenh"].HeaderText = "Tên bệnh";
                this.gridDanhMuc.Columns["MaBenhICD10"].HeaderText = "Mã bệnh ICD10";
                this.gridDanhMuc.Columns["MaBenhTT33_BH"].HeaderText = "Mã bệnh TT33";
                this.gridDanhMuc.Columns["MaBenhTT34_BH"].HeaderText = "Mã bệnh TT34";
                this.gridDanhMuc.Columns["MaBenhTT46_BH"].HeaderText = "Mã bệnh TT46";
                this.gridDanhMuc.Columns["MaBenh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["TenBenh"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridDanhMuc.Columns["MaBenhICD10"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["MaBenhTT33_BH"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["MaBenhTT34_BH"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.gridDanhMuc.Columns["MaBenhTT46_BH"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch (Exception exp)
            {
                LogFile.LogExceptionToFile(exp);
                throw;
            }
        }

        /// <summary>
        /// Updates the heading and the search hint for the newly selected kind. For example, "-
        /// Bệnh viện" gives the heading "DANH MỤC - BỆNH VIỆN".
        /// </summary>
        private void cbxLoaiDanhMuc_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cbxLoaiDanhMuc = (System.Windows.Forms.ComboBox)sender;
            string selectedValue = ((ListItem)cbxLoaiDanhMuc.SelectedItem).Value;
            ListItem selectedItem = (ListItem)cbxLoaiDanhMuc.SelectedItem;
            lblTenDanhMuc.Text = "DANH MỤC " + selectedItem.Text.ToUpper();
            switch (selectedValue)
            {
                case "T":
                    {
                        SetToolTipTimKiem("Nhập vào Mã hoặc Tên tỉnh/ Huyện / Xã hoặc xa hơn nữa là Mã tỉnh/ Huyện / Xã !");
                        break;
                    }
                case "BV":
                    {
                        SetToolTipTimKiem("Nhập vào Mã hoặc Tên bệnh viện !");
                        break;
                    }
                case "NH":
                    {
                        SetToolTipTimKiem("Nhập vào Mã hoặc Tên ngân hàng !");
                        break;
                    }

                // BDM has no case, so selecting it leaves the tooltips as the previously selected
                // kind set them.
                default:
                    break;
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs even while a child control has focus. Escape closes the
        /// form and Enter runs the same search as the button.
        /// </summary>
        private void FTraCuuMa_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys keyData = e.KeyCode;
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return;
            }
            else if (keyData == System.Windows.Forms.Keys.Return)
            {
                TimKiem();
            }
            return;
        }

        /// <summary>
        /// Disposes the designer container when it was created, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top-docked title, a top-docked search panel and a fill-docked grid
        /// panel in a borderless 777x488 window whose minimum and maximum sizes pin that size.
        /// Controls added later to the form dock first, so the title takes the top edge, the search
        /// panel sits below it, and the grid fills the rest. btnTroLai carries DialogResult.Cancel,
        /// so it closes the form when shown modally. The grid is read-only and allows no row adds
        /// or deletes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTraCuuMa));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.btnTroLai = new System.Windows.Forms.Button();
            this.pnlTimKiem = new System.Windows.Forms.Panel();
            this.lbl_KetQuaTimKiem = new System.Windows.Forms.Label();
            this.btnTimKiem = new System.Windows.Forms.Button();
            this.txtTextSearch = new System.Windows.Forms.TextBox();
            this.cbxLoaiDanhMuc = new System.Windows.Forms.ComboBox();
            this.lblTuKhoa = new System.Windows.Forms.Label();
            this.lblLoaiDanhMuc = new System.Windows.Forms.Label();
            this.lblTenDanhMuc = new System.Windows.Forms.Label();
            this.pnlDanhMuc = new System.Windows.Forms.Panel();
            this.gridDanhMuc = new System.Windows.Forms.DataGridView();
            this.pnlTimKiem.SuspendLayout();
            this.pnlDanhMuc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDanhMuc)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.BackColor = System.Drawing.Color.FromArgb(0, 79, 158);
            this.lblTieuDe.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.White;
            this.lblTieuDe.Location = new System.Drawing.Point(3, 3);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTieuDe.Size = new System.Drawing.Size(771, 31);
            this.lblTieuDe.TabIndex = 2;
            this.lblTieuDe.Text = "Tra cứu mã danh mục";
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTroLai
            // 
            this.btnTroLai.BackColor = System.Drawing.Color.Transparent;
            this.btnTroLai.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTroLai.BackgroundImage")));
            this.btnTroLai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTroLai.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnTroLai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTroLai.Location = new System.Drawing.Point(750, 5);
            this.btnTroLai.Margin = new System.Windows.Forms.Padding(0);
            this.btnTroLai.Name = "btnTroLai";
            this.btnTroLai.Size = new System.Drawing.Size(20, 20);
            this.btnTroLai.TabIndex = 27;
            this.btnTroLai.UseVisualStyleBackColor = false;
            // 
            // pnlTimKiem
            // 
            this.pnlTimKiem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlTimKiem.Controls.Add(this.lbl_KetQuaTimKiem);
            this.pnlTimKiem.Controls.Add(this.btnTimKiem);
            this.pnlTimKiem.Controls.Add(this.txtTextSearch);
            this.pnlTimKiem.Controls.Add(this.cbxLoaiDanhMuc);
            this.pnlTimKiem.Controls.Add(this.lblTuKhoa);
            this.pnlTimKiem.Controls.Add(this.lblLoaiDanhMuc);
            this.pnlTimKiem.Controls.Add(this.lblTenDanhMuc);
            this.pnlTimKiem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTimKiem.Location = new System.Drawing.Point(3, 34);
            this.pnlTimKiem.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTimKiem.Name = "pnlTimKiem";
            this.pnlTimKiem.Size = new System.Drawing.Size(771, 123);
            this.pnlTimKiem.TabIndex = 28;
            // 
            // lbl_KetQuaTimKiem
            // 
            this.lbl_KetQuaTimKiem.AutoSize = true;
            this.lbl_KetQuaTimKiem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_KetQuaTimKiem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_KetQuaTimKiem.Location = new System.Drawing.Point(0, 102);
            this.lbl_KetQuaTimKiem.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.lbl_KetQuaTimKiem.Name = "lbl_KetQuaTimKiem";
            this.lbl_KetQuaTimKiem.Padding = new System.Windows.Forms.Padding(3, 0, 0, 8);
            this.lbl_KetQuaTimKiem.Size = new System.Drawing.Size(100, 21);
            this.lbl_KetQuaTimKiem.TabIndex = 6;
            this.lbl_KetQuaTimKiem.Text = "Kết quả tìm kiếm: ";
            this.lbl_KetQuaTimKiem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTimKiem
            // 
            this.btnTimKiem.BackColor = System.Drawing.Color.FromArgb(0, 79, 158);
            this.btnTimKiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimKiem.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnTimKiem.ForeColor = System.Drawing.SystemColors.Control;
            this.btnTimKiem.Location = new System.Drawing.Point(511, 41);
            this.btnTimKiem.Margin = new System.Windows.Forms.Padding(2);
            this.btnTimKiem.Name = "btnTimKiem";
            this.btnTimKiem.Size = new System.Drawing.Size(67, 48);
            this.btnTimKiem.TabIndex = 5;
            this.btnTimKiem.Text = "Tìm kiếm";
            this.btnTimKiem.UseVisualStyleBackColor = false;
            this.btnTimKiem.Click += new System.EventHandler(this.btnTimKiem_Click);
            // 
            // txtTextSearch
            // 
            this.txtTextSearch.Location = new System.Drawing.Point(224, 72);
            this.txtTextSearch.Margin = new System.Windows.Forms.Padding(2);
            this.txtTextSearch.Name = "txtTextSearch";
            this.txtTextSearch.Size = new System.Drawing.Size(267, 20);
            this.txtTextSearch.TabIndex = 4;
            // 
            // cbxLoaiDanhMuc
            // 
            this.cbxLoaiDanhMuc.FormattingEnabled = true;
            this.cbxLoaiDanhMuc.Location = new System.Drawing.Point(224, 41);
            this.cbxLoaiDanhMuc.Margin = new System.Windows.Forms.Padding(2);
            this.cbxLoaiDanhMuc.Name = "cbxLoaiDanhMuc";
            this.cbxLoaiDanhMuc.Size = new System.Drawing.Size(267, 21);
            this.cbxLoaiDanhMuc.TabIndex = 3;
            this.cbxLoaiDanhMuc.SelectedIndexChanged += new System.EventHandler(this.cbxLoaiDanhMuc_SelectedIndexChanged);
            // 
            // lblTuKhoa
            // 
            this.lblTuKhoa.AutoSize = true;
            this.lblTuKhoa.Location = new System.Drawing.Point(169, 74);
            this.lblTuKhoa.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTuKhoa.Name = "lblTuKhoa";
            this.lblTuKhoa.Size = new System.Drawing.Size(52, 13);
            this.lblTuKhoa.TabIndex = 2;
            this.lblTuKhoa.Text = "Từ khóa:";
            // 
            // lblLoaiDanhMuc
            // 
            this.lblLoaiDanhMuc.AutoSize = true;
            this.lblLoaiDanhMuc.Location = new System.Drawing.Point(141, 45);
            this.lblLoaiDanhMuc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLoaiDanhMuc.Name = "lblLoaiDanhMuc";
            this.lblLoaiDanhMuc.Size = new System.Drawing.Size(80, 13);
            this.lblLoaiDanhMuc.TabIndex = 1;
            this.lblLoaiDanhMuc.Text = "Loại danh mục:";
            // 
            // lblTenDanhMuc
            // 
            this.lblTenDanhMuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTenDanhMuc.AutoSize = true;
            this.lblTenDanhMuc.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTenDanhMuc.ForeColor = System.Drawing.Color.FromArgb(0, 79, 158);
            this.lblTenDanhMuc.Location = new System.Drawing.Point(304, 11);
            this.lblTenDanhMuc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTenDanhMuc.Name = "lblTenDanhMuc";
            this.lblTenDanhMuc.Size = new System.Drawing.Size(202, 21);
            this.lblTenDanhMuc.TabIndex = 0;
            this.lblTenDanhMuc.Text = "DANH MỤC";
            this.lblTenDanhMuc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDanhMuc
            // 
            this.pnlDanhMuc.Controls.Add(this.gridDanhMuc);
            this.pnlDanhMuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDanhMuc.Location = new System.Drawing.Point(3, 157);
            this.pnlDanhMuc.Margin = new System.Windows.Forms.Padding(2);
            this.pnlDanhMuc.Name = "pnlDanhMuc";
            this.pnlDanhMuc.Size = new System.Drawing.Size(771, 328);
            this.pnlDanhMuc.TabIndex = 29;
            // 
            // gridDanhMuc
            // 
            this.gridDanhMuc.AllowUserToAddRows = false;
            this.gridDanhMuc.AllowUserToDeleteRows = false;
            this.gridDanhMuc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridDanhMuc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDanhMuc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridDanhMuc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDanhMuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDanhMuc.Location = new System.Drawing.Point(0, 0);
            this.gridDanhMuc.Margin = new System.Windows.Forms.Padding(2);
            this.gridDanhMuc.Name = "gridDanhMuc";
            this.gridDanhMuc.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDanhMuc.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridDanhMuc.RowHeadersVisible = false;
            this.gridDanhMuc.RowTemplate.Height = 24;
            this.gridDanhMuc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridDanhMuc.Size = new System.Drawing.Size(771, 328);
            this.gridDanhMuc.TabIndex = 0;
            // 
            // FTraCuuMa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 79, 158);
            this.ClientSize = new System.Drawing.Size(777, 488);
            this.Controls.Add(this.pnlDanhMuc);
            this.Controls.Add(this.pnlTimKiem);
            this.Controls.Add(this.btnTroLai);
            this.Controls.Add(this.lblTieuDe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(777, 488);
            this.MinimumSize = new System.Drawing.Size(777, 488);
            this.Name = "FTraCuuMa";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tra cứu mã danh mục";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FTraCuuMa_KeyUp);
            this.pnlTimKiem.ResumeLayout(false);
            this.pnlTimKiem.PerformLayout();
            this.pnlDanhMuc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDanhMuc)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
