using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Utils.Sign;
using System.IO;
using JALRERO.Utils;
using System.Threading;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Linq;
using JALRERO.Enum;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Utils.Core;
using JALRERO.Utils.View;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Utils;
using LORSANIA.Data;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class FLichSuGiaoDich : UserControl
    {
        public void LoadForm()
        {
            GcJi0eg2tB = 0;
            SearchData();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.F5)
                {
                    LoadForm();
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void btnEnterTraCuu_ButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraGridCell activeCell = ugDanhSach.ActiveCell;
            if (activeCell.Column.Key != DTUiKnRQA6.NameProperty(p => p.ky_ke_khai))
            {
                return;
            }

            try
            {
                UltraGridRow row = activeCell.Row;
                if (row.Cells[DTUiKnRQA6.NameProperty(p => p.ky_ke_khai)].Value == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(row.Cells[DTUiKnRQA6.NameProperty(p => p.ky_ke_khai)].Text)
                    && row.Cells[cn6ixBqJIV.NameProperty(p => p.ID)].Value != null
                    && !string.IsNullOrEmpty(row.Cells[cn6ixBqJIV.NameProperty(p => p.ID)].Text))
                {
                    TransactionInfoView giaoDich = (TransactionInfoView)row.ListObject;
                    FX.Core.IoC.Resolve<ItkDotKeKhaiService>();
                    ILichSuGuiGiaoDichService lichSuService = FX.Core.IoC.Resolve<ILichSuGuiGiaoDichService>();
                    string maGiaoDich = !string.IsNullOrEmpty(giaoDich.ma_giao_dich) ? giaoDich.ma_giao_dich : giaoDich.id_giao_dich;

                    if (e.Button.Key == "Button1")
                    {
                        new frmLichSuGuiGiaoDich("", maGiaoDich).ShowDialog(this);
                    }
                    else if (e.Button.Key == "Button2")
                    {
                        LichSuGuiGiaoDich lichSu = lichSuService.GetByMaGiaoDich(maGiaoDich);
                        if (lichSu != null && File.Exists(lichSu.DuongDanFile))
                        {
                            Process.Start(lichSu.DuongDanFile);
                        }
                        else
                        {
                            ZMessageNotify.OkWarning("Message", "Thông báo");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uTabDanhSach_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (Nchif6AGCS.Tabs[1].Selected)
            {
                XemLichSuHN = true;
            }
            else
            {
                XemLichSuHN = false;
            }

            if (ThongTin.Current.XemGiaoDienCuHN)
            {
                XemLichSuHN = true;
            }

            if (CCmiVyQG8N)
            {
                GcJi0eg2tB = 0;
                SearchData();
            }
        }

        #region searchdata
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SearchData()
        {
            SearchDataContext context = new SearchDataContext();
            context.owner = this;
            context.checkLoad = false;

            UCsiRmPNCZ.Clear();
            xkdiDRwpyy.DataSource = UCsiRmPNCZ;
            ugDanhSach.DataSource = xkdiDRwpyy;
            UIGrid.RefreshData(ugDanhSach, true);
            UCsiRmPNCZ.Clear();

            context.id = ThongTin.Current.ProviderCode;
            context.total = 0;
            context.waitingForm = new FLoading1();

            Thread t = new Thread(context.LoadData);
            t.Start();
            context.waitingForm.ShowDialog(this);
            t.Join();

            bw5iMkIAlK.Text = string.Concat(GcJi0eg2tB + 1, "/", p9Gisl6M7q);
            VyyiiZB085.Text = context.total.ToString();
            xkdiDRwpyy.ResetBindings(true);

            UIGrid.RefreshData(ugDanhSach, false);

            if (UCsiRmPNCZ.Count <= 0)
            {
                ZMessageNotify.OkInformation("Không tìm thấy dữ liệu", "Thông báo");
            }
            else
            {
                UltraGridRow _SelectedRow = ugDanhSach.Rows[0];
                if (_SelectedRow.IsDataRow && !_SelectedRow.Selected)
                {
                    _SelectedRow.Selected = true;
                }
            }

            if (dRTi5bMP1W == null)
            {
                dRTi5bMP1W = new KetXuatWinform(ThongTin.Current.MaDonVi, ThongTin.Current.MaCoQuan);
            }
        }

        #endregion searchdata

        #region Event
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciRefresh_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == new FCaptcha().ShowDialog(this))
            {
                LoadForm();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            UltraGridRow _SelectedRow = (UltraGridRow)e.Cell.Row;

            if (_SelectedRow.IsDataRow)
            {
                _SelectedRow.Selected = !_SelectedRow.Selected;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ultraComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GcJi0eg2tB = 0;
                SearchData();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciNext_Click(object sender, EventArgs e)
        {
            GcJi0eg2tB++;
            if (GcJi0eg2tB > p9Gisl6M7q)
            {
                GcJi0eg2tB = p9Gisl6M7q;
            }
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciPrev_Click(object sender, EventArgs e)
        {
            GcJi0eg2tB--;
            if (GcJi0eg2tB <= 0)
            {
                GcJi0eg2tB = 0;
            }
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciFirst_Click(object sender, EventArgs e)
        {
            GcJi0eg2tB = 0;
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciLast_Click(object sender, EventArgs e)
        {
            GcJi0eg2tB = p9Gisl6M7q - 1;
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lbRefreshCaptcha_Click(object sender, EditorButtonEventArgs e)
        {
            GcJi0eg2tB = 0;
            SearchData();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && nrditSAHi4 != null)
            {
                nrditSAHi4.Dispose();
            }
            base.Dispose(disposing);
        }

        private partial class SearchDataContext
        {
            public FLichSuGiaoDich owner;
            public FLoading1 waitingForm;
            public int total;
            public string id;
            public bool checkLoad;
        }
    }
}
