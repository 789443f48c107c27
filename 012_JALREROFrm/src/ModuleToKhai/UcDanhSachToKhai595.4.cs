using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.Service;
using JALRERO.Core595.Service.tkDotKeKhaiService;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using LORSANIA.Data.SessionManagement;
using JALRERO.Frm.Trigger;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcDanhSachToKhai595 : UserControl, IFxContainer
    {
        #region Su kien
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LbXetDuyet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UltraPanel ultraPanelBase = null;
            if (mkF11lUOWM == null)
            {
                return;
            }
            if (AsGYwlgt3s.ActiveTab == null)
            {
                return;
            }
            ultraPanelBase = UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.ActiveTab.TabPage);
            if (ultraPanelBase != null)
            {
                pEV1Y3HtyE = UIControls.GetUcControlFromPanel<UcBase595>(ultraPanelBase);
                ShowXetDuyet(pEV1Y3HtyE);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbKetXuatToKhai_LinkClicked(object sender, EventArgs e)
        {
            tkDotKeKhai tkDotKeKhai = zkc1Z33vDu.Getbykey(KgW1XAmKSN.Id);
            if (tkDotKeKhai == null)
            {
                ZMessageNotify.OkStop("Không tìm thấy đợt kê khai", "Thông báo!");
                return;
            }
            FKetXuat595_Dialog frmKetXuat = new FKetXuat595_Dialog(tkDotKeKhai);
            try
            {
                frmKetXuat.ShowInTaskbar = false;
                frmKetXuat.ShowDialog(this);
                if (frmKetXuat.IsOpenTransactionHistoryAfterClose)
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is FMainNew)
                        {
                            ZThreadLoadingFrm.ShowForm("Chọn chức năng: Lịch sử tham chiếu", null);
                            ((FMainNew)form).ChonChucNang(ReportConst.REPORT_TT1_DSTK, true, "", null, null, true);
                            ZThreadLoadingFrm.CloseForm();
                            break;
                        }
                    }
                }
                else
                {
                    if (frmKetXuat.IsDisableGridAfterSendToJALRERO)
                    {
                        KgW1XAmKSN.LastReboot = true;
                        KgW1XAmKSN.LastSubmit = true;

                        dKg1EQc3dE.Text = "Tờ khai đã nộp";
                        Lq41lRZuIg.Enabled = false;
                        ssIY3PErvX.Enabled = false;
                        NLR1d1youX.Enabled = false;
                        xKC1hgor6v.Enabled = false;
                        dGO1TAs7Vl.Enabled = false;
                        hlc1AXnybR.Enabled = false;
                        MLu1rbaADE.Enabled = false;

                        foreach (UCcontrolToKhai ucToKhai in mkF11lUOWM.danhSachToKhaiGiaoDien)
                        {
                            try
                            {
                                UltraPanel uCcontrolToKhai = UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.Tabs[ucToKhai.ReportCode].TabPage);
                                if (uCcontrolToKhai != null)
                                {
                                    uCcontrolToKhai.Enabled = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                ConstUtils.WriteLog(ex);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (frmKetXuat != null)
                {
                    frmKetXuat.Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbDocDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                if (AsGYwlgt3s.ActiveTab == null)
                {
                    return;
                }
                UltraPanel uPanelBaoCao = UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.ActiveTab.TabPage);
                if (uPanelBaoCao != null)
                {
                    pEV1Y3HtyE = UIControls.GetUcControlFromPanel<UcBase595>(uPanelBaoCao);
                    pEV1Y3HtyE.DocDuLIeuClick(vZ11jMVWkM);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbLuuBaoCao_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (AsGYwlgt3s.ActiveTab == null)
                {
                    return;
                }
                UltraTab activeTab = AsGYwlgt3s.ActiveTab;
                UCcontrolToKhai toKhai = mkF11lUOWM.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.ReportCode == activeTab.Key);
                if (toKhai == null) return;
                if (string.IsNullOrEmpty(toKhai.TenFileBaoCao)) return;
                string fileName = FilePathProcess.SaveDialogCopyFile(toKhai.TenFileBaoCao, "Lưu Báo cáo", AppInfo.PHAN_MEM_HO_SO + @"\Baocao\Temp" + toKhai.TenFileBaoCao + "Lưu Báo cáo");
                if (string.IsNullOrEmpty(fileName)) return;
                FilePathProcess.OpenFileOrFolder(fileName);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbCapNhapBaoCao_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (AsGYwlgt3s.ActiveTab == null)
                {
                    return;
                }
                UltraTab activeTab = AsGYwlgt3s.ActiveTab;
                UCcontrolToKhai toKhai = mkF11lUOWM.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.ReportCode == activeTab.Key);
                if (toKhai == null) return;
                if (string.IsNullOrEmpty(toKhai.TenFileChuyenMau)) return;
                string fileName = FilePathProcess.SaveDialogCopyFile(toKhai.TenFileChuyenMau, "Chuyển mẫu Báo cáo", AppInfo.PHAN_MEM_HO_SO + @"\Baocao\Temp" + toKhai.TenFileChuyenMau + "Chuyển mẫu Báo cáo");
                if (string.IsNullOrEmpty(fileName)) return;
                FilePathProcess.OpenFileOrFolder(fileName);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbXuatExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (mkF11lUOWM == null)
            {
                return;
            }
            if (AsGYwlgt3s.ActiveTab == null)
            {
                return;
            }
            UltraPanel uPanelBaoCao = UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.ActiveTab.TabPage);
            if (uPanelBaoCao == null)
            {
                return;
            }
            pEV1Y3HtyE = UIControls.GetUcControlFromPanel<UcBase595>(uPanelBaoCao);
            if (pEV1Y3HtyE.ugdToKhai == null)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog.FileName = string.Format("{0}_{1:ddMMyyyyHHmmss}", AsGYwlgt3s.ActiveTab.Text, DateTime.Now);
            saveFileDialog.Title = "Xuất Excel";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = saveFileDialog.FileName;
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            pEV1Y3HtyE.ExportToExcel(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideListView(object sender, EventArgs e)
        {
            AAkYkRULcU.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DuongDanLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AAkYkRULcU.Visible = !AAkYkRULcU.Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraSplitter3_SplitterMoved(object sender, EventArgs e)
        {
            SCLY6e1VGr.Visible = AAkYkRULcU.Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucHome_Resize(object sender, EventArgs e)
        {
            AAkYkRULcU.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbTuDongKyToKhai_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    ListViewItem errorItem = listViewErrorList.GetItemAt(e.X, e.Y);
                    if (errorItem == null)
                    {
                        return;
                    }
                    int rowIndex = -1;
                    if (!int.TryParse(Convert.ToString(errorItem.Tag), out rowIndex))
                    {
                        return;
                    }
                    if (rowIndex >= 0)
                    {
                        UltraPanel uCPanel = UIControls.GetUcControlFromPanel<UltraPanel>(AsGYwlgt3s.ActiveTab.TabPage);
                        if (uCPanel == null)
                        {
                            return;
                        }
                        pEV1Y3HtyE = UIControls.GetUcControlFromPanel<UcBase595>(uCPanel);
                        if (pEV1Y3HtyE.ugdToKhai == null)
                        {
                            return;
                        }
                        if (pEV1Y3HtyE.ReportCode == YqK1Lni8eF)
                        {
                            ValidateHighlight validateHighlight = new ValidateHighlight(this, (UltraGrid)pEV1Y3HtyE.ugdToKhai);
                            UltraGridRow selectedRow = (UltraGridRow)pEV1Y3HtyE.ugdToKhai.Rows[rowIndex - 1];
                            validateHighlight.SelectCellHighlight();
                            validateHighlight.CheckConstantColumns(pEV1Y3HtyE.ugdToKhai, selectedRow, "Hàng không xác định");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ConstUtils.WriteLog(ex);
                throw;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbThongTinToKhai_LinkClicked(object sender, EventArgs e)
        {
            new FTraCuuMa().ShowDialog(this);
        }

        #endregion

        #region override
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (P3I19tVqkC != null)
                {
                    P3I19tVqkC.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
