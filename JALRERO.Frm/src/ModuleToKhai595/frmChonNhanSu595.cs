/*
 * Holds the dialog's state and its search, paging and confirm logic. TimKiem asks the labour
 * service for one 20-row page matching the keyword and the selected department, copies it into
 * _dsTimKiem and updates the page and total labels. The Layout handlers then move people from that
 * list into _dsDaChon. On confirm, each chosen person is reloaded in full and their appendix and
 * salary fields are adjusted to the declaration round's procedure. The result is left in the
 * public ListResult for the caller after DialogResult.OK.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using DataObject;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class frmChonNhanSu595 : Form
    {
        /// <summary>
        /// _page is the current 1-based page; _tpage is the page count from the last search, and 0
        /// when nothing matched.
        /// </summary>
        int _page = 1;
        int _tpage = 1;

        readonly NsLaoDongModel_Service uService = new NsLaoDongModel_Service();
        readonly BindingSource _datasource1 = new BindingSource();
        readonly BindingSource _datasource = new BindingSource();
        readonly List<NhanSu> _dsTimKiem = new List<NhanSu>();
        readonly List<NhanSu> _dsDaChon = new List<NhanSu>();
        readonly tkDotKeKhai _tkDot;
        /// <summary>
        /// Resolved from the IoC container when the form is created; the constructor uses it to
        /// fill the department list.
        /// </summary>
        InsPhongBan595Service uService_PB = IoC.Resolve<InsPhongBan595Service>();
        private readonly List<D02TS_LaoDong_595_Model> list_dstheokdpl;
        /// <summary>
        /// Filled by btnDongY_Click and keyed by labourer ID; the caller reads it after the dialog
        /// returns OK.
        /// </summary>
        public Dictionary<Guid, NsLaoDongModel> ListResult = new Dictionary<Guid, NsLaoDongModel>();

        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label1;
        private Button button1;
        private Button button2;
        private Label label2;
        private Panel panel6;
        private Panel panel7;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Label lblTotalRow;
        private Label label3;
        private Label lblSoLuongChon;
        private Label label4;
        private UltraTextEditor txt_Keyword;
        private Label lblNum;
        private DataGridView grdTraCuu;
        private DataGridView dgv;
        private Button button7;
        private CheckBox checkBox1;
        private Button button8;
        private Button button9;
        private DataGridViewImageColumn colIcon1;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;
        private DataGridViewTextBoxColumn col4;
        private DataGridViewImageColumn colIcon2;
        private DataGridViewTextBoxColumn col5;
        private DataGridViewTextBoxColumn col6;
        private DataGridViewTextBoxColumn col7;
        private DataGridViewTextBoxColumn col8;
        private UltraComboEditor cbo_phongban;
        private Label lbl_HieuLuc;
        private PictureBox pictureBox1;

        public frmChonNhanSu595()
        {
            InitializeComponent();
            try
            {
                this.Text = this.Text + CurrentContext.ThongTinChung.TenDonVi;
                List<nsPhongBan595> list = uService_PB.LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi);
                cbo_phongban.DataSource = list;
                cbo_phongban.ValueMember = "ID";
                cbo_phongban.DisplayMember = "ten";
                cbo_phongban.SelectedIndex = 0;
                // Load is hooked only when the department list loads without error. After an
                // exception the form opens with no bound grids and no first search.
                this.Load += frmChonNhanSu595_Load;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
            this.lbl_HieuLuc.Tag = this;
        }

        void GanNguonDuLieu()
        {
            // Both grids stay bound to these same list objects for the form's lifetime. Later
            // updates only clear or add to _dsTimKiem and _dsDaChon and then call ResetBindings.
            _datasource.DataSource = _dsTimKiem;
            _datasource.ResetBindings(true);
            grdTraCuu.DataSource = _datasource;
            _datasource1.DataSource = _dsDaChon;
            _datasource1.ResetBindings(true);
            dgv.DataSource = _datasource1;
        }
        void TimKiem()
        {
            int _totalRow = 0;
            uService_PB.GetAll();
            // The department value is read with ToString, so a search needs a selected department.
            List<NsLaoDongModel> _result = uService.TimKiemNhanSu(CurrentContext.ThongTinChung.IdDonVi, txt_Keyword.Text, cbo_phongban.Value.ToString(), _page, 20, ref _totalRow);
            _dsTimKiem.Clear();
            foreach (NsLaoDongModel emp in _result)
            {
                NhanSu NhanSu = new NhanSu
                {
                    ID = emp.ID,
                    MaSoJALRERO = emp.MasoJALRERO,
                    HoTen = emp.HoTen,
                    CMND = emp.CMND,
                    NgaySinh = emp.NgaySinh,
                };
                _dsTimKiem.Add(NhanSu);
            }
            // The page count rounds up. For 45 rows, 45/20 gives 2 with remainder 5, so there are
            // 3 pages; 40 rows give exactly 2; 0 rows give 0, and the label reads 0/0.
            _tpage = _totalRow % 20 == 0 ? _totalRow / 20 : _totalRow / 20 + 1;
            lblNum.Text = (_tpage == 0 ? 0 : _page) + "/" + _tpage;
            _datasource.ResetBindings(false);
            lblTotalRow.Text = _totalRow.ToString();
        }

        private void CapNhatDanhSachChon()
        {
            _datasource1.ResetBindings(false);
            lblSoLuongChon.Text = _datasource1.Count.ToString();
            // With more than one row, the grid scrolls so the last-added person is in view.
            if (dgv.Rows.Count > 1)
            {
                dgv.FirstDisplayedScrollingRowIndex = dgv.RowCount - 1;
            }
        }

        private void frmChonNhanSu595_Load(object sender, EventArgs e)
        {
            // Unhooking makes the binding and the first search run only once.
            this.Load -= frmChonNhanSu595_Load;
            try
            {
                GanNguonDuLieu();
                TimKiem();
                txt_Keyword.Focus();
            }
            catch (Exception exx)
            {
                LogFile.LogExceptionToFile(exx, LogFileType.Error, "");
            }
        }

        private void txt_Keyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                // Enter starts a search. A one-character keyword is refused, while an empty one is
                // searched.
                if (txt_Keyword.Text != "" && txt_Keyword.Text.Length < 2)
                {
                    System.Windows.Forms.ZMessageNotify.OkInformation("Cảnh báo", "Nhập ít nhất 2 kí tự!");
                    return;
                }
                _page = 1;
                TimKiem();
            }
        }

        private void btnTruoc_Click(object sender, EventArgs e)
        {
            _page--;
            if (_page < 1)
            {
                _page = 1;
            }
            TimKiem();
        }

        private void btnSau_Click(object sender, EventArgs e)
        {
            _page++;
            // Clamped to the page count from the previous search.
            if (_page > _tpage)
            {
                _page = _tpage;
            }
            TimKiem();
        }

        private void btnDau_Click(object sender, EventArgs e)
        {
            _page = 1;
            TimKiem();
        }

        private void btnCuoi_Click(object sender, EventArgs e)
        {
            _page = _tpage;
            TimKiem();
        }

        private void btnDongY_Click(object sender, EventArgs e)
        {
            foreach (NhanSu nhanSu in _dsDaChon)
            {
                var emp = uService.LayThongTinLaoDongVaPhuLuc(nhanSu.ID);
                // People the service cannot return are left out of ListResult.
                if (emp == null) continue;
                // For the appendix procedure, a person is taken only once and only when the form
                // received a D02 list. That list must also have no row with the same labourer ID.
                if ((_tkDot != null && _tkDot.ma_quy_trinh == MaThuTucPhuLucD02))
                {
                    if (!ListResult.ContainsKey(emp.ID) && list_dstheokdpl != null && !list_dstheokdpl.Exists(x => x.ID_LaoDong_595 == emp.ID))
                    {
                        var d02_tkTS = emp.ListTK1TS_PhuLuc_595?.FirstOrDefault();
                        if (d02_tkTS != null)
                        {
                            // The appendix is tied to this labourer and detached from any transfer
                            // record. Its members point at the labourer, carry no appendix ID and
                            // bind to the appendix row ID.
                            d02_tkTS.ID_LaoDong_595 = emp.ID;
                            d02_tkTS.ID_HoSoChuyen = Guid.Empty;
                            foreach (var item in d02_tkTS.ListThanhVien_595)
                            {
                                item.ID_LaoDong_595 = emp.ID;
                                item.ID_HoSoChuyen = Guid.Empty;
                                item.ID_PhuLuc_595 = Guid.Empty;
                                item.ID_LaoDong_Binding = d02_tkTS.ID;
                            }
                        }
                        ListResult.Add(emp.ID, emp);
                    }
                }
                else
                {
                    // For the plain D02 procedure, the current salary and allowances move into the
                    // _DK fields and the current fields are cleared.
                    if ((_tkDot != null && _tkDot.ma_quy_trinh == MaThuTucD02))
                    {
                        emp.TienLuong_DK = emp.TienLuong; emp.PhuCapCV_DK = emp.PhuCapCV; emp.PhuCapTNNghe_DK = emp.PhuCapTNNghe;
                        emp.PhuCapTNVK_DK = emp.PhuCapTNVK; emp.TienLuong = null; emp.PhuCapCV = null; emp.PhuCapTNNghe = null; emp.PhuCapTNVK = null;
                    }
                    var d02_tkTS = emp.ListTK1TS_PhuLuc_595?.FirstOrDefault();
                    if (d02_tkTS != null)
                    {
                        d02_tkTS.ID_LaoDong_595 = emp.ID;
                        d02_tkTS.ID_HoSoChuyen = Guid.Empty;
                        foreach (var item in d02_tkTS.ListThanhVien_595)
                        {
                            // In this branch, members link to the appendix through ID_PhuLuc_595
                            // rather than to the labourer.
                            item.ID_LaoDong_595 = Guid.Empty;
                            item.ID_HoSoChuyen = Guid.Empty;
                            item.ID_PhuLuc_595 = d02_tkTS.ID;
                            item.ID_LaoDong_Binding = d02_tkTS.ID;
                        }
                    }
                    // _dsDaChon holds each ID once, so the keys added in one pass do not repeat.
                    ListResult.Add(emp.ID, emp);
                }
            }
            // The tax code and NguoiChuTri fill each other: if one is blank it takes the other's
            // value, and if both are blank they stay blank.
            foreach (var item in ListResult)
            {
                string masothue = ListResult[item.Key].MaSoThue;
                if (string.IsNullOrWhiteSpace(masothue))
                {
                    masothue = ListResult[item.Key].NguoiChuTri;
                }
                if (string.IsNullOrWhiteSpace(ListResult[item.Key].NguoiChuTri))
                {
                    ListResult[item.Key].NguoiChuTri = masothue;
                }
                if (string.IsNullOrWhiteSpace(ListResult[item.Key].MaSoThue))
                {
                    ListResult[item.Key].MaSoThue = masothue;
                }
            }
            // OK tells the caller that ListResult is ready to read.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnHuy_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
