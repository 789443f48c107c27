/*
 * Lets the user gather workers into lstViewTraCuu, edit their search details in a grid, look up
 * each one's code through ConnectGateway, and save the edited details back. Workers arrive from
 * the constructor list or the picker dialog and pass through ThemVaoDanhSach, which fills in a
 * missing birth-date type and birthplace codes before adding a view model. bs binds that shared
 * list to ultraGrid, so each add, clear or lookup is followed by a grid refresh. Grid events keep
 * the dependent address and bank combos and the birth-date format in step with edits.
 * btnTraCuu_Click writes each row's outcome into KQTraCuu and isSuccess, which
 * btnCapNhatVaoDanhSach_Click later reads when it updates stored records.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using TraCuuMaSoJalreroTheoTieuChi;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Frm.Utils;
using JALRERO.Frm.ModuleToKhai595;
using JALRERO.Enum;
using JALRERO.Interfaces595;

namespace JALRERO
{
    public partial class FTraCuuHoGiaDinh : JALRERO.Frm.FGiaoDienMau
    {
        /// <summary>
        /// Binding source over lstViewTraCuu; the grid reads rows through it, so code that changes
        /// the list refreshes the grid afterwards.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private PropertyDefault<NsLaoDongModel> propertyNsLaoDong = new PropertyDefault<NsLaoDongModel>();
        /// <summary>
        /// Used only as a source of property names through NameProperty; those names serve as grid
        /// column keys.
        /// </summary>
        private PropertyDefault<NsLaoDongModel> propertyDiaBan = new PropertyDefault<NsLaoDongModel>();

        /// <summary>
        /// Column settings per band index, loaded once by GetCauHinhCotGrid and then kept for the
        /// form's lifetime.
        /// </summary>
        private Dictionary<int, Dictionary<string, CauHinhCotGrid>> vDicCauHinhCot;

        /// <summary>
        /// Rows shown in the grid and the one source read by the lookup and save handlers; each
        /// added worker becomes one view model.
        /// </summary>
        private List<TraCuuHoGiaDinhViewModel> lstViewTraCuu = new List<TraCuuHoGiaDinhViewModel>();

        public FTraCuuHoGiaDinh(List<NsLaoDongModel> lstTraCuu)
        {
            InitializeComponent();

            ultraGrid.DisplayLayout.Override.ActiveCellAppearance.BorderColor = Color.RoyalBlue;
            ultraGrid.DisplayLayout.Override.ActiveCellBorderThickness = 2;
            UIControls.MoveObj(lbTitle, this);

            // Rows the user adds directly in the grid go into the bound list without passing
            // through ThemVaoDanhSach, so they get no birth-date type inference or birthplace
            // fallback.
            ultraGrid.DisplayLayout.Bands[0].Override.AllowAddNew = AllowAddNew.Yes;
            // A null list just leaves the grid empty; the list is filled before it is bound on the
            // next two lines.
            if (lstTraCuu != null) lstTraCuu.ForEach(ThemVaoDanhSach);
            bs.DataSource = lstViewTraCuu;
            ultraGrid.DataSource = bs;
        }

        private void btnChonNhanSu_Click(object sender, EventArgs e)
        {
            frmChonNhanSu595 frm = new frmChonNhanSu595();
            frm.ShowDialog(this);
            // More than 100 picks discards the whole selection, not just the excess. At 100 or
            // fewer, every pick is appended with no check for workers already listed, so picking
            // one twice gives two rows.
            if (frm.ListResult.Count > 100)
            {
                MessageBox.Show("Chỉ được tra cứu tối đa 100 người lao động mỗi lần", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            foreach (var item in frm.ListResult)
            {
                ThemVaoDanhSach(item.Value);
            }
            UIGrid.RefreshData(ultraGrid, true);
            ultraGrid.Update();
        }

        /// <summary>Thêm một lao động vào danh sách tra cứu: nơi khai sinh lấy từ hộ khẩu / nơi ở khi trống.</summary>
        private void ThemVaoDanhSach(NsLaoDongModel lao_dong)
        {
            TraCuuHoGiaDinhViewModel viewModel;
            // A null gender is stored as 0 on the passed-in worker model itself, before
            // conversion.
            if (lao_dong.GioiTinh == null) lao_dong.GioiTinh = 0;
            // The birth-date type is inferred only when it is missing, from the shape of the text.
            // "1985" (four digits) gives Nam, "05/1985" splits into two parts and gives ThangNam,
            // and "12/05/1985" splits into three and gives DayDu. A four-digit year has no slash,
            // so the split checks don't override it; any other shape leaves CCNS null.
            if (lao_dong.CCNS == null)
            {
                string ngaySinh = lao_dong.NgaySinh;
                if (!string.IsNullOrEmpty(ngaySinh))
                {
                    int iNamSinh;
                    if (ngaySinh.Length == 4 && int.TryParse(ngaySinh, out iNamSinh)) lao_dong.CCNS = (int)ECCNS.Nam;

                    string[] arrNgaySinh = ngaySinh.Split('/');
                    if (arrNgaySinh.Length == 2) lao_dong.CCNS = (int)ECCNS.ThangNam;
                    if (arrNgaySinh.Length == 3) lao_dong.CCNS = (int)ECCNS.DayDu;
                }
            }

            // Each level of the birthplace code falls back on its own, from KS to HK to NN. With
            // all KS codes empty, HK province 01, an empty HK district and NN district 002, the
            // result is province 01 from HK and district 002 from NN.
            string madvq = lao_dong.Matinh_KS;
            string maqh = lao_dong.Mahuyen_KS;
            string maxa = lao_dong.Maxa_KS;

            if (string.IsNullOrEmpty(madvq)) madvq = lao_dong.Matinh_HK;
            if (string.IsNullOrEmpty(madvq)) madvq = lao_dong.Matinh_NN;

            if (string.IsNullOrEmpty(maqh)) maqh = lao_dong.Mahuyen_HK;
            if (string.IsNullOrEmpty(maqh)) maqh = lao_dong.Mahuyen_NN;

            if (string.IsNullOrEmpty(maxa)) maxa = lao_dong.Maxa_HK;
            if (string.IsNullOrEmpty(maxa)) maxa = lao_dong.Maxa_NN;

            // The chosen codes are written back onto the passed-in model, so the caller's object
            // changes before it is converted.
            lao_dong.Matinh_KS = madvq;
            lao_dong.Mahuyen_KS = maqh;
            lao_dong.Maxa_KS = maxa;

            // A fresh view model is made on each call, so calling twice for one worker adds two
            // rows.
            viewModel = new TraCuuHoGiaDinhViewModel();
            ConvertProcess.ConvertOneParent(lao_dong, viewModel);
            lstViewTraCuu.Add(viewModel);
        }

        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //cấu hình cột
            var vListPath = GetCauHinhCotGrid();
            string strPath = string.Empty;
            // Applies each band's column settings from the JSON config, keyed by band index; with
            // no config file, band 0's dictionary is empty and nothing is applied from it.
            foreach (var item in vListPath)
            {
                Frm.Utils.UIGrid.FixGridInTeamplate(ultraGrid, item.Value, out strPath, true, item.Key);
            }

            Frm.Utils.UIGrid.FixGrid(ultraGrid, true, false);

            ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            ultraGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

            // Binds lookup lists to the gender, province and birth-date type columns. The keys
            // come from NsLaoDongModel property names, so they must match the bound view model's
            // column names. A failure is logged and the rest of the layout stays as already set.
            try
            {
                UIGridColumn.CheckColumn_And_SetData(ultraGrid, propertyDiaBan.NameProperty(xx => xx.GioiTinh), ResourceFactory.Instance.ListGioiTinh, 0);
                UIGridColumn.CheckColumn_And_SetData(ultraGrid, propertyDiaBan.NameProperty(xx => xx.Matinh_KS), ResourceFactory.Instance.ValueListDanhMucTinhCache, 0);
                UIGridColumn.CheckColumn_And_SetData(ultraGrid, propertyDiaBan.NameProperty(xx => xx.CCNS), ResourceFactory.Instance.ListCCNS, 0);
            }
            catch (Exception ex) { LogFile.LogExceptionToFile(ex, LogFileType.ERROR, ""); }
        }

        private void ultraGrid_AfterExitEditMode(object sender, EventArgs e)
        {
            UltraGrid ultra_grid = (UltraGrid)sender;
            // Passing the active cell limits SetValueToCombo to the lists that depend on the
            // column just edited.
            if (ultra_grid.ActiveCell != null)
            {
                UltraGridRow row = ultra_grid.ActiveCell.Row;
                SetValueToCombo(row, ultra_grid.ActiveCell);
                UIGrid.RefreshData(ultra_grid, false);
            }
        }

        private void ultraGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A null cell makes SetValueToCombo run every branch for the row.
            if (e.Row != null) SetValueToCombo(e.Row, null);
        }

        /// <summary>
        /// With cell null all branches run; otherwise a branch runs only when cell is in its source
        /// column. Province feeds the district list, district feeds the ward list, bank province
        /// feeds the bank list, and CCNS sets how NgaySinh is formatted. The address part and the
        /// bank/date part sit in separate try blocks, so an error in one is logged and the other
        /// still runs.
        /// </summary>
        private void SetValueToCombo(UltraGridRow row, UltraGridCell cell = null)
        {
            try
            {
                if (row == null) return;
                try
                {
                    //TINH_KS, HUYEN_KS, XA_KS
                    string TINH_KS = propertyDiaBan.NameProperty(x => x.Matinh_KS);
                    string HUYEN_KS = propertyDiaBan.NameProperty(x => x.Mahuyen_KS);
                    string XA_KS = propertyDiaBan.NameProperty(x => x.Maxa_KS);
                    string TenTinh_KS = propertyDiaBan.NameProperty(x => x.TenTinh_KS);
                    string TenHuyen_KS = propertyDiaBan.NameProperty(x => x.TenHuyen_KS);
                    string TenXa_KS = propertyDiaBan.NameProperty(x => x.TenXa_KS);
                    if (cell == null || cell.Column.Key == TINH_KS)
                    {
                        if (UIGrid.CheckRow(row, TINH_KS, HUYEN_KS))
                        {
                            UIValueList.GetVlstAuto(row.Cells[TINH_KS], row.Cells[HUYEN_KS], Cap.Huyen);
                        }
                    }
                    if (cell == null || cell.Column.Key == HUYEN_KS)
                    {
                        if (UIGrid.CheckRow(row, TINH_KS, HUYEN_KS, XA_KS))
                        {
                            UIValueList.GetVlstAuto(row.Cells[TINH_KS], row.Cells[HUYEN_KS], Cap.Xa, row.Cells[XA_KS]);
                        }
                    }

                    // Name columns are refreshed from the code combos on every call, whichever
                    // cell was edited.
                    UIGrid.GetTextToComboRow(row, TINH_KS, TenTinh_KS);
                    UIGrid.GetTextToComboRow(row, HUYEN_KS, TenHuyen_KS);
                    UIGrid.GetTextToComboRow(row, XA_KS, TenXa_KS);
                }
                catch (Exception ex) { LogFile.LogExceptionToFile(ex, LogFileType.ERROR, ""); }
                try
                {
                    //MaTinhnganhang, MaNganhang
                    string MaTinhNganHang = propertyDiaBan.NameProperty(x => x.MaTinhNganHang);
                    string MaNganHang = propertyDiaBan.NameProperty(x => x.MaNganHang);
                    if (cell == null || cell.Column.Key == MaTinhNganHang)
                    {
                        if (UIGrid.CheckRow(row, MaTinhNganHang, MaNganHang))
                        {
                            UIValueList.GetVlstAuto(row.Cells[MaTinhNganHang], row.Cells[MaNganHang], Cap.NganHang);
                        }
                    }

                    //NgaySinh
                    string keyCCNS = propertyDiaBan.NameProperty(x => x.CCNS);
                    string keyNgaySinh = propertyDiaBan.NameProperty(x => x.NgaySinh);
                    // Runs only if the row has a CCNS cell that holds a value according to
                    // CheckValueCell.
                    if ((cell == null || cell.Column.Key == keyCCNS)
                        && row.Cells.Exists(keyCCNS)
                        && UIGrid.CheckValueCell(row.Cells[keyCCNS]))
                    {
                        switch ((ECCNS)row.Cells[keyCCNS].Value)
                        {
                            case ECCNS.ThangNam:
                                // The format call receives the NgaySinh column object, not the
                                // cell. The existing text is then reshaped to month/year by
                                // StringUtil.getMonthYear.
                                if (row.Cells[keyCCNS].Band.Columns.Exists(keyNgaySinh))
                                {
                                    UIGridColumn.FixColumnMonthYear(row.Cells[keyNgaySinh].Column);
                                    if (UIGrid.CheckValueCell(row.Cells[keyNgaySinh]))
                                    {
                                        row.Cells[keyNgaySinh].Value = StringUtil.getMonthYear(row.Cells[keyNgaySinh].Text);
                                    }
                                }
                                break;
                            case ECCNS.Nam:
                                if (row.Cells[keyCCNS].Band.Columns.Exists(keyNgaySinh))
                                {
                                    UIGridColumn.FixColumnYear(row.Cells[keyNgaySinh].Column);
                                    if (UIGrid.CheckValueCell(row.Cells[keyNgaySinh]))
                                    {
                                        row.Cells[keyNgaySinh].Value = StringUtil.getYear(row.Cells[keyNgaySinh].Text);
                                    }
                                }
                                break;
                            // Full dates only get the date format; the value is left as typed.
                            case ECCNS.DayDu:
                                if (row.Cells[keyCCNS].Band.Columns.Exists(keyNgaySinh))
                                {
                                    UIGridColumn.FixColumnDate(row.Cells[keyNgaySinh].Column);
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex) { LogFile.LogExceptionAddMessage(ex, "SetValueToCombo", ""); }
            }
            catch (Exception ex) { LogFile.LogExceptionToFile(ex, LogFileType.ERROR, ""); }
        }

        private Dictionary<int, List<string>> ListPathCauHinhCot()
        {
            // Band 0 gets one path, CauHinhCot\FTraCuuHoGiaDinh.json under the application's
            // startup folder.
            Dictionary<int, List<string>> dicPath = new Dictionary<int, List<string>>();
            List<string> lstPath = new List<string>() { Application.StartupPath + string.Format("\\CauHinhCot\\{0}.json", "FTraCuuHoGiaDinh") };
            dicPath.Add(0, lstPath);
            return dicPath;
        }

        private Dictionary<int, Dictionary<string, CauHinhCotGrid>> GetCauHinhCotGrid()
        {
            // Built on the first call only; later calls return the cached result, so a changed
            // file is read again only by a new form instance.
            if (vDicCauHinhCot == null)
            {
                vDicCauHinhCot = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                foreach (KeyValuePair<int, List<string>> item in ListPathCauHinhCot())
                {
                    Dictionary<string, CauHinhCotGrid> dicCot = null;
                    if (vDicCauHinhCot.ContainsKey(item.Key))
                    {
                        dicCot = vDicCauHinhCot[item.Key];
                    }
                    else
                    {
                        dicCot = new Dictionary<string, CauHinhCotGrid>();
                        vDicCauHinhCot.Add(item.Key, dicCot);
                    }
                    foreach (string path in item.Value)
                    {
                        // Missing files are skipped silently, leaving that band's dictionary
                        // empty.
                        if (File.Exists(path))
                        {
                            foreach (CauHinhCotGrid cot in JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(path))
                            {
                                // When a column key repeats, the first entry read wins.
                                if (!dicCot.ContainsKey(cot.KeyCot))
                                {
                                    dicCot.Add(cot.KeyCot, cot);
                                }
                            }
                        }
                    }
                }
            }
            return vDicCauHinhCot;
        }

        private void btnTraCuuMaSoDRAROLORTheoTieuChi_Click(object sender, EventArgs e)
        {
            // The form hides while the single-lookup dialog is shown modally and reappears once
            // that dialog closes.
            this.Hide();
            new JALRERO.Frm.ModuleDungChung.FTraCuuMaSoJALRERO_DonLe().ShowDialog();
            this.Show();
        }

        private void btnXoaDanhSach_Click(object sender, EventArgs e)
        {
            // Clearing the backing list and then refreshing empties the grid; bs is not rebound.
            lstViewTraCuu.Clear();
            JALRERO.Frm.Utils.UIGrid.RefreshData(ultraGrid, true);
            ultraGrid.Update();
        }

        private void btnTraCuu_Click(object sender, EventArgs e)
        {
            bool isSuccess;
            JALRERO.Frm.ZThreadLoadingFrm.ShowForm("Đang tra cứu mã số bảo hiểm xã hội, vui lòng đợi trong giây lát....", null);
            try
            {
                if (lstViewTraCuu != null)
                {
                    // The progress bar advances one step per row, whether the row is valid or not.
                    pbarCountData.Maximum = lstViewTraCuu.Count;
                    pbarCountData.Value = 0;
                    foreach (var item in lstViewTraCuu)
                    {
                        string maSoJALRERO = "";
                        // Reset before each attempt, so a row that fails validation or throws
                        // shows as unsuccessful even if an earlier run had found it.
                        item.isSuccess = false;

                        try
                        {
                            // All seven fields must be present; otherwise the row gets a
                            // missing-input message and no gateway call is made.
                            if (string.IsNullOrEmpty(item.HoTen) || item.GioiTinh == null || item.CCNS.HasValue == false
                                || string.IsNullOrEmpty(item.NgaySinh) || string.IsNullOrEmpty(item.Matinh_KS)
                                || string.IsNullOrEmpty(item.Mahuyen_KS) || string.IsNullOrEmpty(item.Maxa_KS))
                            {
                                maSoJALRERO = "Nhập thiếu thông tin tra cứu";
                            }
                            else
                            {
                                // Tries with isKs true first and repeats with isKs false only on
                                // failure; the second call's text and flag then replace the
                                // first's.
                                maSoJALRERO = GetKQTraCuu(item, true, out isSuccess);
                                if (isSuccess == false)
                                {
                                    maSoJALRERO = GetKQTraCuu(item, false, out isSuccess);
                                }
                                item.isSuccess = isSuccess;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception on one row becomes that row's result text, and the loop
                            // moves on to the next row.
                            maSoJALRERO = "Lỗi: " + ex.Message;
                        }

                        item.KQTraCuu = maSoJALRERO;
                        pbarCountData.Value = pbarCountData.Value + 1;

                        // Lets the window repaint and the progress bar move while this loop runs
                        // on the UI thread.
                        Application.DoEvents();
                    }

                    JALRERO.Frm.Utils.UIGrid.RefreshData(ultraGrid, true);
                    ultraGrid.Update();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }

            // Placed after the catch, so the loading form closes whether or not the loop threw.
            JALRERO.Frm.ZThreadLoadingFrm.CloseForm();
        }

        public string GetKQTraCuu(TraCuuHoGiaDinhViewModel item, bool isKS, out bool isSuccess)
        {
            // Returns the code with isSuccess true only when the gateway gives exactly one
            // response with error code "0" or "00" and a TrangThai that StringUtil.IsNull does not
            // flag. Otherwise it returns message text, or an empty string when the response count
            // is not one.
            isSuccess = false;
            string resu = "";

            #region Tiêu chí tra cứu
            List<TST_GetMaSoJalreroTheoTieuChi_IN_TYPE> collection = new List<TST_GetMaSoJalreroTheoTieuChi_IN_TYPE>();
            TST_GetMaSoJalreroTheoTieuChi_IN_TYPE data = new TST_GetMaSoJalreroTheoTieuChi_IN_TYPE();

            // The name is trimmed and upper-cased; a null name becomes an empty string.
            data.hoTen = (item?.HoTen?.Trim() ?? "").ToUpper();

            DateTime? valueDate;

            // The birth-date format depends on CCNS. A parsed full date of 12 May 1985 gives
            // "19850512", month/year gives "198505", and year-only text is sent unchanged. If
            // parsing fails, or CCNS matches none of these cases, ngaySinh is left unset.
            switch (item.CCNS)
            {
                //Ngày tháng năm
                case (int)ECCNS.DayDu:
                    valueDate = StringUtil.ConvertStringToDateVN(item.NgaySinh);
                    if (valueDate.HasValue)
                    {
                        data.ngaySinh = valueDate.Value.Year.ToString() + valueDate.Value.Month.ToString("00") + valueDate.Value.Day.ToString("00");
                    }
                    break;
                //Thang năm
                case (int)ECCNS.ThangNam:
                    // Prefixing "01/" turns month/year text into a full date that the same parser
                    // can read; the day is then dropped from the output.
                    valueDate = StringUtil.ConvertStringToDateVN("01/" + item.NgaySinh.ToString());
                    if (valueDate.HasValue)
                    {
                        data.ngaySinh = valueDate.Value.Year.ToString() + valueDate.Value.Month.ToString("00");
                    }
                    break;
                //Năm
                case (int)ECCNS.Nam:
                    data.ngaySinh = item.NgaySinh.ToString();
                    break;
            }

            // Birth-date type and gender are sent as the ToString text of their values, so a
            // gender of 0 becomes "0".
            data.loaiNgaySinh = item.CCNS.ToString();
            data.gioiTinh = item.GioiTinh.ToString();
            data.maTinh = item.Matinh_KS;
            data.maHuyen = item.Mahuyen_KS;
            data.maXa = item.Maxa_KS;
            data.isKs = isKS;
            collection.Add(data);
            #endregion
            #region Kết quả tra cứu
            List<TST_GetMaSoJalreroTheoTieuChiResponse> xls = new List<TST_GetMaSoJalreroTheoTieuChiResponse>();
            // Any gateway status other than KetNoiXML79Thanhcong is reported as not found, without
            // looking at xls.
            if (JALRERO.Utils.ConnectGateway.GetTraCuuMaSoJalreroTheoTieuChi(collection, out xls) != JALRERO.Utils.EnumMessageReturn.KetNoiXML79Thanhcong)
            {
                resu = "Không tìm thấy kết quả!";
                return resu;
            }
            // No result, or several, returns an empty string with isSuccess false, which makes
            // btnTraCuu_Click retry after the first call.
            if (xls.Count != 1) return resu;

            TST_GetMaSoJalreroTheoTieuChiResponse result = xls.FirstOrDefault();
            if ((result.Successful.ErrorCode.Text == "0" || result.Successful.ErrorCode.Text == "00")
                && !StringUtil.IsNull(result.Successful.TrangThai.Text))
            {
                resu = result.Successful.MaSoJalrero.Text;
                isSuccess = true;
            }
            else
            {
                resu = "Không tìm thấy!";
            }
            return resu;
            #endregion
        }

        private void btnCapNhatVaoDanhSach_Click(object sender, EventArgs e)
        {
            bool isOk;
            JALRERO.Frm.ZThreadLoadingFrm.ShowForm("Đang tra cứu mã số bảo hiểm xã hội, vui lòng đợi trong giây lát....", null);
            isOk = true;
            try
            {
                nsLaoDong bean;
                // Each row is re-read from storage by its ID, and rows whose ID finds no record
                // are skipped.
                InsLaoDongService service = IoC.Resolve<InsLaoDongService>();

                foreach (var item in lstViewTraCuu)
                {
                    bean = service.Getbykey(item.ID);
                    if (bean == null) continue;

                    // The edited search fields are copied back for every record found. The stored
                    // code is overwritten only for rows whose last lookup succeeded with non-empty
                    // text.
                    bean.CCNS = item.CCNS;
                    bean.NgaySinh = item.NgaySinh;
                    bean.HoTen = item.HoTen;
                    bean.Matinh_KS = item.Matinh_KS;
                    bean.Mahuyen_KS = item.Mahuyen_KS;
                    bean.Maxa_KS = item.Maxa_KS;
                    if (item.isSuccess && !string.IsNullOrEmpty(item.KQTraCuu))
                    {
                        bean.MasoJALRERO = item.KQTraCuu;
                    }

                    service.Update(bean);
                }
            }
            catch (Exception exx)
            {
                // The first exception stops the loop: records updated before it stay saved, later
                // ones are not, and the user sees the failure message.
                LogFile.LogExceptionToFile(exx, LogFileType.ERROR, "");
                isOk = false;
            }
            // The loading form closes before either message is shown.
            JALRERO.Frm.ZThreadLoadingFrm.CloseForm();

            if (isOk)
            {
                new JALRERO.Frm.frmShowQuickMessage("Cập nhật vào danh sách thành công!").ShowDialog();
            }
            else
            {
                MessageBox.Show("Cập nhật vào danh sách không thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Disposes the designer components when disposing, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
