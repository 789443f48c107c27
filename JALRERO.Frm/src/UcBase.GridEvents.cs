/*
 * Handles UcBase grid events. Row initialization loads value lists into each row, then calls the
 * InitializeRow hook. Layout initialization applies the settings from GetConfigCot and takes
 * headerCaptionFirst from UIGrid.FixGridInTeamplate. For grids that carry every tkTK1TS property
 * it also attaches catalog value lists, then calls the InitializeLayout hook. Exceptions in these
 * handlers are shown in a message box instead of propagating.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;
using JALRERO.Core.Domain;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Controls;
using JALRERO.Common;
using System.Reflection;
using JALRERO.Enum;
using JALRERO.Services.CacheLayer;
using System.Data;
using JALRERO.Core;
using System.Linq.Expressions;
using JALRERO.Services;

namespace JALRERO.Frm
{
    public partial class UcBase : UserControl
    {
        /// <summary>
        /// After an IS_CHECKED edit, sets CHECK_KEY to true when that column exists, IS_CHECKED is
        /// visible and CHECK_KEY is not already true. This method never sets it back to false. A
        /// non-null CHECK_KEY value must be a bool for the cast.
        /// </summary>
        public virtual void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if ((e.Cell.Column.Key == "IS_CHECKED") && e.Cell != null)
                {
                    if (!e.Cell.Row.Band.Columns.Cast<UltraGridColumn>().Any(c => c.Key == "CHECK_KEY"))
                    {
                        return;
                    }
                    var _cell = e.Cell.Row.Cells["CHECK_KEY"];
                    if (_cell == null)
                    {
                        return;
                    }
                    if (e.Cell.Column.Hidden)
                    {
                        return;
                    }
                    if (_cell.Value != null && (bool)_cell.Value)
                    {
                        return;
                    }
                    _cell.Value = true;
                }
            }
            catch (Exception _ex)
            {
                ShowLogWinForm.ShowException_MessageBox(_ex);
            }
        }
        /*====== Các tham số cho hộp combo =======*/

        private const string TEXT = "TEN";
        /// <summary>
        /// TEXT and VALUE name the display member and the value member used when building value
        /// lists from the catalog lists.
        /// </summary>
        private const string VALUE = "MA";
        /*=======================================*/

        #region Sự kiện bind control
        private void UcBase_InitializeRow(object a, InitializeRowEventArgs b)
        {
            try
            {
                // LoadValueListToRow runs for each row before the InitializeRow hook.
                if (b.Row != null)
                {
                    LoadValueListToRow(b.Row, null);
                }
                InitializeRow(a, b);
            }
            catch (Exception _ex)
            {
                ShowLogWinForm.ShowException_MessageBox(_ex);
            }
        }

        #region Sự kiện InitializeLayout

        private void UcBase_InitializeLayout(object a, InitializeLayoutEventArgs b)
        {
            try
            {
                var _ds = GetConfigCot();

                var grid = (UltraGrid)a;

                UIGrid.FixGrid(grid, true, false);

                var band = grid.DisplayLayout.Bands[0];

                headerCaptionFirst = string.Empty;
                // headerCaptionFirst is cleared and then filled by FixGridInTeamplate.
                // DeleteRowGrid and InsertRowGrid use it as the column to focus.
                UIGrid.FixGridInTeamplate(grid, _ds, out headerCaptionFirst, true);

                grid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;

                // True only when every public property of tkTK1TS passes HasGridColumn. In that
                // case each listed column, looked up by property name, gets a value list from a
                // catalog loader or from an enum.
                isTK1TSGrid = typeof(JALRERO.Core.Domain.tkTK1TS).GetProperties().ToList().All(HasGridColumn);
                if (isTK1TSGrid)
                {
                    band.Columns[propertyDefault.NameProperty(c => c.quoc_tich)].SetGridValueList(
                        UIValueList.CreateValueList<dmQuocTich>(QuocTichCL.LayDmQuocTich(), TEXT, VALUE));

                    band.Columns[propertyDefault.NameProperty(c => c.que_quan_ma_tinh_thanh)].SetGridValueList(
                        UIValueList.CreateValueList<dmTinhThanh>(TinhThanhCL.LayDmTinhThanh(), TEXT, VALUE));

                    band.Columns[propertyDefault.NameProperty(c => c.ho_khau_ma_tinh_thanh)].SetGridValueList(
                        UIValueList.CreateValueList<dmTinhThanh>(TinhThanhCL.LayDmTinhThanh(), TEXT, VALUE));

                    band.Columns[propertyDefault.NameProperty(c => c.dia_chi_ma_tinh_thanh)].SetGridValueList(
                        UIValueList.CreateValueList<dmTinhThanh>(TinhThanhCL.LayDmTinhThanh(), TEXT, VALUE));

                    band.Columns[propertyDefault.NameProperty(c => c.kcb_ma_tinh_thanh)].SetGridValueList(
                        UIValueList.CreateValueList<dmTinhThanh>(TinhThanhCL.LayDmTinhThanh(), TEXT, VALUE));

                    band.Columns[propertyDefault.NameProperty(c => c.gioi_tinh)].SetGridValueList(
                        UIValueList.GetValueListEnum<GioiTinh>());

                    band.Columns[propertyDefault.NameProperty(c => c.phuong_thuc_dong)].SetGridValueList(
                        JALRERO.Frm.Utils.UIValueList.GetValueListEnum<PhuongThucDongJALRERO>());

                    band.Columns[propertyDefault.NameProperty(c => c.cmnd_ma_noi_cap)].SetGridValueList(
                        UIValueList.CreateValueList<dmTinhThanh>(TinhThanhCL.LayDmTinhThanh(), TEXT, VALUE));

                    band.Columns[propertyDefault.NameProperty(c => c.dan_toc)].SetGridValueList(
                        UIValueList.CreateValueList<dmDanToc>(DanTocCL.LayDmDanToc(), TEXT, VALUE));
                }

                // The InitializeLayout hook runs last, after the base layout and value lists are
                // applied.
                InitializeLayout(a, b);
            }
            catch (Exception _ex)
            {
                ShowLogWinForm.ShowException_MessageBox(_ex);
            }
        }
        #endregion
        #endregion
        public virtual void InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        public virtual void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        public virtual void _model_Reading(object arg1, WriteExcelEventArgs arg2)
        {
        }
    }
}
