/*
 * Holds the shared state of the employee grid and the work around it. KhoiTaoGrid binds
 * lstNsLaoDong through bll to ultraGrid1 and wires the grid events, and the control's Load fills
 * the departments and refreshes. The worker class az calls LoadPage, which replaces lstNsLaoDong
 * with one numbered page and stores the record count in _totalRecord. isLoading suppresses change
 * tracking during binding; isDataChanged is set by the event handlers and cleared by a successful
 * SaveData, which ProcessData runs on the control's thread. LuuNghiViec marks one employee as
 * having left in its own transaction, and InitializeComponent lays out the search bar, paging bar,
 * toolbar and grid.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils;

namespace JALRERO.Frm
{
    // The parts of the employee grid that its pieces call and none holds: the layout, the page loader, the save
    // of the edited rows and the grid's own handlers.
    public partial class UCNhanSu_Grid
    {
        /// <summary>Rows were edited, added or deleted since the last load or save.</summary>
        private bool isDataChanged;

        /// <summary>The grid is being bound: its events are not edits.</summary>
        private bool isLoading;

        // Rows deleted in the grid, removed from the database on save
        private readonly List<NsLaoDongModel> lstNsLaoDongXoa = new List<NsLaoDongModel>();
        /// <summary>
        /// Appendix and member deletions are kept beside the employee ones, but SaveData sends only
        /// employee IDs; all three lists are emptied together on a successful save.
        /// </summary>
        private readonly List<TK1TS_PhuLuc_595_Model> lstNsPhuLucXoa = new List<TK1TS_PhuLuc_595_Model>();
        private readonly List<TK1TS_ThanhVien_595_Model> lstNsThanhVienXoa = new List<TK1TS_ThanhVien_595_Model>();

        private static string GetString(int id)
        {
            return RuntimeSupport.HiddenStrings.Get(id);
        }

        /// <summary>Settings of the program (appSettings).</summary>
        private static class CauHinh
        {
            internal static string GetParam(string key, string defaultValue)
            {
                // A key absent from appSettings gives the indexer's null, so defaultValue is
                // returned.
                return ConfigurationManager.AppSettings[key] ?? defaultValue;
            }
        }

        /// <summary>The gateway is usable when the user has signed in with an account.</summary>
        private static class ConnectGateWay
        {
            internal static bool IsConnected
            {
                // True only when a context exists and both TenDangNhap and MatKhauMaHoa are
                // non-empty; no connection is actually tried.
                get
                {
                    ThongTin thongTin = CurrentContext.ThongTinChung;
                    return thongTin != null && !string.IsNullOrEmpty(thongTin.TenDangNhap) && !string.IsNullOrEmpty(thongTin.MatKhauMaHoa);
                }
            }
        }

        /// <summary>Loads one page of employees on a worker thread while the waiting form shows.</summary>
        private class az
        {
            internal UCNhanSu_Grid rw;
            internal List<NsLaoDongModel> lstNhanSu;
            internal FLoading1 waitingForm;

            /// <summary>
            /// Runs off the UI thread. rw supplies the query, and total comes back by ref into
            /// _totalRecord. A failure is only logged, which leaves lstNhanSu null. StopRunning in
            /// finally always releases the waiting form.
            /// </summary>
            internal void ry()
            {
                try
                {
                    int total = 0;
                    lstNhanSu = rw.LoadPage(ref total);
                    rw._totalRecord = total;
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
                finally
                {
                    waitingForm.StopRunning();
                }
            }
        }

        /// <summary>
        /// Search filters set by btnTimKiem_Click and reused by every page load until the next
        /// search.
        /// </summary>
        private string keyword = string.Empty;
        private string maPhongBan = string.Empty;

        /// <summary>The current page of the unit's active employees, with their TK1-TS appendix.</summary>
        private List<NsLaoDongModel> LoadPage(ref int total)
        {
            // Without a context the query runs with an empty unit ID.
            string toChucId = CurrentContext.ThongTinChung == null ? string.Empty : CurrentContext.ThongTinChung.IdDonVi;
            if (_thePage < 1) _thePage = 1;
            List<NsLaoDongModel> list = new NsLaoDongModel_Service().TimKiemNhanSu(toChucId, keyword, maPhongBan, _thePage, _maxRecord, ref total);
            // An empty page while records remain means the page number ran past the end, for
            // example after deletions; the query is repeated once at TotalPage.
            if (list.Count == 0 && total > 0 && _thePage > 1)
            {
                _thePage = TotalPage;
                list = new NsLaoDongModel_Service().TimKiemNhanSu(toChucId, keyword, maPhongBan, _thePage, _maxRecord, ref total);
            }
            // STT continues across pages: page 3 with _maxRecord 20 numbers its rows 41, 42 and
            // on.
            int stt = (_thePage - 1) * _maxRecord;
            foreach (NsLaoDongModel item in list)
            {
                item.STT = ++stt;
                // A null appendix list is replaced by an empty one.
                if (item.ListTK1TS_PhuLuc_595 == null)
                    item.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
            }
            // lstNsLaoDong becomes this page, which SaveData later walks.
            lstNsLaoDong = list;
            return list;
        }

        /// <summary>Writes the grid's rows of the current page and removes the deleted ones.</summary>
        public bool SaveData()
        {
            // UpdateData commits a cell still being edited to its bound model first, so the last
            // typed value is saved.
            ultraGrid1.UpdateData();
            string toChucId = CurrentContext.ThongTinChung == null ? string.Empty : CurrentContext.ThongTinChung.IdDonVi;
            List<nsLaoDong> lstSave = new List<nsLaoDong>();
            foreach (NsLaoDongModel model in lstNsLaoDong)
            {
                // Rows with a blank HoTen, such as an untouched added row, are not saved.
                if (string.IsNullOrWhiteSpace(model.HoTen))
                    continue;
                // New rows get an ID and, when missing, the current unit's ToChucID before
                // conversion.
                if (model.ID == Guid.Empty)
                    model.ID = Guid.NewGuid();
                if (string.IsNullOrEmpty(model.ToChucID))
                    model.ToChucID = toChucId;
                nsLaoDong entity = new nsLaoDong();
                ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(model, entity);
                lstSave.Add(entity);
            }
            // Deleted rows that were never saved still hold Guid.Empty and are left out of the
            // delete list.
            List<Guid> deletedId = lstNsLaoDongXoa.Where(x => x.ID != Guid.Empty).Select(x => x.ID).ToList();
            string message;
            bool ok = new NsLaoDongModel_Service().Update(deletedId, lstSave, out message);
            // Only success clears the flag and the delete lists; after a failure they are kept for
            // the next attempt.
            if (ok)
            {
                isDataChanged = false;
                lstNsLaoDongXoa.Clear();
                lstNsPhuLucXoa.Clear();
                lstNsThanhVienXoa.Clear();
            }
            return ok;
        }

        /// <summary>Save button: writes the rows (the grid's save job).</summary>
        private bool ProcessData()
        {
            try
            {
                // Invoke runs SaveData on the control's thread, since it reads the grid; any
                // exception, including one from the save itself, is logged and reported as false.
                return (bool)Invoke(new Func<bool>(SaveData));
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        /// <summary>Writes the grid, as shown, to an Excel file.</summary>
        private void ExportToFile(string fileName)
        {
            new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter().Export(ultraGrid1, fileName);
        }

        /// <summary>Marks the employee as having left the unit; the list of employees who left shows them.</summary>
        private bool LuuNghiViec(Guid laoDongId, InsLaoDongService nsLaoDongService, FLoading1 frmWaiting)
        {
            object tran = nsLaoDongService.BeginTran();
            try
            {
                nsLaoDong laoDong = nsLaoDongService.Getbykey(laoDongId);
                if (laoDong == null)
                    return false;
                // The employee is marked by amnd_state "Nghi" together with the current time in
                // amnd_date.
                laoDong.amnd_state = "Nghi";
                laoDong.amnd_date = DateTime.Now;
                nsLaoDongService.Update(laoDong);
                nsLaoDongService.CommitTran(tran);
                // the refresh after the mark saves the page's rows when edited (the mark is an edit): the row says so too
                foreach (NsLaoDongModel model in lstNsLaoDong.Where(x => x.ID == laoDongId))
                    model.amnd_state = laoDong.amnd_state;
                return true;
            }
            catch (Exception ex)
            {
                // A failure rolls back, logs and returns false.
                nsLaoDongService.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex);
                return false;
            }
            finally
            {
                frmWaiting.StopRunning();
                // Whatever the result, the waiting form stops and a refresh is queued on the UI
                // thread with BeginInvoke, so it runs after this method returns.
                BeginInvoke(new Action(RefreshGrid));
            }
        }

        private void KhoiTaoGrid()
        {
            UltraGridOverride ovr = ultraGrid1.DisplayLayout.Override;
            // New rows are added through a template row at the bottom; MultiBand shows child bands
            // under each employee.
            ovr.AllowAddNew = AllowAddNew.TemplateOnBottom;
            ovr.AllowDelete = DefaultableBoolean.True;
            ovr.AllowUpdate = DefaultableBoolean.True;
            ovr.CellClickAction = CellClickAction.EditAndSelectText;
            ultraGrid1.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
            // bll gets the list before the grid gets bll, so the first binding already sees
            // lstNsLaoDong.
            bll.DataSource = lstNsLaoDong;
            ultraGrid1.DataSource = bll;
            // The Load handler fills the department list before the first refresh.
            Load += (s, e) => { LoadPhongBan(); RefreshGrid(); };
            ultraGrid1.CellChange += grid_nsLaoDong_CellChange;
            // AfterRowInsert has two handlers, added in this order: Grid_InitializeRow, then the
            // lambda that flags the change unless a load is running.
            ultraGrid1.AfterRowInsert += Grid_InitializeRow;
            ultraGrid1.AfterRowsDeleted += (s, e) => { if (!isLoading) isDataChanged = true; };
            ultraGrid1.AfterRowInsert += (s, e) => { if (!isLoading) isDataChanged = true; };
        }

        private void ultraGrid1_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Same isLoading guard as the other handlers; AddGridData then receives the edit.
            if (isLoading) return;
            isDataChanged = true;
            AddGridData(sender, e);
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
        }

        private void ultraGrid1_AfterCellActivate(object sender, EventArgs e)
        {
        }

        private void ultraGrid1_AfterRowUpdate(object sender, RowEventArgs e)
        {
            if (!isLoading) isDataChanged = true;
        }

        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            // A new search always restarts at page 1; a null department value becomes an empty
            // filter.
            keyword = ultraTextEditor1.Text ?? string.Empty;
            maPhongBan = ultraComboEditor1.Value == null ? string.Empty : ultraComboEditor1.Value.ToString();
            _thePage = 1;
            RefreshGrid();
        }

        private UltraButton btnGhi, btnXoa, btnXoaTatCa, btnImportExcel;

        /// <summary>
        /// WinForms docks controls in reverse order of addition. panel1, added last, docks first at
        /// the top, and flowLayoutPanel1 then takes the bottom. ultraPanel1, added first, fills
        /// what remains, so changing the order changes the area the grid gets. The save, delete,
        /// delete-all and import buttons sit in the paging bar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            label1 = new Label();
            cboSoBanGhi = new ComboBox();
            label2 = new Label();
            ultraButton1 = new UltraButton();
            label3 = new Label();
            ultraComboEditor1 = new UltraComboEditor();
            label4 = new Label();
            ultraTextEditor1 = new UltraTextEditor();
            btnTimKiem = new UltraButton();
            ReSet = new UltraButton();
            cmdChonTatCa = new UltraButton();
            btnChuyenSapNhap = new UltraButton();
            ButtonDSPL = new UltraButton();
            ButtonUpload = new UltraButton();
            pictureBox1 = new PictureBox();
            linkLabel1 = new LinkLabel();
            pictureBox2 = new PictureBox();
            linkLabel2 = new LinkLabel();
            pictureBox3 = new PictureBox();
            linkLabel3 = new LinkLabel();
            pictureBox4 = new PictureBox();
            linkLabel4 = new LinkLabel();
            linkLabel5 = new LinkLabel();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            ultraPanel1 = new UltraPanel();
            ultraGrid1 = new UltraGrid();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ultraButton2 = new UltraButton();
            ultraButton3 = new UltraButton();
            ultraLabel2 = new UltraLabel();
            ultraButton4 = new UltraButton();
            ultraButton5 = new UltraButton();
            ultraLabel1 = new UltraLabel();
            imageList1 = new ImageList(components);
            SuspendLayout();

            // Top bar: search, department, page size, actions
            panel1.Dock = DockStyle.Top;
            panel1.Height = 64;
            panel1.Name = "panel1";
            label3.Text = "Phòng ban";
            label3.AutoSize = true;
            label3.Location = new Point(6, 10);
            ultraComboEditor1.Location = new Point(76, 6);
            ultraComboEditor1.Size = new Size(200, 21);
            ultraComboEditor1.Name = "ultraComboEditor1";
            label4.Text = "Tìm kiếm";
            label4.AutoSize = true;
            label4.Location = new Point(286, 10);
            ultraTextEditor1.Location = new Point(350, 6);
            ultraTextEditor1.Size = new Size(200, 21);
            ultraTextEditor1.Name = "ultraTextEditor1";
            btnTimKiem.Text = "Tìm kiếm (F3)";
            btnTimKiem.Location = new Point(556, 4);
            btnTimKiem.Size = new Size(100, 25);
            btnTimKiem.Name = "btnTimKiem";
            btnTimKiem.Click += btnTimKiem_Click;
            label1.Text = "Số bản ghi";
            label1.AutoSize = true;
            label1.Location = new Point(666, 10);
            cboSoBanGhi.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSoBanGhi.Items.AddRange(new object[] { "20", "50", "100", "200", "500" });
            cboSoBanGhi.Location = new Point(736, 6);
            cboSoBanGhi.Size = new Size(60, 21);
            cboSoBanGhi.Name = "cboSoBanGhi";
            ReSet.Text = "Làm mới (F5)";
            ReSet.Location = new Point(6, 34);
            ReSet.Size = new Size(100, 25);
            ReSet.Name = "ReSet";
            ReSet.Click += (s, e) => RefreshGrid();
            ultraButton1.Text = "Thêm dòng";
            ultraButton1.Click += btnInsertRow_Click;
            ultraButton1.Location = new Point(110, 34);
            ultraButton1.Size = new Size(90, 25);
            ultraButton1.Name = "ultraButton1";
            cmdChonTatCa.Text = "Chọn tất cả (F11)";
            cmdChonTatCa.Location = new Point(204, 34);
            cmdChonTatCa.Size = new Size(90, 25);
            cmdChonTatCa.Name = "cmdChonTatCa";
            btnChuyenSapNhap.Text = "Chuyển sáp nhập (F9)";
            btnChuyenSapNhap.Location = new Point(298, 34);
            btnChuyenSapNhap.Size = new Size(90, 25);
            btnChuyenSapNhap.Name = "btnChuyenSapNhap";
            ButtonDSPL.Text = "Danh sách phụ lục (F8)";
            ButtonDSPL.Location = new Point(392, 34);
            ButtonDSPL.Size = new Size(100, 25);
            ButtonDSPL.Name = "ButtonDSPL";
            ButtonUpload.Text = "Đẩy lên máy chủ (F2)";
            ButtonUpload.Location = new Point(496, 34);
            ButtonUpload.Size = new Size(110, 25);
            ButtonUpload.Name = "ButtonUpload";
            linkLabel1.Text = "Lấy từ máy chủ";
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(612, 40);
            linkLabel1.Name = "linkLabel1";
            linkLabel2.Text = "Xuất Excel";
            linkLabel2.AutoSize = true;
            linkLabel2.Location = new Point(712, 40);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.LinkClicked += lnkExport_LinkClicked;
            linkLabel3.Text = "Phòng ban";
            linkLabel3.AutoSize = true;
            linkLabel3.Location = new Point(782, 40);
            linkLabel3.Name = "linkLabel3";
            linkLabel4.Text = "Tải file mẫu";
            linkLabel4.AutoSize = true;
            linkLabel4.Location = new Point(852, 40);
            linkLabel4.Name = "linkLabel4";
            linkLabel5.Text = "Hướng dẫn";
            linkLabel5.AutoSize = true;
            linkLabel5.Location = new Point(932, 40);
            linkLabel5.Name = "linkLabel5";
            foreach (PictureBox picture in new[] { pictureBox1, pictureBox2, pictureBox3, pictureBox4 })
            {
                picture.Size = new Size(16, 16);
                picture.Visible = false;
            }
            textBox1.Visible = false;
            textBox2.Visible = false;
            panel1.Controls.AddRange(new Control[] { label3, ultraComboEditor1, label4, ultraTextEditor1, btnTimKiem, label1, cboSoBanGhi,
                ReSet, ultraButton1, cmdChonTatCa, btnChuyenSapNhap, ButtonDSPL, ButtonUpload, linkLabel1, linkLabel2, linkLabel3,
                linkLabel4, linkLabel5, pictureBox1, pictureBox2, pictureBox3, pictureBox4, textBox1, textBox2 });

            // Paging bar
            flowLayoutPanel1.Dock = DockStyle.Bottom;
            flowLayoutPanel1.Height = 30;
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            ultraButton2.Text = "<<";
            ultraButton3.Text = "<";
            ultraButton4.Text = ">";
            ultraButton5.Text = ">>";
            foreach (UltraButton button in new[] { ultraButton2, ultraButton3, ultraButton4, ultraButton5 })
                button.Size = new Size(32, 24);
            ultraLabel2.AutoSize = true;
            ultraLabel1.AutoSize = true;
            flowLayoutPanel1.Controls.AddRange(new Control[] { ultraButton2, ultraButton3, ultraLabel2, ultraButton4, ultraButton5, ultraLabel1 });
            ultraButton2.Click += btnFirstPage_Click;
            ultraButton3.Click += btnPreviousPage_Click;
            ultraButton4.Click += btnNextPage_Click;
            ultraButton5.Click += btnLastPage_Click;
            linkLabel3.LinkClicked += (s, e) => button_SuaCot_Click(s, e);
            linkLabel4.LinkClicked += linkLabel_Download_LinkClicked;
            linkLabel5.LinkClicked += linkLabel_HuongDan_LinkClicked;

            // Save, delete, delete all and Excel import (UCNhanSu_Grid.Toolbar)
            btnGhi = new UltraButton { Text = "Ghi", Size = new Size(70, 24), Name = "btnGhi" };
            btnXoa = new UltraButton { Text = "Xóa", Size = new Size(70, 24), Name = "btnXoa" };
            btnXoaTatCa = new UltraButton { Text = "Xóa tất cả", Size = new Size(80, 24), Name = "btnXoaTatCa" };
            btnImportExcel = new UltraButton { Text = "Nhập Excel", Size = new Size(80, 24), Name = "btnImportExcel" };
            btnGhi.Click += InsToolGhi_Click;
            btnXoa.Click += InsToolXoa_Click;
            btnXoaTatCa.Click += InsToolXoaTatCa_Click;
            btnImportExcel.Click += InsToolImportEx_Click;
            flowLayoutPanel1.Controls.AddRange(new Control[] { btnGhi, btnXoa, btnXoaTatCa, btnImportExcel });

            // Grid
            ultraPanel1.Dock = DockStyle.Fill;
            ultraPanel1.Name = "ultraPanel1";
            ultraGrid1.Dock = DockStyle.Fill;
            ultraGrid1.Name = "ultraGrid1";
            ultraPanel1.ClientArea.Controls.Add(ultraGrid1);

            Controls.Add(ultraPanel1);
            Controls.Add(flowLayoutPanel1);
            Controls.Add(panel1);
            Name = "UCNhanSu_Grid";
            Size = new Size(1000, 600);
            ResumeLayout(false);
        }
    }
}
