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
        private readonly PropertyDefault<ThuTuc> _thuTucProperty = new PropertyDefault<ThuTuc>();
        private readonly PropertyDefault<HoSoModel> _hoSoProperty = new PropertyDefault<HoSoModel>();
        private readonly PropertyDefault<FileToKhaiModel> _toKhaiProperty = new PropertyDefault<FileToKhaiModel>();
        readonly BindingSource m_dmDichVuDongBindingSource = new BindingSource();
        readonly BindingSource m_dmBindingSource = new BindingSource();
        JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform baoCao_Model = null;
        private ValidateHighlight _validate;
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
                Fw5Mx3lvsZ(0);

                ugHoSo.InitializeLayout += UltraGrid1_InitializeLayout;
                ugHoSo.InitializeRow += ugHoSo_InitializeRow;
                ugHoSo.ClickCell += ugHoSo_ClickCell;
                ugHoSo.AfterHeaderCheckStateChanged += UgHoSo_AfterHeaderCheckStateChanged;
                ugHoSo.ClickCell += UltraGrid1_ClickCell;
                _validate = new ValidateHighlight(this, ugHoSo);
                ugThuTuc.AfterHeaderCheckStateChanged += ugThuTuc_AfterHeaderCheckStateChanged;
                dkk = tkDotKeKhai;
            }
            catch (Exception ex)
            {
                LoggerLocal.AddLogError(ex);
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");

            }
        }
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                Load += KetXuat595_FirstLoad;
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
                if (key == _hoSoProperty.NameProperty((HoSoModel x) => x.chon)
                    && e.Cell.Row.Band.Index == 0)
                {
                    bool flag = cYfo6oi9Dtw2i74qlrv(mgmwk2iRIMUYiluALsu(e.Cell));
                    foreach (FileToKhaiModel listToKhaiModel in ((HoSoModel)e.Cell.Row.ListObject).ListToKhaiModels)
                    {
                        listToKhaiModel.chon = flag;
                    }
                    Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                    EDPBFTirKB0smuLd9Bl(ultraGrid);
                    EIGV9RiEwwQPb54Yosu(ultraGrid);
                    fNG61ii6K31a6XjbtJL(ultraGrid);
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
            List<tkDotKeKhai> list = ((KetXuatBaoCao_Model)baoCao_Model).GetDotKeKhai((string)tEWfhaiIKwPVwSe9qsC(SZIwqoioNauCCE8NbCN()), ((KetXuatBaoCao_Model)baoCao_Model).LayDanhSachThuTuc(bDFaBfiz8sielUwjmkf(SZIwqoioNauCCE8NbCN())).Select((ThuTuc x) => x.Ma).ToArray());

            List<int> list2 = (from x in list
                               group x by x.THANG into x
                               select x.Key into x
                               orderby x
                               select x).ToList();
            XHgTc2rXqbF4YeBWpTf(cboThang, list2);
            if (!list.Any())
            {
                PHOMKrKWSA();
                return;
            }

            if (cboNam.Value != null && int.TryParse(cboNam.Value.ToString(), out int result)
                && result == DateTime.Now.Year
                && list.Exists((tkDotKeKhai x) => x.THANG == DateTime.Now.Month))
            {
                cboThang.Value = DateTime.Now.Month;
            }
            else
            {
                s8wRWhreIsNurXQINLV(cboThang, 0);
            }
            PHOMKrKWSA();
        }

        public void KetXuat595_Load()
        {
            co cO = new co();
            cO.ada = this;
            cO.data = new List<ThuTuc>();
            cO.lstHasdata = new List<tkDotKeKhai>();
            cO.lst = new List<tkDotKeKhai>();
            cO.listHoSoModels = null;
            cboNam.SelectionChanged += UltraComboEditor2_SelectionChanged;
            progressBar.Value = 0;
            cO.edotKeKhai = ZConstMoi.EDotKeKhai.MACDINH;
            cO.waitingForm = new FLoading1();
            Thread thread = new Thread(cO.adf);
            zukaIsrQNIO7uImRN2W(thread);
            XRBPDHrYfVXZL5LDBWt(cO.waitingForm, this);
            Yp3qdXrv8aWuAAwPbUd(thread);
            try
            {
                cWVhmyrxfHuC30CMkKi(panelFilter, false);
                if (dkk != null)
                {
                    SPKundrUrU3E2ATgVhU(cboThang, false);
                    SPKundrUrU3E2ATgVhU(cboNam, false);
                    q1tKH7rqKqyyQV8Umiy(cboNam, p2Wm0LrgXQ5t2O2WYek(dkk).ToString());
                    q1tKH7rqKqyyQV8Umiy(cboThang, yUausArNCbY7tWkovg7(dkk).ToString());
                    if (cO.listHoSoModels != null && Hy3JporCE572xv4mU3K(cO.listHoSoModels) > 0)
                    {
                        Fw5Mx3lvsZ(1);
                    }
                    else
                    {
                        Fw5Mx3lvsZ(0);
                    }
                    bWo9iSrdTVvR2hlrQGc(m_dmDichVuDongBindingSource);
                    if (cO.listHoSoModels != null && cO.listHoSoModels.Any())
                    {
                        UJ6DgXrZdNe6PMPUoCl(m_dmDichVuDongBindingSource, cO.listHoSoModels);
                        IaibwjrJcMmH5M3EC1w(ugHoSo, m_dmDichVuDongBindingSource);
                        arg3HBrtnJDd6qJO65y(bvl8ywrcoxmHuYUpTgJ(ugHoSo), true);
                    }
                    qJuMRRwdJC();
                }
                else
                {
                    cWVhmyrxfHuC30CMkKi(panelFilter, true);
                    SPKundrUrU3E2ATgVhU(cboThang, true);
                    SPKundrUrU3E2ATgVhU(cboNam, true);
                    if (Tk8j7Uraby7PtECejZe(cO.data) > 0)
                    {
                        UJ6DgXrZdNe6PMPUoCl(m_dmBindingSource, cO.data);
                        T2AESJr00qDbcomjLkH(ugThuTuc, m_dmBindingSource, null);
                    }
                    if (D6TGAbr3C5AVM4FjC1f(cO.lst) > 0)
                    {
                        XHgTc2rXqbF4YeBWpTf(cboNam, cO.lst.GroupBy((tkDotKeKhai x) => x.NAM).Select((IGrouping<int, tkDotKeKhai> x) => x.Key).ToList());
                        if (cO.lst.Any((tkDotKeKhai x) => x.NAM == DateTime.Now.Year))
                        {
                            cboNam.Value = DateTime.Now.Year;
                        }
                        else if (cO.lst.Any())
                        {
                            s8wRWhreIsNurXQINLV(cboNam, 0);
                        }
                    }
                }

                if (((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu == null)
                {
                    cO.edotKeKhai = ZConstMoi.EDotKeKhai.LOI1;
                }
                else if (bDFaBfiz8sielUwjmkf(SZIwqoioNauCCE8NbCN()))
                {
                    JALRERO.Core.Domain.dmCQBHXH coQuanJALRERO = (JALRERO.Core.Domain.dmCQBHXH)GGG7tJrSJppmrPpxMGF(Jsb1ccr7J2Wf6w3yMo7(((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu));
                    if (coQuanJALRERO != null)
                    {
                        q1tKH7rqKqyyQV8Umiy(txtCoQuanJALRERO, rU3qr0rP2Ha6eXSCLUF(coQuanJALRERO));
                    }
                }
                else
                {
                    JALRERO.Core595.DanhMuc.dmCQBHXH dmCQBHXH = ((JALRERO.Interfaces595.Base.IBaseDmServiceSQLite<JALRERO.Core595.DanhMuc.dmCQBHXH, string>)IoC.Resolve<IdmCQBHXHService>()).GetByMa((string)Jsb1ccr7J2Wf6w3yMo7(((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu));
                    if (dmCQBHXH != null)
                    {
                        q1tKH7rqKqyyQV8Umiy(txtCoQuanJALRERO, SiqLGfrk03n4WiWmtYh(dmCQBHXH));
                        N989tsryAZppklIvfLc(((KetXuatBaoCao_Model)baoCao_Model).dangkydichvu, M0ZHQWrBhYiNutUakEj(dmCQBHXH));
                    }
                }
            }
            catch (Exception ex)
            {
                hjgkgrrGwadOBuvvsYP(ex, "Có lỗi trong quá trình load dữ liệu", "");
            }

            if (cO.edotKeKhai == ZConstMoi.EDotKeKhai.THDD1)
            {
                ZMessageNotify.OkInformation("Không có dữ liệu.", "Thông báo!");
            }
            else if (cO.edotKeKhai == ZConstMoi.EDotKeKhai.LOI1)
            {
                ZMessageNotify.OkInformation("Không lấy được thông tin hồ sơ.", "Thông báo!");
            }
            else if (cO.edotKeKhai == ZConstMoi.EDotKeKhai.LOI5)
            {
                ZMessageNotify.OkInformation("Có lỗi trong quá trình kết xuất hồ sơ.", "Thông báo!");
            }
            else if (cO.edotKeKhai == ZConstMoi.EDotKeKhai.TRONG)
            {
                ZMessageNotify.OkInformation("Chưa chọn tháng đợt kê khai cộng với C12-HN.", "Thông báo!");
            }
        }
    }
}
