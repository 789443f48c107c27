/*
 * Holds one rejected-transaction record as plain settable properties: a string Id and an amnd_date
 * timestamp next to descriptive string fields, with no behaviour beyond storing values.
 */
using System;

namespace DataObject
{
    [Serializable]
    public class RejectedTransactionInfo
    {
        public virtual System.String Id { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset amnd_date reads as DateTime.MinValue rather than
        /// null, unlike the string properties around it.
        /// </summary>
        public virtual System.DateTime amnd_date { get; set; }
        public virtual System.String amnd_officer { get; set; }
        public virtual System.String so_ho_so { get; set; }
        public virtual System.String ma_quy_trinh { get; set; }
        public virtual System.String ten_quy_trinh { get; set; }
        public virtual System.String ma_loi { get; set; }
        public virtual System.String ten_loi { get; set; }
        public virtual System.String email_nkk { get; set; }
        public virtual System.String ten_to_chuc { get; set; }
        public virtual System.String tel_receiver { get; set; }
        public virtual System.String district_name { get; set; }
        public virtual System.String system_version { get; set; }
        public RejectedTransactionInfo() { }
    }
}
