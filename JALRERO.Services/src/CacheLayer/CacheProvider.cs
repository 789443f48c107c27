using System.Collections.Concurrent;

namespace JALRERO.Services.CacheLayer
{
    /// <summary>
    /// Bộ nhớ đệm của các danh mục đọc từ file, theo khóa, trong suốt thời gian chạy chương trình.
    /// </summary>
    public static class CacheProvider
    {
        private static readonly ConcurrentDictionary<string, object> Items = new ConcurrentDictionary<string, object>();

        public static object GetCacheItem(string key)
        {
            object value;
            return Items.TryGetValue(key, out value) ? value : null;
        }

        public static void AddCacheItem(string key, object value)
        {
            Items[key] = value;
        }
    }
}
