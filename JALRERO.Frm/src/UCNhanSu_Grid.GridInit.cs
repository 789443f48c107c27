/*
 * Sets up the personnel grid when its layout is first built. Per-band column templates are applied
 * first, then the grid is switched to a nested multi-band view. Dropdown value lists or a date
 * format are attached to named columns. The trailing argument 0, 1 or 2 on those calls goes with
 * laoDongProperty, phuLucProperty and thanhVienProperty respectively. A final pass sets header,
 * sort and sizing options on every band. Any exception is logged and swallowed, so the grid can be
 * left partly configured.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using UL = UltilsLog;
using Block_UI = JALRERO.Frm.Block.DSTgNN;
using Resources = JALRERO.Frm.Properties.Resources;
using LORSANIA.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using JALRERO.Core595.Data;
using JALRERO.Service595.Model;
using JALRERO.Core595.Model;
using System.Linq.Expressions;
using JALRERO.Core595;
using nsLaoDongBase = JALRERO.Core595.Domain.nsLaoDongBase;
using UI = JALRERO.Frm.Utils.UIGridColumn;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// Infragistics layout event handler. All setup lives here, so it takes effect each time
        /// the grid raises InitializeLayout, for example when a data source is bound.
        /// </summary>
        private void grdNhanSu_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // A failure in any step jumps to the catch, so the steps after it are skipped for that
            // layout pass.
            try
            {
                {
                    // The group-by box style comes from a shared helper, so this grid looks the
                    // same as the other grids that use that helper.
                    grdNhanSu.DisplayLayout.GroupByBox.Style = Utils.UIHelper.GetGroupByBoxStyle();
                    // AutoFree lets each row's height be sized independently rather than forcing
                    // one height for all rows.
                    grdNhanSu.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
                    // Assigning CreationFilter replaces any filter set earlier. The GridHeaderMenu
                    // instance keeps a reference to this grid so it can act on its headers.
                    grdNhanSu.CreationFilter = new Utils.GridHeaderMenu(grdNhanSu);
                    string sError = string.Empty;

                    // Each entry pairs an integer key with a dictionary of column settings keyed
                    // by name. The key is passed as the last argument to the template call, so
                    // each configuration goes with its own key. If the map is empty, no template
                    // is applied and only FixGrid below runs.
                    foreach (KeyValuePair<int, Dictionary<string, CauHinhCotGrid>> item in GetDataCauHinhCotGrid())
                    {
                        // Runs once per entry, in the order the dictionary enumerates. Any error
                        // text is returned through sError rather than thrown.
                        Utils.UIGrid.FixGridInTeamplate(grdNhanSu, item.Value, out sError, true, item.Key);
                    }
                    // Called once, only after every template has been applied.
                    Utils.UIGrid.FixGrid(grdNhanSu, true, false);
                    // MultiBand shows the child bands nested under their parent rows. The
                    // value-list calls below address those child bands by index, so this setting
                    // comes before them.
                    grdNhanSu.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                    // Row selectors show each row's index as its number.
                    grdNhanSu.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

                    // Mã phòng ban
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MaPhongBan), Utils.UIValueList.CreateValueList(FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsPhongBan595Service>().LayDanhSachPhongBan(UIHelper.getMaDonViSD())));

                    // Ngày sinh
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.NSNghiViec), Utils.Format.DateFormat);

                    // Quốc tịch
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.QuocTich), Utils.UIValueList.GetValueList_QuocTich_NotMaNuoc(), 0);

                    // Giới tính
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.GioiTinh), Utils.UIValueList.GetValueListGioiTinh(), 0);

                    // Dân tộc
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.DanToc), Utils.UIValueList.GetValueList_DanToc(), 0);

                    // Tỉnh NS
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.Matinh_KS), Utils.UIValueList.GetValueList_Tinh(), 0);

                    // Tỉnh NN
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.Matinh_NN), Utils.UIValueList.GetValueList_Tinh(), 0);

                    // Tỉnh HK
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.Matinh_HK), Utils.UIValueList.GetValueList_Tinh(), 0);

                    // Tỉnh CMND
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MaTinh_CMND), Utils.UIValueList.GetValueList_Tinh(), 0);

                    // Tỉnh TN
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MaTinhBenhVien), Utils.UIValueList.GetValueList_Tinh(), 0);

                    // Mã DVKCB
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MaBenhVien), Utils.UIValueList.GetValueList_DVCKB(), 0);

                    // Mã nợ
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MavungSS), Utils.UIValueList.CreateValueList(GetDanhSachMaNo().ToList(), "Key", "Value", false), 0);

                    // Mã LTT
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MavungLTT), Utils.UIValueList.CreateValueList(GetDanhSachMaVungLTT().ToList(), "Key", "Value", false), 0);

                    // Múc hưởng
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MucHuong), Utils.UIValueList.GetValueList_TTTK1TS_HI(), 0);

                    // CCNS
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.CCNS), Utils.UIValueList.GetValueList_CCNS(), 0);

                    // Mã Ngân hàng
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.MaTinhNganHang), Utils.UIValueList.GetValueList_Tinh(), 0);

                    // Hình thức nhận
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.HinhThucNhan), Utils.UIValueList.GetValueList_HinhThucNhan(), 0);

                    // Tỷ lệ đóng
                    UI.CheckColumn_And_SetData(grdNhanSu, laoDongProperty.NameProperty(c => c.TyleDong), Utils.UIValueList.CreateValueList(TyLeDongModel.LstTyLeDongModels, MappingModel.Key, MappingModel.Value), 0);

                    // TK1TS_PhuLuc_595_Model - Loại giấy tờ
                    UI.CheckColumn_And_SetData(grdNhanSu, phuLucProperty.NameProperty(c => c.LoaiGiayTo_), Utils.UIValueList.GetValueList_LoaiGiayTo(), 1);
                    // Mã Tỉnh
                    UI.CheckColumn_And_SetData(grdNhanSu, phuLucProperty.NameProperty(c => c.MaTinh), Utils.UIValueList.GetValueList_Tinh(), 1);

                    // TK1TS_ThanhVien_595_Model - Mã Tỉnh
                    UI.CheckColumn_And_SetData(grdNhanSu, thanhVienProperty.NameProperty(c => c.Matinh_KS), Utils.UIValueList.GetValueList_Tinh(), 2);
                    // Giới tính
                    UI.CheckColumn_And_SetData(grdNhanSu, thanhVienProperty.NameProperty(c => c.GioiTinh), Utils.UIValueList.GetValueListGioiTinh(), 2);
                    // CCNS
                    UI.CheckColumn_And_SetData(grdNhanSu, thanhVienProperty.NameProperty(c => c.CCNS), Utils.UIValueList.GetValueList_CCNS(), 2);
                    // Người tham gia
                    UI.CheckColumn_And_SetData(grdNhanSu, thanhVienProperty.NameProperty(c => c.NguoiThamGia), Utils.UIValueList.GetValueList_NguoiThamGia(), 2);
                    // Mối quan hệ
                    UI.CheckColumn_And_SetData(grdNhanSu, thanhVienProperty.NameProperty(c => c.MoiQuanHe), Utils.UIValueList.GetValueList_QuanHeHGD(), 2);
                    // Người tham gia
                    UI.CheckColumn_And_SetData(grdNhanSu, thanhVienProperty.NameProperty(c => c.NguoiThamGia), Utils.UIValueList.GetValueList_NguoiThamGia(), 2);

                    // This loop runs last, covering the root band and every child band, so its
                    // settings are applied on top of whatever the templates and value lists set.
                    foreach (UltraGridBand band in grdNhanSu.DisplayLayout.Bands)
                    {
                        // A button on each header lets the user fix (pin) that column.
                        band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                        // The Count check keeps an empty band from throwing on Columns[0]. When a
                        // band does have columns, its first column can be focused and selected but
                        // not edited.
                        if (band.Columns.Count > 0)
                            band.Columns[0].CellActivation = Activation.ActivateOnly;
                        foreach (UltraGridColumn x in band.Columns)
                        {
                            // Clears any sort indicator on the column, so no column starts out
                            // shown as sorted.
                            x.SortIndicator = SortIndicator.None;
                            // Auto-sizing measures every row in the band, not just the visible
                            // ones. That fits the widest value, but costs more on large data sets.
                            x.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to the log and not rethrown, so the form stays
                // open even if grid setup fails.
                UL.ClsLogging.WriteLog(ex);
            }
        }
    }
}
