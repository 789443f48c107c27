/*
 * Builds maps from employee-grid column names to the column names of related records. One map
 * links personal details to TK1-TS member properties. The other links the _NN or _KS address codes
 * to an appendix row's MaTinh, MaHuyen and MaXa. Keys come from Property, and values from
 * PropertyTK1TSThanhVien or PropertyTK1. A null row gives an empty map.
 */
#region

using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using Infragistics.Win.UltraWinGrid;

#endregion

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// Maps six fields, HoTen, MasoJALRERO, CCNS, NgaySinh, GioiTinh and CMND, to the member
        /// property of the same name; newRow is only tested for null, and update false also gives
        /// an empty map.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<string, string> setTSTVtoNLDGrpKey(UltraGridRow newRow, bool update = true)
        {
            var result = new Dictionary<string, string>();
            if (newRow != null && update)
            {
                result.Add(Property.NameProperty(o=>o.HoTen), PropertyTK1TSThanhVien.NameProperty(o=>o.HoTen));
                result.Add(Property.NameProperty(o=>o.MasoJALRERO), PropertyTK1TSThanhVien.NameProperty(o=>o.MasoJALRERO));
                result.Add(Property.NameProperty(o=>o.CCNS), PropertyTK1TSThanhVien.NameProperty(o=>o.CCNS));
                result.Add(Property.NameProperty(o=>o.NgaySinh), PropertyTK1TSThanhVien.NameProperty(o=>o.NgaySinh));
                result.Add(Property.NameProperty(o=>o.GioiTinh), PropertyTK1TSThanhVien.NameProperty(o=>o.GioiTinh));
                result.Add(Property.NameProperty(o=>o.CMND), PropertyTK1TSThanhVien.NameProperty(o=>o.CMND));
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<string, string> setTKPLtoNLDGrpKey(UltraGridRow newRow)
        {
            var result = new Dictionary<string, string>();
            if (newRow != null)
            {
                var cells = newRow.Cells;
                // Both flags are cast straight to bool, so a null cell value throws; each true
                // flag adds its three keys.
                if ((bool)cells[PropertyTK1.NameProperty(o=>o.LayDiaChiHKTheoNN)].Value)
                {
                    result.Add(Property.NameProperty(o=>o.Matinh_NN), PropertyTK1.NameProperty(o=>o.MaTinh));
                    result.Add(Property.NameProperty(o=>o.Mahuyen_NN), PropertyTK1.NameProperty(o=>o.MaHuyen));
                    result.Add(Property.NameProperty(o=>o.Maxa_NN), PropertyTK1.NameProperty(o=>o.MaXa));
                }
                if ((bool)cells[PropertyTK1.NameProperty(o=>o.LayDiaChiHKTheoKS)].Value)
                {
                    // With both flags set the map holds six entries, the _NN and _KS keys both
                    // pointing at MaTinh, MaHuyen and MaXa; the keys differ, so Add never meets a
                    // duplicate.
                    result.Add(Property.NameProperty(o=>o.Matinh_KS), PropertyTK1.NameProperty(o=>o.MaTinh));
                    result.Add(Property.NameProperty(o=>o.Mahuyen_KS), PropertyTK1.NameProperty(o=>o.MaHuyen));
                    result.Add(Property.NameProperty(o=>o.Maxa_KS), PropertyTK1.NameProperty(o=>o.MaXa));
                }
            }
            return result;
        }
    }
}
