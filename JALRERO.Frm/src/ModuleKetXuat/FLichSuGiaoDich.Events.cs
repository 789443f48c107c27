/*
 * Drives the history screen's group list and procedure list from one transaction list held in
 * _lstTransactionInfo. The Load handler fills that list once, dropping one procedure code, and
 * gives it to LoadGridLichSuGD. The go-to box and the group grid then refilter the same list into
 * the two binding sources, calling ResetBindings after each swap. The split container shows only
 * one grid at a time, group panel or procedure panel. A procedure-code click checks the user's
 * role before it opens the sending dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using JALRERO.Core595.Common;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.QuanTri;
using JALRERO.Infrastructure.Common;
using JALRERO.Service595.Common;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using JALRERO.Utils.View;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class FLichSuGiaoDich : UserControl
    {
        /// <summary>
        /// Null until the Load handler fills it; the go-to handler returns early while it is null,
        /// and the group-click handler's try turns a null use into a logged error.
        /// </summary>
        private List<TransactionInfoView> _lstTransactionInfo;

        private void initControlEvents()
        {
            this.Load += FLichSuGiaoDich_Load;
            this.uGrp_TT_ThuTuc.ClickCell += uGrp_TT_ThuTuc_ClickCell;
            this.uGrp_TT_Nhom.ClickCell += uGrp_TT_Nhom_ClickCell;
            this.txt_Goto.KeyUp += txt_Goto_KeyUp;
        }

        private void txt_Goto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (_lstTransactionInfo == null) return;
                // Only entries whose ma_quy_trinh is null or empty are passed to FilterNhom,
                // together with the typed text.
                var _lstNhomView = FTimKiemHoSo.FilterNhom(_lstTransactionInfo.Where(x => string.IsNullOrEmpty(x.ma_quy_trinh)).ToList(), txt_Goto.Text);
                // Matches found and some tab active: the group panel is shown, and the procedure
                // source is filled as well.
                if (_lstNhomView.Count > 0 && uTabNhomThuTuc.Tabs.Cast<UltraTab>().Any(r => r.Active) == true)
                {
                    // The codes of the matched groups select every full-list entry with one of
                    // those codes.
                    var lstQuyTringId = _lstNhomView.Select(x => x.ma_quy_trinh).ToList();
                    var filterTransactionView = _lstTransactionInfo.Where(x => lstQuyTringId.Contains(x.ma_quy_trinh)).ToList();
                    spl_TT_ThuTuc.Panel1Collapsed = false;
                    spl_TT_ThuTuc.Panel2Collapsed = true;
                    _bs_Nhom.DataSource = _lstNhomView;
                    _bs_Nhom.ResetBindings(false);
                    // The group header counts the selected transactions, not the matched groups.
                    uGrp_TT_Nhom.DisplayLayout.Bands[0].Columns["tenNhom"].Header.Caption = string.Format(FormatGridControl.GetFormat("Nhóm thủ tục", "màu"), filterTransactionView.Count);
                    _bs_ThuTuc.DataSource = filterTransactionView;
                    _bs_ThuTuc.ResetBindings(false);
                }
                else if (_lstNhomView.Count == 0 && uTabNhomThuTuc.Tabs.Cast<UltraTab>().Any(r => r.Active) == true)
                {
                    // No matches with an active tab: the group grid is emptied but its panel stays
                    // shown, and the procedure source keeps its previous rows.
                    _bs_Nhom.DataSource = _lstNhomView;
                    _bs_Nhom.ResetBindings(false);
                    spl_TT_ThuTuc.Panel1Collapsed = false;
                    spl_TT_ThuTuc.Panel2Collapsed = true;
                }
                else
                {
                    // Reached when no tab is active, whatever the match count; the procedure panel
                    // is shown but its source is not refilled, and its header counts the group
                    // rows in _bs_Nhom.
                    _bs_Nhom.DataSource = _lstNhomView;
                    _bs_Nhom.ResetBindings(false);
                    spl_TT_ThuTuc.Panel1Collapsed = true;
                    spl_TT_ThuTuc.Panel2Collapsed = false;
                    uGrp_TT_ThuTuc.DisplayLayout.Bands[0].Columns["tenThuTuc"].Header.Caption = string.Format(FormatGridControl.GetFormat("Danh sách thủ tục", "màu"), _bs_Nhom.Count + " kết quả trả về ");
                }
            }
        }

        private void uGrp_TT_Nhom_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // A parent row only toggles open or shut; filtering happens only on leaf rows.
                if (e.Cell.Row.IsExpandable)
                {
                    e.Cell.Row.Expanded = !e.Cell.Row.Expanded;
                }
                else
                {
                    // An empty procedure-code cell does nothing; otherwise the procedure panel
                    // lists entries whose code equals the cell text exactly.
                    if (e.Cell.Column.Key == "quytrinh" && e.Cell.Value != null && !String.IsNullOrEmpty(e.Cell.Value.ToString()))
                    {
                        spl_TT_ThuTuc.Panel2Collapsed = false;
                        spl_TT_ThuTuc.Panel1Collapsed = true;
                        var filterTransactionView = _lstTransactionInfo.Where(x => x.ma_quy_trinh == e.Cell.Value.ToString()).ToList();
                        _bs_ThuTuc.DataSource = filterTransactionView;
                        _bs_ThuTuc.ResetBindings(false);
                        uGrp_TT_ThuTuc.DisplayLayout.Bands[0].Columns["tenThuTuc"].Header.Caption = string.Format(FormatGridControl.GetFormat("Danh sách thủ tục", "màu"), _bs_ThuTuc.Count + " kết quả trả về ");
                    }
                }
            }
            catch (Exception ex)
            {
                LogError.Error(ex);
            }
        }

        private void uGrp_TT_ThuTuc_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // Acts only on the maThuTuc column of the row that is currently active.
                if ((uGrp_TT_ThuTuc.ActiveRow != null && e.Cell.Row.Index == uGrp_TT_ThuTuc.ActiveRow.Index) && e.Cell.Column.Key == "maThuTuc")
                {
                    if (e.Cell.Value != null && !String.IsNullOrEmpty(e.Cell.Value.ToString()))
                    {
                        ThongTin _thongTin = TinhHinhKetNoiThanhToan.UDThongTin595;
                        if (_thongTin != null)
                        {
                            QuanTriController uc = new QuanTriController();
                            // The cell text is parsed as an int procedure id, so non-numeric text
                            // throws FormatException, which the catch below logs. A role must
                            // match both that id and the unit id.
                            if (!uc.userRoles.Any(x => x.tvQuanTriThuTucId == int.Parse(e.Cell.Value.ToString()) && x.thongTinDonViId == _thongTin.IdDonVi))
                            {
                                DialogBoxHelper.ShowMess("Bạn chưa được cấp quyền gửi dữ liệu truyền nhận các mẫu giao dịch đến cở quan JALRERO, vui lòng liên hệ với Ban quản trị hệ thống", this);
                            }
                            else
                            {
                                // Any of the three cells holding null throws here, and the error
                                // is logged rather than shown.
                                FDuTheo _frm = new FDuTheo(e.Cell.Row.Cells["ma_giao_dich"].Value.ToString(), e.Cell.Row.Cells["maThuTuc"].Value.ToString(), e.Cell.Row.Cells["ten_mau"].Value.ToString());
                                _frm.ShowDialog();
                            }
                        }
                        else
                        {
                            DialogBoxHelper.ShowMess("Bạn chưa cung cấp thông tin tài khoản, vui lòng kiểm tra lại ở menu Kết nối <Tài khoản xác thực>", this);
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                LogError.Error(ex);
            }
        }

        private void FLichSuGiaoDich_Load(object sender, EventArgs e)
        {
            try
            {
                LoadThongTin();
                // LoadThongTin runs before the wait cursor; fetching, filtering and gridding run
                // inside it.
                CommonForm.SetWaitCursor(this, () =>
                {
                    _lstTransactionInfo = DataController.GetAll_TransactionInfo();
                    // Every entry with this exact code is removed before gridding, so neither grid
                    // nor any later filter sees it.
                    _lstTransactionInfo.RemoveAll(x => x.ma_quy_trinh == "Q5-9-018.00"); // Loại bỏ phần kết xuất
                    LoadGridLichSuGD(_lstTransactionInfo);
                });
            }
            catch (Exception ex)
            {
                LogError.Error(ex);
            }
        }
    }
}
