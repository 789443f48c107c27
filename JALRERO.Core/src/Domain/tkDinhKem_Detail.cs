/*
 * Holds one detail row as a plain serializable data object of string fields only, each a public
 * virtual auto-property left null until set.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkDinhKem_Detail : tkBase
    {
        public virtual string reference_id { get; set; }
        public virtual string dinh_kem_id { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string so_dinh_danh { get; set; }

        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
    }
}
