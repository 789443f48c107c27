/*
 * Loads the C70aHD declaration's extra information into the form's controls. It falls back to a
 * new record, then fills blank unit fields from the current context and the organisation's general
 * settings, and sets the option from ThangBaoHongSRT. It also holds two grid-cell checks that
 * highlight cells in UgDanhSach and return whether they pass.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using FX.Core;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : UcBase595
    {
        #region LOAD INFO
        protected override void LoadInfo(object data)
        {
            cfgThongTinChung ttc = null;
            try
            {
                // Reset first, so the option has a defined value even if a later step throws.
                optLuaChon.CheckedIndex = 0;

                // Load Info
                C70aHDttk = (C70aHD_ThongTinKhac_595)(data ?? model.LoadInfo());
                // With neither passed data nor a stored record, a new record starts with
                // ThangBaoHongSRT = 1, which selects option 0 below.
                C70aHDttk = C70aHDttk ?? new C70aHD_ThongTinKhac_595 { ThangBaoHongSRT = 1 };

                if (C70aHDttk.MaDonVi.IsNullOrEmpty())
                    C70aHDttk.MaDonVi = CurrentContext.ThongTinChung.MaDonVi;

                _IcfgThongTinChungService = IoC.Resolve<IcfgThongTinChungService>();
                ttc = _IcfgThongTinChungService.GetByIdDonVi(model.dot_ke_khai.to_chuc_id);
                // Binding Info
                if (ttc != null)
                {
                    // Each field keeps any value already saved and takes the setting only when it
                    // is blank.
                    C70aHDttk.MaDVPhHoiJALRERO = C70aHDttk.MaDVPhHoiJALRERO.IsNullOrEmpty() ? ttc.DauMaDonVi : C70aHDttk.MaDVPhHoiJALRERO;
                    C70aHDttk.TenDVPhHoiJALRERO = C70aHDttk.TenDVPhHoiJALRERO.IsNullOrEmpty() ? ttc.TenDonVi : C70aHDttk.TenDVPhHoiJALRERO;
                    C70aHDttk.NguoiThu = C70aHDttk.NguoiThu.IsNullOrEmpty() ? ttc.NguoiKy : C70aHDttk.NguoiThu;
                }

                ControlUtils.DayDuLieuLenControl(this, C70aHDttk);

                if (C70aHDttk.ThangBaoHongSRT == 1)
                {
                    optLuaChon.CheckedIndex = 0;
                }
                else
                {
                    // Any value other than 1 selects the second option.
                    optLuaChon.CheckedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }
        #endregion
        #region Sub
        private bool AllowCellActivation_UgDanhSach(UltraGridCell cell)
        {
            string cl = "";
            // A cell that is blank and editable is highlighted and returns true; any other cell
            // has its highlight cleared and returns false.
            if (cell.Text.Trim().IsNullOrEmpty() && cell.Activation == Activation.AllowEdit)
            {
                Highlight.HighlightGrid_Cell(UgDanhSach, cell, cl);
                return true;
            }

            Highlight.HighlightGrid_CellClear(UgDanhSach, cell);
            return false;
        }

        private bool ValidCell_UgDanhSach(UltraGridCell cell, string msg, bool isStop = true)
        {
            string cl = "";
            // With isStop set, a blank cell passes at once and its highlight is left untouched.
            if (isStop && cell.Text.Trim().IsNullOrEmpty())
            {
                return true;
            }

            // An editable cell whose trimmed text differs from msg fails and is highlighted; for
            // example, msg "1" with text "2" fails. A match or a read-only cell passes and has its
            // highlight cleared.
            if (cell.Text.Trim() != msg && cell.Activation == Activation.AllowEdit)
            {
                Highlight.HighlightGrid_Cell(UgDanhSach, cell, cl);
                return false;
            }

            Highlight.HighlightGrid_CellClear(UgDanhSach, cell);
            return true;
        }
        #endregion
    }
}
