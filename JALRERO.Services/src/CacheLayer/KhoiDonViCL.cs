using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core.Domain;

namespace JALRERO.Services.CacheLayer
{
    /// <summary>
    /// Danh mục khối đơn vị (loại hình đơn vị): file JSON Resources\danhmuc\khoidonvi.data bên cạnh chương trình,
    /// mảng ID/ma/ten như cqbhxh.data; không có file thì danh mục rỗng.
    /// </summary>
    public class KhoiDonViCL
    {
        public static string path = Application.StartupPath + "\\Resources\\danhmuc\\khoidonvi.data";

        public static List<dmBase> LayDmKhoiDonVi()
        {
            string cacheKey = "dmKhoiDonVi";
            var cacheItem = CacheProvider.GetCacheItem(cacheKey) as List<dmBase>;
            if (cacheItem == null)
            {
                cacheItem = JsonUtils.GetFileListObjectJson<dmBase>(path);
                if (cacheItem.Count > 0)
                    CacheProvider.AddCacheItem(cacheKey, cacheItem);
            }
            return cacheItem;
        }

        public static dmBase LayKhoiDonViTheoMa(string ma)
        {
            return LayDmKhoiDonVi().FirstOrDefault(x => x.ma == ma);
        }
    }
}
