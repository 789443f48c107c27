/*
 * Shows a paged history of registration records for the current unit, fetched from a gateway
 * service into an Infragistics grid. LoadLichSuDangKy fetches on a background thread while a modal
 * loading form waits on the UI thread. The worker maps each record into a display row and binds
 * the rows through ThreadProcess.MyInvoke, then closes the form. After the dialog returns, it
 * recomputes the page count and refreshes the labels. The paging buttons, the reload button and F5
 * change or keep _pageIndex and call the same loader. Grid columns come from an XML column
 * configuration, and each row's detail button opens a dialog built from that row's cell values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils.Core;
using JALRERO.Utils.View;
using System.Threading;
using JALRERO.Utils;
using JALRERO.Frm.Utils;
using JALRERO.Enum;
using JALRERO.Services.CacheLayer;
using JALRERO.Core.Domain;
using JALRERO.Utils.Sign;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// User control hosting the registration history grid with local paging controls below it.
    /// </summary>
    public class FDangKyLichSu : UserControl
    {
        #region "khai báo biến"
        // biến khai báo cấu hình file cột
        private Dictionary<string, CauHinhCotGrid> lstCauHinhCotGrid;
        // biến gán property
        private readonly PropertyDefault<RegistrationInfoView> _propertyDefault;

        private List<RegistrationInfoView> _lstView;
        // biến khai báo dùng cho load load data cho lưới phân trang local
        private int _pageSize;  // _pageSize biến số bản ghi hiển thị trên 1 trang  
        /// <summary>
        /// Zero-based page index sent to the gateway; the page label shows it plus one.
        /// </summary>
        private int _pageIndex; // _pageIndex biến số trang hiện tại
        /// <summary>
        /// Written by the worker thread in LoadLichSuDangKy and read on the UI thread only after
        /// the loading dialog has closed; set to 0 when nothing comes back.
        /// </summary>
        private int _totalRecord; // _totalRecord biến tổng số bản ghi    
        /// <summary>
        /// Ceiling of _totalRecord / _pageSize, recomputed after every load; the paging buttons use
        /// it to wrap around.
        /// </summary>
        private int _totalPage; // _totalPage biến tổng số trang  
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlContent;
        public UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel pnlHeader;
        private Infragistics.Win.Misc.UltraButton btnTaiLai;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel pnlAction;
        private Infragistics.Win.Misc.UltraLabel lblSoBanGhi;
        private System.Windows.Forms.FlowLayoutPanel flpPhanTrang;
        private Infragistics.Win.Misc.UltraButton btnTrangDau;
        private Infragistics.Win.Misc.UltraButton btnTrangTruoc;
        private Infragistics.Win.Misc.UltraLabel lblTrangHienTai;
        private Infragistics.Win.Misc.UltraButton btnTrangTiep;
        private Infragistics.Win.Misc.UltraButton btnTrangCuoi;

        /// <summary>
        /// Fixes the page size at 20 before the designer code runs, then binds an empty list so the
        /// grid starts with no rows.
        /// </summary>
        public FDangKyLichSu()
        {
            _propertyDefault = new PropertyDefault<RegistrationInfoView>();
            _lstView = new List<RegistrationInfoView>();
            _pageSize = 20;
            InitializeComponent();
            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.DataSource = new List<RegistrationInfoView>();
        }

        private void btnTaiLai_Click(object sender, EventArgs e)
        {
            LoadLichSuDangKy();
        }

        /// <summary>
        /// Applies the shared grid setup, reloads the column configuration and applies it to the
        /// grid; the string returned through c is not used here.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            JALRERO.Frm.Utils.UIGrid.FixGrid(ugDanhSach, false, false);
            lstCauHinhCotGrid = LoadCauHinhCotGrid();
            var band = e.Layout.Bands[0];
            string c = string.Empty;
            JALRERO.Frm.Utils.UIGrid.FixGridInTeamplate(ugDanhSach, lstCauHinhCotGrid, out c, true, 0);
        }

        private Dictionary<string, CauHinhCotGrid> LoadCauHinhCotGrid()
        {
            var lstCauHinhCotGrids = new Dictionary<string, CauHinhCotGrid>();
            // The path is the application startup folder plus a resource format filled with the
            // configuration file name; a missing file yields an empty dictionary.
            string pathXML = Application.StartupPath + string.Format(JALRERO.Frm.Properties.Resources.MauDuongDanCauHinh, JALRERO.Frm.Properties.Resources.CauHinhCotGridXML);
            // Nếu tồn tại file save cấu hình
            if (System.IO.File.Exists(pathXML))
            {
                List<CauHinhCotGrid> cauhinhCotGridXML = System.Xml.GenerateXML.ReadFile<CauHinhCotGrid>(pathXML);
                // If no entry has a saved position (all ViTriCot are -1), entries are numbered in
                // file order from the dictionary count, which is 0 here, so three such entries get
                // 0, 1 and 2.
                if (cauhinhCotGridXML.All(c => c.ViTriCot == -1))
                {
                    int index = lstCauHinhCotGrids.Count;
                    foreach (CauHinhCotGrid p in cauhinhCotGridXML)
                    {
                        p.ViTriCot = index++;
                    }
                }
                // The dictionary is still empty, so this keeps every entry, sorted by position,
                // and marks all of them as in use.
                List<CauHinhCotGrid> result = cauhinhCotGridXML.Where(p => lstCauHinhCotGrids.All(c => c.Value.KeyCot != p.KeyCot)).Select(a => a).OrderBy(e => e.ViTriCot).ToList();
                result.ForEach(c => c.DangDung = true);
                foreach (CauHinhCotGrid item in result)
                {
                    // When two entries share a KeyCot, the first one in position order wins and
                    // later ones are dropped.
                    if (!lstCauHinhCotGrids.ContainsKey(item.KeyCot))
                    {
                        lstCauHinhCotGrids.Add(item.KeyCot, item);
                    }
                }
            }
            return lstCauHinhCotGrids;
        }

        public void LoadLichSuDangKy()
        {
            // The unit id is read on the UI thread before the worker starts.
            string id = CurrentContext.ThongTinChung.IdDonVi;
            var listTransModel = new List<RegistrationInfoView>();
            var waitingForm = new FLoading1();
            // Worker thread: all grid and message work inside it goes through MyInvoke so controls
            // are touched only on the UI thread.
            new Thread(() =>
            {
                try
                {
                    // Requests only the current page using the current _pageIndex and _pageSize.
                    var paging = JALRERO.Utils.ConnectGateway.GetListDangKy(id, CurrentContext.ThongTinChung.DiaBanHN, _pageIndex, _pageSize);
                    // A null response, null list or empty list clears the grid and shows the
                    // no-data notice; returning here still runs the finally block that closes the
                    // loading form.
                    if (paging == null || paging.listRegistration == null || paging.listRegistration.Count <= 0)
                    {
                        _totalRecord = 0;
                        JALRERO.Frm.Utils.ThreadProcess.MyInvoke(this, () =>
                        {
                            ugDanhSach.DataSource = listTransModel;
                            ZMessageNotify.OkInformation(JALRERO.Frm.Properties.Resources.ThongBaoKhongCoDuLieu, JALRERO.Frm.Properties.Resources.TieuDeThongBao);
                        });
                        return;
                    }
                    _totalRecord = paging.TotalRecord;
                    List<RegistrationInfo> lstInfo = paging.listRegistration;
                    EnumHelper.GetEnumListModels<MauBieuEmail>();
                    // Row numbers restart at 1 on every page.
                    int stt = 0;
                    if (lstInfo.Any())
                    {
                        foreach (var item in lstInfo)
                        {
                            stt++;
                            var obj = new RegistrationInfoView();
                            obj.stt = stt;
                            obj.ID = item.ID;
                            obj.thoi_gian_gui_jalrero = item.amnd_date.ToString(JALRERO.Frm.Properties.Resources.DinhDangThoiGian);
                            // The managing office name is looked up from its code and stays unset
                            // when the lookup returns null.
                            dmCQBHXH donVi = CQBHXHCL.LayCQBHXH(item.ma_co_quan_ql);
                            if (donVi != null)
                            {
                                obj.ten_co_quan_ql = donVi.ten;
                            }

                            obj.ten_chu_the_cts = item.ten_chu_the_cts;
                            obj.email = item.email;

                            string tenLoi = "";
                            // For either of the two resource error codes, the shown name depends
                            // on the transaction type: 4 and 5 have their own text and any other
                            // type gets a generic one; other codes keep the server's ten_loi.
                            if (item.ma_loi == JALRERO.Frm.Properties.Resources.MaLoiTheoLoaiGiaoDich || item.ma_loi == JALRERO.Frm.Properties.Resources.MaLoiTheoLoaiGiaoDichKhac)
                            {
                                if (item.loai_giao_dich == 4)
                                {
                                    tenLoi = JALRERO.Frm.Properties.Resources.TenLoiGiaoDich4;
                                }
                                else if (item.loai_giao_dich == 5)
                                {
                                    tenLoi = JALRERO.Frm.Properties.Resources.TenLoiGiaoDich5;
                                }
                                else
                                {
                                    tenLoi = JALRERO.Frm.Properties.Resources.TenLoiGiaoDichKhac;
                                }
                            }
                            else
                            {
                                tenLoi = item.ten_loi;
                            }
                            obj.ten_loi = tenLoi;
                            // After mapping, one specific error name is swapped for its
                            // replacement text.
                            if (obj.ten_loi == JALRERO.Frm.Properties.Resources.TenLoiCanThay)
                            {
                                obj.ten_loi = JALRERO.Frm.Properties.Resources.TenLoiThayThe;
                            }
                            listTransModel.Add(obj);
                        }
                    }

                    JALRERO.Frm.Utils.ThreadProcess.MyInvoke(this, () =>
                    {
                        if (listTransModel.Count > 0)
                        {
                            ugDanhSach.DataSource = listTransModel;
                        }
                        else
                        {
                            ZMessageNotify.OkInformation(JALRERO.Frm.Properties.Resources.ThongBaoKhongCoDuLieu, JALRERO.Frm.Properties.Resources.TieuDeThongBao);
                        }
                    });
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
                finally
                {
                    // Runs on success, empty result and exception alike; closing the form is what
                    // releases ShowDialog below.
                    JALRERO.Frm.Utils.ThreadProcess.MyInvoke(this, () =>
                    {
                        waitingForm.Close();
                    });
                }
            }).Start();
            // ShowDialog blocks this method until the worker closes the form, so the page math
            // below sees the final _totalRecord.
            waitingForm.ShowDialog(this);
            waitingForm.Dispose();

            // Ceiling division: 45 records at 20 per page gives 45 / 20 = 2, and 2 * 20 = 40 < 45
            // raises it to 3; 0 records gives 0 pages.
            _totalPage = _totalRecord / _pageSize;
            if (_totalPage * _pageSize < _totalRecord)
            {
                _totalPage++;
            }
            lblSoBanGhi.Text = JALRERO.Frm.Properties.Resources.TongSoBanGhi + _totalRecord;
            lblTrangHienTai.Text = string.Concat(_pageIndex + 1);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F5 reloads the current page, then the key is still passed to the base handler.
                if (keyData == Keys.F5)
                {
                    LoadLichSuDangKy();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Moves forward and wraps to the first page past the end: with 3 pages, index 2 becomes 3
        /// and then 0; with 0 pages it stays at 0.
        /// </summary>
        private void btnTrangTiep_Click(object sender, EventArgs e)
        {
            _pageIndex++;
            if (_pageIndex >= _totalPage)
            {
                _pageIndex = 0;
            }

            LoadLichSuDangKy();
        }

        private void btnTrangCuoi_Click(object sender, EventArgs e)
        {
            // The last page is _totalPage - 1, clamped to 0 when there are no pages.
            _pageIndex = Math.Max(_totalPage - 1, 0);
            LoadLichSuDangKy();
        }

        /// <summary>
        /// Moves back and wraps to the last page before the first: with 3 pages, index 0 becomes 2.
        /// </summary>
        private void btnTrangTruoc_Click(object sender, EventArgs e)
        {
            _pageIndex--;
            if (_pageIndex < 0)
            {
                _pageIndex = Math.Max(_totalPage - 1, 0);
            }

            LoadLichSuDangKy();
        }

        private void btnTrangDau_Click(object sender, EventArgs e)
        {
            _pageIndex = 0;
            LoadLichSuDangKy();
        }

        /// <summary>
        /// Sets the detail button icon only the first time a row is initialized, not when it is
        /// refreshed.
        /// </summary>
        private void ugDanhSach_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                if (!e.ReInitialize)
                {
                    e.Row.Cells[JALRERO.Frm.Properties.Resources.CotChiTiet].ButtonAppearance.Image = JALRERO.Frm.Properties.Resources.IconChiTiet;
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Only clicks in the detail column act; the detail dialog gets a RegistrationInfo rebuilt
        /// from the row's displayed cells, so the time and error name arrive as the formatted or
        /// mapped display text, and null cells become empty strings.
        /// </summary>
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null)
                {
                    if (e.Cell.Column.Key == JALRERO.Frm.Properties.Resources.CotChiTiet)
                    {
                        var obj = new RegistrationInfo();
                        obj.email = e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotEmail].Value == null ? "" : e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotEmail].Value.ToString();
                        obj.ten_co_quan_ql = e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotTenCoQuanQuanLy].Value == null ? "" : e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotTenCoQuanQuanLy].Value.ToString();
                        obj.ten_loi = e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotTenLoi].Value == null ? "" : e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotTenLoi].Value.ToString();
                        obj.ten_chu_the_cts = e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotChuTheCts].Value == null ? "" : e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotChuTheCts].Value.ToString();
                        obj.thoi_gian_gui_jalrero = e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotThoiGianGui].Value == null ? "" : e.Cell.Row.Cells[JALRERO.Frm.Properties.Resources.CotThoiGianGui].Value.ToString();
                        new ModuleGiaoDichDienTu.FDangKyLichSu_ChiTiet(obj).ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then defers to the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            var resources = new ComponentResourceManager(typeof(FDangKyLichSu));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            pnlContent = new System.Windows.Forms.Panel();
            pnlAction = new System.Windows.Forms.Panel();
            lblSoBanGhi = new Infragistics.Win.Misc.UltraLabel();
            flpPhanTrang = new System.Windows.Forms.FlowLayoutPanel();
            btnTrangDau = new Infragistics.Win.Misc.UltraButton();
            btnTrangTruoc = new Infragistics.Win.Misc.UltraButton();
            lblTrangHienTai = new Infragistics.Win.Misc.UltraLabel();
            btnTrangTiep = new Infragistics.Win.Misc.UltraButton();
            btnTrangCuoi = new Infragistics.Win.Misc.UltraButton();
            btnTaiLai = new Infragistics.Win.Misc.UltraButton();
            ugDanhSach = new UltraGrid();
            pnlHeader = new System.Windows.Forms.Panel();
            lblTieuDe = new System.Windows.Forms.Label();
            pnlContent.SuspendLayout();
            pnlAction.SuspendLayout();
            flpPhanTrang.SuspendLayout();
            ((ISupportInitialize)(ugDanhSach)).BeginInit();
            pnlHeader.SuspendLayout();
            SuspendLayout();

            pnlContent.Controls.Add(pnlAction);
            pnlContent.Controls.Add(ugDanhSach);
            pnlContent.Controls.Add(pnlHeader);
            pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlContent.Font = new System.Drawing.Font(JALRERO.Frm.Properties.Resources.FontNoiDung, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlContent.Location = new System.Drawing.Point(0, 0);
            pnlContent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pnlContent.Name = "pnlContent";
            pnlContent.Size = new System.Drawing.Size(1068, 478);
            pnlContent.TabIndex = 29;

            pnlAction.BackColor = System.Drawing.Color.White;
            pnlAction.Controls.Add(lblSoBanGhi);
            pnlAction.Controls.Add(flpPhanTrang);
            pnlAction.Controls.Add(btnTaiLai);
            pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlAction.Location = new System.Drawing.Point(0, 414);
            pnlAction.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pnlAction.Name = "pnlAction";
            pnlAction.Size = new System.Drawing.Size(1068, 64);
            pnlAction.TabIndex = 58;

            lblSoBanGhi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance1.TextHAlignAsString = JALRERO.Frm.Properties.Resources.CanNgangSoBanGhi;
            appearance1.TextVAlignAsString = JALRERO.Frm.Properties.Resources.CanDoc;
            lblSoBanGhi.Appearance = appearance1;
            lblSoBanGhi.Font = new System.Drawing.Font(JALRERO.Frm.Properties.Resources.FontChu, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            lblSoBanGhi.Location = new System.Drawing.Point(7, 18);
            lblSoBanGhi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblSoBanGhi.Name = "lblSoBanGhi";
            lblSoBanGhi.Size = new System.Drawing.Size(139, 27);
            lblSoBanGhi.TabIndex = 64;
            lblSoBanGhi.Text = JALRERO.Frm.Properties.Resources.SoBanGhiMacDinh;

            flpPhanTrang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            flpPhanTrang.Controls.Add(btnTrangDau);
            flpPhanTrang.Controls.Add(btnTrangTruoc);
            flpPhanTrang.Controls.Add(lblTrangHienTai);
            flpPhanTrang.Controls.Add(btnTrangTiep);
            flpPhanTrang.Controls.Add(btnTrangCuoi);
            flpPhanTrang.Location = new System.Drawing.Point(387, 9);
            flpPhanTrang.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            flpPhanTrang.Name = "flpGrid";
            flpPhanTrang.Size = new System.Drawing.Size(269, 44);
            flpPhanTrang.TabIndex = 63;

            btnTrangDau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Chocolate;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance2.Image = resources.GetObject(JALRERO.Frm.Properties.Resources.KeyAnhTrangDau);
            btnTrangDau.Appearance = appearance2;
            btnTrangDau.AutoRepeatDelay = 120;
            btnTrangDau.AutoRepeatInterval = 10;
            btnTrangDau.ImageSize = new System.Drawing.Size(20, 20);
            btnTrangDau.Location = new System.Drawing.Point(4, 4);
            btnTrangDau.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnTrangDau.Name = "btnTrangTruoc";
            btnTrangDau.Size = new System.Drawing.Size(39, 38);
            btnTrangDau.TabIndex = 3;
            btnTrangDau.UseAppStyling = false;
            btnTrangDau.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btnTrangDau.Click += new System.EventHandler(btnTrangDau_Click);

            btnTrangTruoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Chocolate;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance3.Image = resources.GetObject(JALRERO.Frm.Properties.Resources.KeyAnhTrangTruoc);
            btnTrangTruoc.Appearance = appearance3;
            btnTrangTruoc.AutoRepeatDelay = 120;
            btnTrangTruoc.AutoRepeatInterval = 10;
            btnTrangTruoc.ImageSize = new System.Drawing.Size(20, 20);
            btnTrangTruoc.Location = new System.Drawing.Point(51, 4);
            btnTrangTruoc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnTrangTruoc.Name = "btnQuayLai";
            btnTrangTruoc.Size = new System.Drawing.Size(39, 38);
            btnTrangTruoc.TabIndex = 2;
            btnTrangTruoc.UseAppStyling = false;
            btnTrangTruoc.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btnTrangTruoc.Click += new System.EventHandler(btnTrangTruoc_Click);

            lblTrangHienTai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.TextHAlignAsString = JALRERO.Frm.Properties.Resources.CanNgangTrang;
            appearance4.TextVAlignAsString = JALRERO.Frm.Properties.Resources.CanDoc;
            lblTrangHienTai.Appearance = appearance4;
            lblTrangHienTai.Font = new System.Drawing.Font(JALRERO.Frm.Properties.Resources.FontChu, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            lblTrangHienTai.ImageTransparentColor = System.Drawing.SystemColors.Control;
            lblTrangHienTai.Location = new System.Drawing.Point(98, 4);
            lblTrangHienTai.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblTrangHienTai.Name = "lblTrangTruoc";
            lblTrangHienTai.Size = new System.Drawing.Size(71, 38);
            lblTrangHienTai.TabIndex = 4;
            lblTrangHienTai.Text = JALRERO.Frm.Properties.Resources.TrangMacDinh;

            btnTrangTiep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Chocolate;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance5.Image = resources.GetObject(JALRERO.Frm.Properties.Resources.KeyAnhTrangTiep);
            btnTrangTiep.Appearance = appearance5;
            btnTrangTiep.AutoRepeatDelay = 120;
            btnTrangTiep.AutoRepeatInterval = 10;
            btnTrangTiep.ImageSize = new System.Drawing.Size(20, 20);
            btnTrangTiep.Location = new System.Drawing.Point(177, 4);
            btnTrangTiep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnTrangTiep.Name = "btnTrangTiep";
            btnTrangTiep.Size = new System.Drawing.Size(39, 38);
            btnTrangTiep.TabIndex = 0;
            btnTrangTiep.UseAppStyling = false;
            btnTrangTiep.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btnTrangTiep.Click += new System.EventHandler(btnTrangTiep_Click);

            btnTrangCuoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Chocolate;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(255, 192, 128);
            appearance6.Image = resources.GetObject(JALRERO.Frm.Properties.Resources.KeyAnhTrangCuoi);
            btnTrangCuoi.Appearance = appearance6;
            btnTrangCuoi.AutoRepeatDelay = 120;
            btnTrangCuoi.AutoRepeatInterval = 10;
            btnTrangCuoi.ImageSize = new System.Drawing.Size(20, 20);
            btnTrangCuoi.Location = new System.Drawing.Point(224, 4);
            btnTrangCuoi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnTrangCuoi.Name = "btnTrangCuoi";
            btnTrangCuoi.Size = new System.Drawing.Size(39, 38);
            btnTrangCuoi.TabIndex = 1;
            btnTrangCuoi.UseAppStyling = false;
            btnTrangCuoi.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btnTrangCuoi.Click += new System.EventHandler(btnTrangCuoi_Click);

            btnTaiLai.AcceptsFocus = false;
            btnTaiLai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = resources.GetObject(JALRERO.Frm.Properties.Resources.KeyAnhTaiLai);
            btnTaiLai.Appearance = appearance7;
            btnTaiLai.Font = new System.Drawing.Font(JALRERO.Frm.Properties.Resources.FontNut, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            btnTaiLai.Location = new System.Drawing.Point(928, 12);
            btnTaiLai.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnTaiLai.Name = "btnTaiLai";
            btnTaiLai.Size = new System.Drawing.Size(136, 42);
            btnTaiLai.TabIndex = 3;
            btnTaiLai.Text = JALRERO.Frm.Properties.Resources.TaiLai;
            btnTaiLai.Click += new System.EventHandler(btnTaiLai_Click);

            ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            ugDanhSach.Location = new System.Drawing.Point(0, 43);
            ugDanhSach.Margin = new System.Windows.Forms.Padding(4, 17, 4, 17);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new System.Drawing.Size(1068, 435);
            ugDanhSach.TabIndex = 57;
            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.InitializeRow += new InitializeRowEventHandler(ugDanhSach_InitializeRow);
            ugDanhSach.ClickCellButton += new CellEventHandler(ugDanhSach_ClickCellButton);

            pnlHeader.Controls.Add(lblTieuDe);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(1068, 43);
            pnlHeader.TabIndex = 56;

            lblTieuDe.BackColor = System.Drawing.Color.FromArgb(0, 79, 158);
            lblTieuDe.Dock = System.Windows.Forms.DockStyle.Top;
            lblTieuDe.Font = new System.Drawing.Font(JALRERO.Frm.Properties.Resources.FontChu, 15.75F, System.Drawing.FontStyle.Bold);
            lblTieuDe.ForeColor = System.Drawing.Color.White;
            lblTieuDe.Location = new System.Drawing.Point(0, 0);
            lblTieuDe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTieuDe.Name = "label1";
            lblTieuDe.Size = new System.Drawing.Size(1068, 43);
            lblTieuDe.TabIndex = 47;
            lblTieuDe.Text = JALRERO.Frm.Properties.Resources.TieuDeLichSuDangKy;
            lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnlContent);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "FDangKyHistory";
            Size = new System.Drawing.Size(1068, 478);
            pnlContent.ResumeLayout(false);
            pnlAction.ResumeLayout(false);
            flpPhanTrang.ResumeLayout(false);
            ((ISupportInitialize)(ugDanhSach)).EndInit();
            pnlHeader.ResumeLayout(false);
            ResumeLayout(false);
        }

#endregion
    }
}
