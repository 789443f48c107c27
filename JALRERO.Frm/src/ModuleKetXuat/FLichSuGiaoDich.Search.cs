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
            _trangHienTai = 0;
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

#if LICHSU_GUI_GIAODICH // frmLichSuGuiGiaoDich, ILichSuGuiGiaoDichService.GetByMaGiaoDich and LichSuGuiGiaoDich.DuongDanFile exist nowhere
        private void btnEnterTraCuu_ButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraGridCell activeCell = ugDanhSach.ActiveCell;
            if (activeCell.Column.Key != _sessionService.NameProperty(p => p.ky_ke_khai))
            {
                return;
            }

            try
            {
                UltraGridRow row = activeCell.Row;
                if (row.Cells[_sessionService.NameProperty(p => p.ky_ke_khai)].Value == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(row.Cells[_sessionService.NameProperty(p => p.ky_ke_khai)].Text)
                    && row.Cells[_sessionServiceEmailAttachFile.NameProperty(p => p.ID)].Value != null
                    && !string.IsNullOrEmpty(row.Cells[_sessionServiceEmailAttachFile.NameProperty(p => p.ID)].Text))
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

#endif

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uTabDanhSach_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (tabMain.Tabs[1].Selected)
            {
                XemLichSuHN = true;
            }
            else
            {
                XemLichSuHN = false;
            }

            if (CurrentContext.ThongTinChung.XemGiaoDienCuHN)
            {
                XemLichSuHN = true;
            }

            if (_dangTai)
            {
                _trangHienTai = 0;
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

            _danhSachGiaoDich.Clear();
            _bindingSource.DataSource = _danhSachGiaoDich;
            ugDanhSach.DataSource = _bindingSource;
            UIGrid.RefreshData(ugDanhSach, true);
            _danhSachGiaoDich.Clear();

            context.id = CurrentContext.ThongTinChung.IdDonVi;
            context.total = 0;
            context.waitingForm = new FLoading1();

            Thread t = new Thread(context.LoadData);
            t.Start();
            context.waitingForm.ShowDialog(this);
            t.Join();

            lblTrang.Text = string.Concat(_trangHienTai + 1, "/", _tongSoTrang);
            lblTongSo.Text = context.total.ToString();
            _bindingSource.ResetBindings(true);

            UIGrid.RefreshData(ugDanhSach, false);

            if (_danhSachGiaoDich.Count <= 0)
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

            if (_ketXuatWinform == null)
            {
                _ketXuatWinform = new KetXuatWinform(CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa);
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
                _trangHienTai = 0;
                SearchData();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciNext_Click(object sender, EventArgs e)
        {
            _trangHienTai++;
            if (_trangHienTai >= _tongSoTrang)
            {
                _trangHienTai--;
            }
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciPrev_Click(object sender, EventArgs e)
        {
            _trangHienTai--;
            if (_trangHienTai <= 0)
            {
                _trangHienTai = 0;
            }
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciFirst_Click(object sender, EventArgs e)
        {
            _trangHienTai = 0;
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uciLast_Click(object sender, EventArgs e)
        {
            _trangHienTai = _tongSoTrang - 1;
            SearchData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lbRefreshCaptcha_Click(object sender, EditorButtonEventArgs e)
        {
            _trangHienTai = 0;
            SearchData();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
