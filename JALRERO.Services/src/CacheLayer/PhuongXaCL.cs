/*
 * Looks up a ward or commune by province code, district code and name through the catalogue
 * service and returns its ID, code and name as a dmBase, or null when none matches.
 */
using FX.Core;
using JALRERO.Core.Domain;
using JALRERO.Interfaces595;

namespace JALRERO.Services.CacheLayer
{
    /// <summary>
    /// Phường/xã của danh mục (dịch vụ IdmXaService)
    /// </summary>
    public class PhuongXaCL
    {
        public static dmBase LayTheoTen(string maTinh, string maHuyen, string tenXa, bool unsignString)
        {
            var xa = IoC.Resolve<IdmXaService>().LayTheoTen(maTinh, maHuyen, tenXa, unsignString);
            return xa == null ? null : new dmBase { ID = xa.ID, ma = xa.ma, ten = xa.ten };
        }
    }
}
