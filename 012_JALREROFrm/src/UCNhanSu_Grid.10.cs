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
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<string, string> setTSTVtoNLDGrpKey(UltraGridRow newRow, bool update = true)
        {
            var result = new Dictionary<string, string>();
            if (newRow != null && update)
            {
                result.Add(cULRq0IaPq.NameProperty(o=>o.HoTen), ynTR2prlOm.NameProperty(o=>o.HoTen));
                result.Add(cULRq0IaPq.NameProperty(o=>o.MasoJALRERO), ynTR2prlOm.NameProperty(o=>o.MasoJALRERO));
                result.Add(cULRq0IaPq.NameProperty(o=>o.CCNS), ynTR2prlOm.NameProperty(o=>o.CCNS));
                result.Add(cULRq0IaPq.NameProperty(o=>o.NgaySinh), ynTR2prlOm.NameProperty(o=>o.NgaySinh));
                result.Add(cULRq0IaPq.NameProperty(o=>o.GioiTinh), ynTR2prlOm.NameProperty(o=>o.GioiTinh));
                result.Add(cULRq0IaPq.NameProperty(o=>o.CMND), ynTR2prlOm.NameProperty(o=>o.CMND));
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
                if ((bool)cells[ih1RZ2vB40.NameProperty(o=>o.LayDiaChiHKTheoNN)].Value)
                {
                    result.Add(cULRq0IaPq.NameProperty(o=>o.Matinh_NN), ih1RZ2vB40.NameProperty(o=>o.MaTinh));
                    result.Add(cULRq0IaPq.NameProperty(o=>o.Mahuyen_NN), ih1RZ2vB40.NameProperty(o=>o.MaHuyen));
                    result.Add(cULRq0IaPq.NameProperty(o=>o.Maxa_NN), ih1RZ2vB40.NameProperty(o=>o.MaXa));
                }
                if ((bool)cells[ih1RZ2vB40.NameProperty(o=>o.LayDiaChiHKTheoKS)].Value)
                {
                    result.Add(cULRq0IaPq.NameProperty(o=>o.Matinh_KS), ih1RZ2vB40.NameProperty(o=>o.MaTinh));
                    result.Add(cULRq0IaPq.NameProperty(o=>o.Mahuyen_KS), ih1RZ2vB40.NameProperty(o=>o.MaHuyen));
                    result.Add(cULRq0IaPq.NameProperty(o=>o.Maxa_KS), ih1RZ2vB40.NameProperty(o=>o.MaXa));
                }
            }
            return result;
        }
    }
}
