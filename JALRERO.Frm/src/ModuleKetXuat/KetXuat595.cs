/*
 * Builds the export user control and runs its first load. The constructor hides the action
 * buttons, hooks the dossier grid events and stores an optional preset period in dkk. On the first
 * Load event, KetXuat595_Load runs a BatchLoader on a worker thread behind a modal waiting form,
 * then fills the UI. With dkk set, it locks month and year to that period and binds the loaded
 * dossiers to ugHoSo. Without dkk, it binds the procedure list to ugThuTuc and fills the year
 * combo, whose handler fills the months and reloads the dossier list. Finally it shows the
 * managing agency name and a notice chosen from the loader's outcome code.
 */
using ZConstMoi = JALRERO.Enum.ZConstMoi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using FX.Core;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        /// <summary>
        /// Turn property lambdas into column keys, so grid columns are looked up by the ThuTuc,
        /// HoSoModel and FileToKhaiModel property names.
        /// </summary>
        private readonly PropertyDefault<ThuTuc> _thuTucProperty = new PropertyDefault<ThuTuc>();
        private readonly PropertyDefault<HoSoModel> _hoSoProperty = new PropertyDefault<HoSoModel>();
        private readonly PropertyDefault<FileToKhaiModel> _toKhaiProperty = new PropertyDefault<FileToKhaiModel>();
        /// <summary>
        /// Binding source for the dossier grid ugHoSo; the send handler reads its DataSource as
        /// List&lt;HoSoModel&gt;.
        /// </summary>
        readonly BindingSource m_dmDichVuDongBindingSource = new BindingSource();
        /// <summary>
        /// Binding source for the procedure grid; GetDanhSachThuTuc casts its DataSource to
        /// List&lt;ThuTuc&gt;.
        /// </summary>
        readonly BindingSource m_dmBindingSource = new BindingSource();
        /// <summary>
        /// Cast to KetXuatBaoCao_Model wherever its methods are called in this file, so the cast
        /// fails unless the object is of that type at runtime.
        /// </summary>
        JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform baoCao_Model = null;
        private ValidateHighlight _validate;
        /// <summary>
        /// Preset declaration period; when non-null, the screen shows only that period and the
        /// filter panel stays hidden.
        /// </summary>
        tkDotKeKhai dkk;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel panelFilter;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.Misc.UltraLabel lblNam;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboNam;
        private Infragistics.Win.Misc.UltraLabel lblThang;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboThang;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugThuTuc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoQuanJALRERO;
        private Infragistics.Win.Misc.UltraLabel lblCoQuanJALRERO;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugHoSo;
        private ImageList imageList1;
        private Infragistics.Win.Misc.UltraButton ultraButton4;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;

        public KetXuat595(tkDotKeKhai tkDotKeKhai = null)
        {
            try
            {
                InitializeComponent();
                // Every action button starts hidden until the load shows whether any dossiers
                // exist.
                KhoaNutHienThi(0);

                ugHoSo.InitializeLayout += ugHoSo_InitializeLayout;
                ugHoSo.InitializeRow += ugHoSo_InitializeRow;
                // ClickCell carries two handlers, ugHoSo_MouseDoubleClick and
                // UltraGrid1_ClickCell, which run in that order on each click.
                ugHoSo.ClickCell += ugHoSo_MouseDoubleClick;
                ugHoSo.AfterHeaderCheckStateChanged += UgHoSo_AfterHeaderCheckStateChanged;
                ugHoSo.ClickCell += UltraGrid1_ClickCell;
                _validate = new ValidateHighlight(this, ugHoSo);
                ugThuTuc.AfterHeaderCheckStateChanged += ugridDSDVChup_AfterHeaderCheckStateChanged;
                // Only stored here; the data load happens on the first Load event.
                dkk = tkDotKeKhai;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");

            }
        }
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The handler is subscribed before base.OnLoad raises Load, so
                // KetXuat595_FirstLoad runs during this same call.
                Load += KetXuat595_FirstLoad;
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }

        }
        private void KetXuat595_FirstLoad(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribing first keeps the load from running again if Load fires another
                // time.
                Load -= KetXuat595_FirstLoad;
                KetXuat595_Load();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");

            }
        }
        private void UltraGrid1_ClickCell(object sender, CellEventArgs e)
        {
            try
            {
                string key = e.Cell.Column.Key;
                // Only the chon column of top-level dossier rows is handled; child rows and other
                // columns are ignored.
                if (key == _hoSoProperty.NameProperty((HoSoModel x) => x.chon)
                    && e.Cell.Row.Band.Index == 0)
                {
                    // The value parsed from the chon cell's text is copied to every
                    // FileToKhaiModel of the dossier, so checking a dossier checks all of its
                    // declaration files.
                    bool flag = ParseBool(GetCellText(e.Cell));
                    foreach (FileToKhaiModel listToKhaiModel in ((HoSoModel)e.Cell.Row.ListObject).ListToKhaiModels)
                    {
                        listToKhaiModel.chon = flag;
                    }
                    Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                    // Grid data, controls and display are then refreshed in that order, so the
                    // child rows show the new chon values.
                    UpdateGridData(ultraGrid);
                    UpdateUltraControl(ultraGrid);
                    RefreshControl(ultraGrid);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void UgHoSo_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {

        }

        private void UltraComboEditor2_SelectionChanged(object sender, EventArgs e)
        {
            if (cboNam.Value == null)
            {
                return;
            }
            // The months come from every period GetDotKeKhai returns, grouped by thang and sorted.
            // For example, periods in months 5, 1 and 5 give the list 1, 5.
            List<tkDotKeKhai> list = ((KetXuatBaoCao_Model)baoCao_Model).GetDotKeKhai((string)GetIdDonVi(GetThongTinChung()), ((KetXuatBaoCao_Model)baoCao_Model).LayDanhSachThuTuc(GetDiaBanHN(GetThongTinChung())).Select((ThuTuc x) => x.maThuTuc).ToArray());

            List<int> list2 = (from x in list
                               group x by x.thang into x
                               select x.Key into x
                               orderby x
                               select x).ToList();
            SetComboDataSource(cboThang, list2);
            if (!list.Any())
            {
                // With no periods, the month combo is left empty and the dossier list is refreshed
                // right away.
                HienThiDanhSachHoSo();
                return;
            }

            // The current month is preselected only when the chosen year is the current year and a
            // period in the current month exists. Otherwise the first month in the list is
            // selected.
            if (cboNam.Value != null && int.TryParse(cboNam.Value.ToString(), out int result)
                && result == DateTime.Now.Year
                && list.Exists((tkDotKeKhai x) => x.thang == DateTime.Now.Month))
            {
                cboThang.Value = DateTime.Now.Month;
            }
            else
            {
                SetComboSelectedIndex(cboThang, 0);
            }
            HienThiDanhSachHoSo();
        }

        public void KetXuat595_Load()
        {
            // The loader holds its own lists, outcome code and waiting form, which are reset here
            // before each run.
            BatchLoader loader = new BatchLoader();
            loader.owner = this;
            loader.data = new List<ThuTuc>();
            loader.lstHasdata = new List<tkDotKeKhai>();
            loader.lst = new List<tkDotKeKhai>();
            loader.listHoSoModels = null;
            // The year handler is attached before the loaded years are put into cboNam, so
            // selecting a year further down also fills the months.
            cboNam.SelectionChanged += UltraComboEditor2_SelectionChanged;
            progressBar.Value = 0;
            loader.edotKeKhai = ZConstMoi.EDotKeKhai.None;
            loader.waitingForm = new FLoading1();
            Thread thread = new Thread(loader.Run);
            StartThread(thread);
            // Blocks here until the waiting form is closed; JoinThread then waits for the worker
            // to end.
            ShowDialogOwner(loader.waitingForm, this);
            JoinThread(thread);
            try
            {
                SetVisible(panelFilter, false);
                // With a preset period, the combos show that period's year and month and cannot be
                // changed.
                if (dkk != null)
                {
                    SetEnabled(cboThang, false);
                    SetEnabled(cboNam, false);
                    SetText(cboNam, GetNam(dkk).ToString());
                    SetText(cboThang, GetThang(dkk).ToString());
                    // The send button appears only when the loader produced at least one dossier.
                    if (loader.listHoSoModels != null && CountHoSo(loader.listHoSoModels) > 0)
                    {
                        KhoaNutHienThi(1);
                    }
                    else
                    {
                        KhoaNutHienThi(0);
                    }
                    // Clearing first leaves the dossier grid empty when the loader returned
                    // nothing.
                    ClearBinding(m_dmDichVuDongBindingSource);
                    if (loader.listHoSoModels != null && loader.listHoSoModels.Any())
                    {
                        SetBindingDataSource(m_dmDichVuDongBindingSource, loader.listHoSoModels);
                        SetGridDataSource(ugHoSo, m_dmDichVuDongBindingSource);
                        ExpandAllRows(GetGridRows(ugHoSo), true);
                    }
                    UpdateHoSoGridData();
                }
                else
                {
                    SetVisible(panelFilter, true);
                    SetEnabled(cboThang, true);
                    SetEnabled(cboNam, true);
                    if (CountThuTuc(loader.data) > 0)
                    {
                        SetBindingDataSource(m_dmBindingSource, loader.data);
                        SetGridDataBinding(ugThuTuc, m_dmBindingSource, null);
                    }
                    if (CountDotKeKhai(loader.lst) > 0)
                    {
                        // The years are the distinct nam values in first-seen order, not sorted.
                        // The current year is preselected when present, otherwise the first year.
                        SetComboDataSource(cboNam, loader.lst.GroupBy((tkDotKeKhai x) => x.nam).Select((IGrouping<int, tkDotKeKhai> x) => x.Key).ToList());
                        if (loader.lst.Any((tkDotKeKhai x) => x.nam == DateTime.Now.Year))
                        {
                            cboNam.Value = DateTime.Now.Year;
                        }
                        else if (loader.lst.Any())
                        {
                            SetComboSelectedIndex(cboNam, 0);
                        }
                    }
                }

                if (((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu == null)
                {
                    // A missing service registration replaces any earlier outcome with
                    // NoRegisterIVAN.
                    loader.edotKeKhai = ZConstMoi.EDotKeKhai.NoRegisterIVAN;
                }
                else if (GetDiaBanHN(GetThongTinChung()))
                {
                    // For HN units, the agency comes from LayCQBHXH using the registration's
                    // managing code. Elsewhere it is read by code from the dmCQBHXH service, and
                    // the registration's managing code is then set to the found entry's code.
                    JALRERO.Core.Domain.dmCQBHXH coQuanJALRERO = (JALRERO.Core.Domain.dmCQBHXH)LayCQBHXH(GetCoQuanJALREROQuanLy(((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu));
                    if (coQuanJALRERO != null)
                    {
                        SetText(txtCoQuanJALRERO, GetTenCore(coQuanJALRERO));
                    }
                }
                else
                {
                    JALRERO.Core595.DanhMuc.dmCQBHXH dmCQBHXH = ((JALRERO.Interfaces595.Base.IBaseDmServiceSQLite<JALRERO.Core595.DanhMuc.dmCQBHXH, string>)IoC.Resolve<IdmCQBHXHService>()).GetByMa((string)GetCoQuanJALREROQuanLy(((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu));
                    if (dmCQBHXH != null)
                    {
                        SetText(txtCoQuanJALRERO, GetTen(dmCQBHXH));
                        SetMaCoQuanQL(((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu, GetMa(dmCQBHXH));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while filling the UI are only logged; the outcome notice below is still
                // shown.
                LogExceptionAddMessage(ex, "Có lỗi trong quá trình load dữ liệu", "");
            }

            // Only these four outcomes show a notice; any other value, such as Success, shows
            // none.
            if (loader.edotKeKhai == ZConstMoi.EDotKeKhai.NoExistData)
            {
                ZMessageNotify.OkInformation("Không có dữ liệu.", "Thông báo!");
            }
            else if (loader.edotKeKhai == ZConstMoi.EDotKeKhai.NoRegisterIVAN)
            {
                ZMessageNotify.OkInformation("Không lấy được thông tin hồ sơ.", "Thông báo!");
            }
            else if (loader.edotKeKhai == ZConstMoi.EDotKeKhai.Error)
            {
                ZMessageNotify.OkInformation("Có lỗi trong quá trình kết xuất hồ sơ.", "Thông báo!");
            }
            else if (loader.edotKeKhai == ZConstMoi.EDotKeKhai.NotDataHash)
            {
                ZMessageNotify.OkInformation("Chưa chọn tháng đợt kê khai cộng với C12-HN.", "Thông báo!");
            }
        }
    }
}
