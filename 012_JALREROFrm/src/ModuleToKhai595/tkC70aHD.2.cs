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
                optLuaChon.CheckedIndex = 0;

                // Load Info
                eSLl9j12x0 = (C70aHD_ThongTinKhac_595)(data ?? model.TraCuu_Soan_C70aHD_ThongTinKhac_595());
                eSLl9j12x0 = eSLl9j12x0 ?? new C70aHD_ThongTinKhac_595 { Loai = 1 };

                if (eSLl9j12x0.MaDV.IsNullOrEmpty())
                    eSLl9j12x0.MaDV = HeSo.Value.MaDV;

                SMtllfrymL = IoC.Resolve<IcfgThongTinChungService>();
                ttc = (cfgThongTinChung)SMtllfrymL.SelectByMaDV(HeSo.Value.MaDV);
                // Binding Info
                if (ttc != null)
                {
                    eSLl9j12x0.MaDVPhHoiJALRERO = eSLl9j12x0.MaDVPhHoiJALRERO.IsNullOrEmpty() ? ttc.MaDV : eSLl9j12x0.MaDVPhHoiJALRERO;
                    eSLl9j12x0.TenDVPhHoiJALRERO = eSLl9j12x0.TenDVPhHoiJALRERO.IsNullOrEmpty() ? ttc.TenDV : eSLl9j12x0.TenDVPhHoiJALRERO;
                    eSLl9j12x0.NguoiThu = eSLl9j12x0.NguoiThu.IsNullOrEmpty() ? ttc.NguoiKy : eSLl9j12x0.NguoiThu;
                }

                ControlUtils.DayDuLieuLenControl(this, eSLl9j12x0);

                if (eSLl9j12x0.Loai == 1)
                {
                    optLuaChon.CheckedIndex = 0;
                }
                else
                {
                    optLuaChon.CheckedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ex.LogError();
            }
        }
        #endregion
        #region Sub
        private bool AllowCellActivation_UgDanhSach(UltraGridCell cell)
        {
            string cl = "";
            if (cell.Text.Trim().IsNullOrEmpty() && cell.Activation == Activation.AllowEdit)
            {
                HighlightLookMLS(Highlight, UgDanhSach, cell, cl);
                return true;
            }

            RemoveHighlightLookMLS(Highlight, UgDanhSach, cell);
            return false;
        }

        private bool ValidCell_UgDanhSach(UltraGridCell cell, string msg, bool isStop = true)
        {
            string cl = "";
            if (isStop && cell.Text.Trim().IsNullOrEmpty())
            {
                return true;
            }

            if (cell.Text.Trim() != msg && cell.Activation == Activation.AllowEdit)
            {
                HighlightLookMLS(Highlight, UgDanhSach, cell, cl);
                return false;
            }

            RemoveHighlightLookMLS(Highlight, UgDanhSach, cell);
            return true;
        }
        #endregion
    }
}
