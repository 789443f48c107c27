/*
 * Resolves IdmHuyenService from IoC on each call, looks up one district by province code and name,
 * and copies its fields into a new dmQuanHuyen, with no caching.
 */
using FX.Core;
using JALRERO.Core.Domain;
using JALRERO.Interfaces595;

namespace JALRERO.Services.CacheLayer
{
    /// <summary>
    /// Quận/huyện của danh mục (dịch vụ IdmHuyenService), dưới dạng dmQuanHuyen
    /// </summary>
    public class QuanHuyenCL
    {
        public static dmQuanHuyen LayTheoTen(string maTinh, string tenHuyen, bool unsignString)
        {
            var huyen = IoC.Resolve<IdmHuyenService>().LayTheoTen(maTinh, tenHuyen, unsignString);
            // A district that isn't found gives null, not an empty object.
            if (huyen == null)
                return null;
            return new dmQuanHuyen { ID = huyen.ID, ma = huyen.ma, ten = huyen.ten, ma_tinh_thanh = huyen.ma_tinh_thanh, ma_hanh_chinh = huyen.ma_hanh_chinh, ma_vung = huyen.ma_vung };
        }
    }
}
