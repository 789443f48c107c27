using System.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        /// <summary>The appendix, with its members, of the employee stored under this insurance number (UcNhanSu595.LinkHandlers, whose handler nothing wires); null when there is none.</summary>
        public TK1TS_PhuLuc_595_Model GetLatestByMaNS(string maSoJALRERO)
        {
            if (string.IsNullOrEmpty(maSoJALRERO))
                return null;
            nsLaoDong laoDong = dsInsLaoDongService.Query.FirstOrDefault(x => x.MasoJALRERO == maSoJALRERO);
            return laoDong == null ? null : GetPhuLucLaoDong(laoDong.ID);
        }
    }
}
