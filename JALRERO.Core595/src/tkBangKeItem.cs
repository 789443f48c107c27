/*
 * Defines a serializable record of string fields and a generic paging envelope holding a keyword,
 * page index and size, total item count, an Info value of type Tinfo and the page's Items of type
 * T.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace JALRERO.Core595
{
    [Serializable]
    public class tkBangKeItem
    {
        public virtual string ID { get; set; }

        public virtual string reference_id { get; set; }

        public virtual string dinh_kem_id { get; set; }

        public virtual string ho_ten { get; set; }

        public virtual string so_dinh_danh { get; set; }
    }

    public class tkLoadDataModel<T, Tinfo>
    {
        public string keyword { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
        public int totalItem { get; set; }
        public Tinfo Info { get; set; }

        public IEnumerable<T> Items { get; set; }
    }
}
