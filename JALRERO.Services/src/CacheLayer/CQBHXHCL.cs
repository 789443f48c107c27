/*
 * Loads a list of dmCQBHXH records from a JSON data file under the application's startup folder
 * and keeps it in the shared CacheProvider under one key. It offers lookups over that list by ma,
 * by ma_cq_jalrero_tinh_thanh and by a loose name match. Every lookup goes through LayDmCQBHXH, so
 * the file is read again only when the cache holds no list under that key.
 */
using JALRERO.Core.Domain;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using FX.Core;

namespace JALRERO.Services.CacheLayer
{
    public class CQBHXHCL
    {

        public static string path = Application.StartupPath + "\\Resources\\danhmuc\\cqbhxh.data";
        public static List<dmCQBHXH> LayDmCQBHXH()
        {
            string cacheKey = "dmCQBHXH";
            // The as cast yields null both when the key is absent and when it holds another type,
            // and either case reloads the file.
            var cacheItem = CacheProvider.GetCacheItem(cacheKey) as List<dmCQBHXH>;
            if (cacheItem == null)
            {
                cacheItem = JsonUtils.GetFileListObjectJson<dmCQBHXH>(path);
                // An empty list is returned but not cached, so a later call reads the file again.
                if (cacheItem.Count > 0)
                    CacheProvider.AddCacheItem(cacheKey, cacheItem);
            }
            return cacheItem;
        }

        public static dmCQBHXH LayCQBHXH(string ma)
        {
            var q = LayDmCQBHXH();

            if (q != null)
            {
                return q.FirstOrDefault(x => x.ma == ma);
            }
            return null;
        }
        public static dmCQBHXH LayCQBHXHTheoMa(string ma)
        {
            return LayCQBHXH(ma);
        }

        public static List<dmCQBHXH> LayCQBHXH_TheoTinh(string ma_cq_jalrero_tinh_thanh)
        {
            var q = LayDmCQBHXH();

            if (q != null)
            {
                return q.Where(x => x.ma_cq_jalrero_tinh_thanh == ma_cq_jalrero_tinh_thanh).ToList();
            }
            return null;
        }

        public static dmCQBHXH LayCQBHXH_TheoTen(string ten)
        {
            var q = LayDmCQBHXH();

            if (q != null)
            {
                // Names are trimmed, lower-cased and passed through UnsignString on both sides,
                // and a record matches when either name contains the other, so partial names match
                // in both directions; the first such record in list order wins.
                return q.FirstOrDefault(x => x.ten.Trim().ToLower().UnsignString(" ").Contains(ten.Trim().ToLower().UnsignString(" ")) || (ten.Trim().ToLower().UnsignString(" ")).Contains(x.ten.Trim().ToLower().UnsignString(" ")));
            }
            return null;
        }
    }
}
