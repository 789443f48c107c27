/*
 * Static factories return column setups for grids: each CauHinhCotGrid pairs a Vietnamese heading
 * TenCot with a KeyCot taken from NameProperty on a lambda over the model type, plus a DoDai
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using JALRERO.Service595.Model;

namespace JALRERO.Frm.Utils
{
    public static class FixColumnCombo
    {
        public static List<CauHinhCotGrid> LuongCoSo()
        {
            PropertyDefault<LuongCoSo> pro = new PropertyDefault<LuongCoSo>();
            // Entries keep list order, so SoTien comes first, then ThoiGianBatDau, then
            // ThoiGianKetThuc.
            return new List<CauHinhCotGrid>
            {
                new CauHinhCotGrid{TenCot = "Số tiền",KeyCot = pro.NameProperty(e => e.SoTien),DoDai = 70},
                new CauHinhCotGrid{TenCot = "Thời gian bắt đầu",KeyCot = pro.NameProperty(e => e.ThoiGianBatDau),DoDai = 150},
                new CauHinhCotGrid{TenCot = "Thời gian kết thúc",KeyCot = pro.NameProperty(e => e.ThoiGianKetThuc),DoDai = 100}
            };
        }
        public static List<CauHinhCotGrid> TyLeDong()
        {
            List<CauHinhCotGrid> lst = new List<CauHinhCotGrid>();
            PropertyDefault<TyLeDong> pro = new PropertyDefault<TyLeDong>();
            // Holds a single entry, keyed by the TyLe property of TyLeDong.
            lst = new List<CauHinhCotGrid>
            {
                new CauHinhCotGrid{TenCot = "Tỷ lệ đóng",KeyCot = pro.NameProperty(e => e.TyLe),DoDai = 120}
            };
            return lst;
        }
    }
}
