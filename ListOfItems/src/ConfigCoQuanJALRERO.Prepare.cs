using JALRERO.Core595.DanhMuc;
using FluentNHibernate.Mapping;

namespace ListOfItems
{
    // The reference lists are read whole and kept in a cache after their session ends: no lazy proxies.
    public partial class dmCQBHXHMap
    {
        private static void PrepareMapping(ClassMap<dmCQBHXH> map)
        {
            map.Not.LazyLoad();
        }
    }

    public partial class dmHuyenMap
    {
        private static void PrepareMapping(ClassMap<dmHuyen> map)
        {
            map.Not.LazyLoad();
        }
    }
}
