/*
 * Holds one record of string fields, an integer tree_level and a parent_id, as a serializable
 * subclass of domain whose properties are all virtual and so can be overridden in a derived type.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class nsPhongBan : domain
    {
        public virtual string ma { get; set; }
        public virtual string ten { get; set; }
        public virtual string phong_ban_id { get; set; }
        public virtual string tree_path { get; set; }
        /// <summary>
        /// tree_level is an int, so an instance made without setting it reads 0.
        /// </summary>
        public virtual int tree_level { get; set; }
        public virtual string isSystem { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
        public virtual string add_info_6 { get; set; }
        public virtual string add_info_7 { get; set; }
        public virtual string add_info_8 { get; set; }
        public virtual string add_info_9 { get; set; }
        public virtual string add_info_10 { get; set; }
        public virtual string add_info_11 { get; set; }
        public virtual string add_info_12 { get; set; }
        public virtual string add_info_13 { get; set; }
        public virtual string add_info_14 { get; set; }
        public virtual string add_info_15 { get; set; }
        public virtual string parent_id { get; set; }
        /// <summary>
        /// The parameterless constructor sets nothing, so every string property starts as null.
        /// </summary>
        public nsPhongBan() { }
    }
}
