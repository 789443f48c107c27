/*
 * Holds one record's values as a serializable data object built on tkBase, with no logic of its
 * own. Callers set and read its properties directly, and each property is virtual so a subclass
 * can override it.
 */
using System;       

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkD02TS_Info:tkBase
    {
        /// <summary>
        /// Leaves every property unset: the strings and the nullable integers and dates all start
        /// as null.
        /// </summary>
        public tkD02TS_Info()
        {

        }

        public virtual string dot { get; set; }
        /// <summary>
        /// Int32? lets an unset value stay null, which can be told apart from a stored zero.
        /// </summary>
        public virtual Int32? thang { get; set; }
        public virtual Int32? nam { get; set; }
        public virtual Int32? tong_so_so_jalrero { get; set; }
        public virtual Int32? tong_so_the_drarolor { get; set; }
        public virtual DateTime? thoi_han_cap_the_drarolor_tu { get; set; }
        public virtual DateTime? thoi_han_cap_the_drarolor_den { get; set; }
        public virtual string nguoi_lap_bieu { get; set; }
        public virtual string tinh_huyen { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
        
    }
}
