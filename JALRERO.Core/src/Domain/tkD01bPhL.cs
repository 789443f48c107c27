/*
 * Holds one record's values as plain, virtual auto-properties extending tkBase, with no validation
 * or logic, so callers set and read fields directly and subclasses may override any property.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// The attribute lets runtime serializers that check for it accept instances of this type.
    /// </summary>
    [Serializable]
    public class tkD01bPhL : tkBase
    {
        /// <summary>
        /// Every string property starts as null until assigned.
        /// </summary>
        public virtual String stt {get; set;}
        public virtual String reference_id {get; set;}
        public virtual String ho_ten {get; set;}
        public virtual String ma_so {get; set;}
        public virtual String noi_dung_de_nghi {get; set;}
        public virtual String cu {get; set;}
        public virtual String moi {get; set;}
        public virtual String can_cu_dieu_chinh {get; set;}
        /// <summary>
        /// The one non-string property defaults to false on a new instance.
        /// </summary>
        public virtual Boolean da_sua {get; set;}
        /// <summary>
        /// Fifteen numbered free-form string slots follow, each independent of the others.
        /// </summary>
        public virtual String add_info_1 {get; set;}
        public virtual String add_info_2 {get; set;}
        public virtual String add_info_3 {get; set;}
        public virtual String add_info_4 {get; set;}
        public virtual String add_info_5 {get; set;}
        public virtual String add_info_6 {get; set;}
        public virtual String add_info_7 {get; set;}
        public virtual String add_info_8 {get; set;}
        public virtual String add_info_9 {get; set;}
        public virtual String add_info_10 {get; set;}
        public virtual String add_info_11 {get; set;}
        public virtual String add_info_12 {get; set;}
        public virtual String add_info_13 {get; set;}
        public virtual String add_info_14 {get; set;}
        public virtual String add_info_15 {get; set;}
        /// <summary>
        /// Takes no arguments and does nothing beyond calling tkBase's parameterless constructor.
        /// </summary>
        public tkD01bPhL()
        {
        }
    }
}
