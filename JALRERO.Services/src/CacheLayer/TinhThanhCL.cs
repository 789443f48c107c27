/*
 * Holds the full province list in CacheProvider under one fixed key. LayTheoMa searches that list.
 * LayTheoTen first asks IdmTinhService to match the name, then returns the cached entry with the
 * same code.
 */
using System.Collections.Generic;
using System.Linq;
using FX.Core;
using JALRERO.Core.Domain;
using JALRERO.Interfaces595;

namespace JALRERO.Services.CacheLayer
{
    /// <summary>
    /// Danh mục tỉnh/thành (dịch vụ IdmTinhService), dưới dạng dmTinhThanh, giữ trong bộ nhớ đệm
    /// </summary>
    public class TinhThanhCL
    {
        public static List<dmTinhThanh> LayDmTinhThanh()
        {
            string cacheKey = "dmTinhThanh";
            var cacheItem = CacheProvider.GetCacheItem(cacheKey) as List<dmTinhThanh>;
            if (cacheItem == null)
            {
                cacheItem = IoC.Resolve<IdmTinhService>().GetAll()
                    .Select(x => new dmTinhThanh { ID = x.ID, ma = x.ma, ten = x.ten, ma_cq_jalrero = x.ma_cq_jalrero }).ToList();
                // An empty result is not cached, so the next call asks the service again rather
                // than serving an empty list.
                if (cacheItem.Count > 0)
                    CacheProvider.AddCacheItem(cacheKey, cacheItem);
            }
            return cacheItem;
        }

        public static dmTinhThanh LayTheoMa(string ma)
        {
            return LayDmTinhThanh().FirstOrDefault(x => x.ma == ma);
        }

        public static dmTinhThanh LayTheoTen(string tenTinh, bool unsignString)
        {
            var tinh = IoC.Resolve<IdmTinhService>().LayTheoTen(tenTinh, unsignString);
            // If the name matches but that code is missing from the cached list, the result is
            // still null.
            return tinh == null ? null : LayDmTinhThanh().FirstOrDefault(x => x.ma == tinh.ma);
        }
    }
}
