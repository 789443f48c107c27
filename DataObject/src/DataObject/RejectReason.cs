/*
 * Holds one reject-reason record as a set of string properties with no validation or logic;
 * callers create an empty instance and assign fields one by one.
 */
using System;

namespace DataObject
{
    [Serializable]
    public class RejectReason
    {
        public virtual System.String id { get; set; }
        public virtual System.String ma_loi { get; set; }
        public virtual System.String ten_loi { get; set; }
        public virtual System.String thong_bao { get; set; }
        public virtual System.String loai_gdich { get; set; }
        public virtual System.String hthong_gdich { get; set; }
        public virtual System.String add_info_1 { get; set; }
        public virtual System.String add_info_2 { get; set; }
        public virtual System.String add_info_3 { get; set; }
        public virtual System.String add_info_4 { get; set; }
        public virtual System.String add_info_5 { get; set; }
        /// <summary>
        /// The parameterless constructor assigns nothing, so a new instance has every string
        /// property set to null until filled.
        /// </summary>
        public RejectReason() { }
    }
}
