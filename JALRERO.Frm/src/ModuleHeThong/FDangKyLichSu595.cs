/*
 * Shows one page at a time of the unit's registration history from the gateway in a grid. The top
 * button opens a captcha dialog and, only when it returns OK, loads the page held in currentPage;
 * F5 reloads it without the captcha. LoadLichSuDangKy fetches on a worker thread behind a modal
 * waiting form, then binds the rows and recomputes the page count. The four paging handlers change
 * currentPage from the totals of the last load and call it again. Column layout comes from a JSON
 * template read once, and each row's view button opens a detail dialog built from that row's cell
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Frm.ModuleGiaoDichDienTu;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using DataObject;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.IO;
using SQL_DAL_595.Model;
using System.Threading;
using System.Globalization;
using UltilsLog;
using System.Web.Script.Serialization;



namespace JALRERO.Frm.ModuleHeThong
{
    public partial class FDangKyLichSu595 : UserControl
    {
        static JavaScriptSerializer js_interaction = new JavaScriptSerializer();
        /// <summary>
        /// Column templates keyed by template slot and then by KeyCot; it stays null until the
        /// first InitializeLayout fills it, and later layouts reuse it.
        /// </summary>
        Dictionary<int, Dictionary<string, CauHinhCotGrid>> dicTemplateCauHinhChuan = null;


        private readonly PropertyDefault<DangKyDichVuBaseModel> PropertyDefault = new PropertyDefault<DangKyDichVuBaseModel>();

        /// <summary>
        /// List<DangKyDichVuBaseModel>
        /// </summary>
        List<DangKyDichVuBaseModel> lstDanhSach = new List<DangKyDichVuBaseModel>();


        /// <summary>
        /// currentPage is zero-based here, but the gateway receives it plus one; totalRecord and
        /// totalPage come from the most recent load.
        /// </summary>
        int parSize = 15; //so luong dong hien thi tren ban hien thi
        int currentPage = 0;
        int totalRecord = 0;
        int totalPage = 0;

        public FDangKyLichSu595()
        {
            InitializeComponent();

            // Subscribed before DataSource is set so that binding the empty list raises
            // InitializeLayout and the template is applied at construction.
            ugDanhSach.InitializeLayout += ugData_InitializeLayout;
            ugDanhSach.DataSource = new List<DangKyDichVuBaseModel>();
        }

        private void FDangKyLichSu_Click(object sender, EventArgs e)
        {
            FCaptcha f = new FCaptcha();

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                LoadLichSuDangKy();
            }
        }


        private void ugData_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Slot 0 gets one file; it is always added to the dictionary even when the file is
            // missing, so the later lookup of key 0 cannot fail and the template is then empty.
            if (dicTemplateCauHinhChuan == null)
            {
                dicTemplateCauHinhChuan = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                Dictionary<int, List<string>> _dicFile = new Dictionary<int, List<string>>();
                _dicFile.Add(0, new List<string>() { Application.StartupPath + @"\HeThong\TemplateCauHinh\Grid_LichSuDangKy.json" });

                foreach (KeyValuePair<int, List<string>> item in _dicFile)
                {
                    Dictionary<string, CauHinhCotGrid> dicCauHinh = null;
                    if (dicTemplateCauHinhChuan.ContainsKey(item.Key))
                    {
                        dicCauHinh = dicTemplateCauHinhChuan[item.Key];
                    }
                    else
                    {
                        dicCauHinh = new Dictionary<string, CauHinhCotGrid>();
                        dicTemplateCauHinhChuan.Add(item.Key, dicCauHinh);
                    }

                    foreach (var file in item.Value)
                    {
                        if (File.Exists(file))
                        {
                            var lstCauHinh = JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(file);
                            foreach (var ch in lstCauHinh)
                            {
                                // On a duplicate KeyCot the first entry read is kept.
                                if (!dicCauHinh.ContainsKey(ch.KeyCot))
                                    dicCauHinh.Add(ch.KeyCot, ch);
                            }
                        }
                    }
                }
            }
            string missHeader = "";
            UIGrid.FixGrid(ugDanhSach);
            UIGrid.FixGridInTeamplate(ugDanhSach, dicTemplateCauHinhChuan[0], out missHeader, true);

            var Layout = e.Layout.Bands[0];
            missHeader = string.Empty;
        }
        public void LoadLichSuDangKy()
        {
            // The worker writes listTransModel and totalRecord; the UI thread reads them only
            // after Join, so the values of this load are seen.
            string id = CurrentContext.ThongTinChung.IdDonVi;
            List<DangKyDichVuBaseModel> listTransModel = new List<DangKyDichVuBaseModel>();
            FLoading1 waitingForm = new FLoading1();
            Thread thread = new Thread(() =>
            {
                try
                {
                    var noi_dung_tra_cuu = "";

                    // The lookup value sent to the gateway depends only on the DiaBanHN flag.
                    if (CurrentContext.ThongTinChung.DiaBanHN) { noi_dung_tra_cuu = "1"; }
                    else { noi_dung_tra_cuu = "105738"; }
                    var sryntemp = JALRERO.Utils.ConnectGateway.GetListDangKy595(id, currentPage + 1, parSize, noi_dung_tra_cuu);

                    // A null reply leaves listTransModel as the empty list created above, so the
                    // grid is cleared and the no-data notice shown, while totalRecord keeps its
                    // old value.
                    if (sryntemp == null)
                        return;
                    totalRecord = sryntemp.TotalRecord;
                    listTransModel = sryntemp.lstDangKyDichVuBase;
                    if (listTransModel.Any())
                    {
                        foreach (var item in listTransModel)
                        {
                            if (!string.IsNullOrEmpty(item.thoi_gian_gui_jalrero))
                            {
                                // The send time is parsed with invariant culture and shortened to
                                // a day/month/year string; text that will not parse throws, the
                                // catch shows the error and the whole page is dropped.
                                DateTime dt = DateTime.Parse(item.thoi_gian_gui_jalrero, CultureInfo.InvariantCulture);
                                item.thoi_gian_gui_jalrero = dt.ToString("dd/MM/yyyy");
                            }

                            var tt_co_quan_ql = IoC.Resolve<IdmCQBHXHService>().GetByMa(item.ma_co_quan_ql);
                            // Rows whose managing-office code has no match keep the name sent by
                            // the gateway.
                            if (tt_co_quan_ql == null)
                            {
                                continue;
                            }
                            item.ten_co_quan_ql = tt_co_quan_ql.ten;
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex);
                    return;
                }
                finally
                {
                    // Closing the waiting form must be marshalled to the UI thread; this ends the
                    // ShowDialog below so Join can return.
                    ThreadProcess.MyInvoke(this, () => waitingForm.Close());
                }
            });
            thread.Start();
            waitingForm.ShowDialog(this);
            thread.Join();

            if (listTransModel.Count > 0)
            {
                ugDanhSach.DataSource = listTransModel;
            }
            else
            {
                ugDanhSach.DataSource = new List<DangKyDichVuBaseModel>();
                string thongBao = "Không có dữ liệu";
                ZMessageNotify.OkInformation(thongBao, "Thông báo");
                lblThongBao.Text = thongBao;
            }

            // Ceiling division: 31 records at 15 per page gives 31/15 = 2, and 2*15 = 30 < 31
            // raises it to 3, so the label reads 1/3 on the first page.
            totalPage = totalRecord / parSize;
            if (totalPage * parSize < totalRecord)
                totalPage++;
            lblTongSo.Text = "Tổng số " + totalRecord;
            // With no records totalPage is 0, yet the label still shows 1/1.
            lblPage.Text = (currentPage + 1) + "/" + Math.Max(totalPage, 1);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F5 reloads the current page without the captcha and the key still goes on to the
                // base handler.
                if (keyData == Keys.F5)
                {
                    LoadLichSuDangKy();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Advances one page and wraps to the first after the last: with totalPage 3, page index 2
        /// becomes 3, which is not below 3, so it returns to 0.
        /// </summary>
        private void btnLuiTrang_Click(object sender, EventArgs e)
        {
            currentPage++;
            if (currentPage >= totalPage)
            {
                currentPage = 0;
            }
            LoadLichSuDangKy();
        }

        private void btnDen_click(object sender, EventArgs e)
        {
            // Jumps to the last page from the previous load's count, or to 0 when there were no
            // records.
            currentPage = Math.Max(totalPage - 1, 0);
            LoadLichSuDangKy();
        }

        private void btnLui_Click(object sender, EventArgs e)
        {
            // Steps back one page; from the first page it wraps to the last.
            currentPage--;

            if (currentPage < 0)
            {
                currentPage = Math.Max(totalPage - 1, 0);
            }
            LoadLichSuDangKy();
        }

        private void btnTate_Click(object sender, EventArgs e)
        {
            // Returns to the first page.
            currentPage = 0;
            LoadLichSuDangKy();
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // The view button image is set only on the first initialization of a row; a
                // missing view column throws and is reported in a message box.
                if (!e.ReInitialize)
                {
                    e.Row.Cells["view"].ButtonAppearance.Image = Properties.Resources.ChiTiet;
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }

        }


        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell == null) { return; }
                // Only the view column opens details; buttons in other columns are ignored.
                if (!e.Cell.Column.Key.Equals("view")) { return; }
                // The detail dialog gets a new model holding copies of eight cell values, each
                // null turned into an empty string, not the bound row object.
                DangKyDichVuBaseModel ct = new DangKyDichVuBaseModel();
                ct.email = e.Cell.Row.Cells["email"].Value == null ? "" : e.Cell.Row.Cells["email"].Value.ToString();
                ct.ten_co_quan_ql = e.Cell.Row.Cells["ten_co_quan_ql"].Value == null ? "" : e.Cell.Row.Cells["ten_co_quan_ql"].Value.ToString();
                ct.ten_loi = e.Cell.Row.Cells["ten_loi"].Value == null ? "" : e.Cell.Row.Cells["ten_loi"].Value.ToString();
                ct.ten_chu_the_cts = e.Cell.Row.Cells["ten_chu_the_cts"].Value == null ? "" : e.Cell.Row.Cells["ten_chu_the_cts"].Value.ToString();
                ct.thoi_gian_gui_jalrero = e.Cell.Row.Cells["thoi_gian_gui_jalrero"].Value == null ? "" : e.Cell.Row.Cells["thoi_gian_gui_jalrero"].Value.ToString();
                ct.so_serial = e.Cell.Row.Cells["so_serial"].Value == null ? "" : e.Cell.Row.Cells["so_serial"].Value.ToString();
                ct.so_ho_so = e.Cell.Row.Cells["so_ho_so"].Value == null ? "" : e.Cell.Row.Cells["so_ho_so"].Value.ToString();
                ct.mo_ta_ket_qua = e.Cell.Row.Cells["mo_ta_ket_qua"].Value == null ? "" : e.Cell.Row.Cells["mo_ta_ket_qua"].Value.ToString();
                new FDangKyLichSu_ChiTiet595(ct).ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
