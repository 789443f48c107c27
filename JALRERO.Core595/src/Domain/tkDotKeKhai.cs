/*
 * A serializable record of virtual auto-properties implementing itkDotKeKhai, with no logic beyond
 * Clone, which copies it field by field.
 */
using System;

namespace JALRERO.Core595.Domain
{
    [Serializable()]
    public class tkDotKeKhai
        : itkDotKeKhai
    {
        #region Properties
        public virtual string ma_quy_trinh { get; set; }
        public virtual string dot_ke_khai_id { get; set; }

        /// <summary>
        /// Clone state
        /// </summary>
        public virtual tkDotKeKhai Clone()
        {
            // MemberwiseClone copies every field shallowly; the fields are strings, value types
            // and a nullable bool, so the copy shares no mutable state with the original.
            return (tkDotKeKhai)MemberwiseClone();
        }

        #endregion
        
        
        
        public virtual string ID { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        public virtual System.DateTime amnd_date { get; set; }
        public virtual string amnd_state { get; set; }
        public virtual string amnd_officer { get; set; }
        public virtual string amnd_prev { get; set; }
        public virtual string amnd_type { get; set; }
        public virtual string to_chuc_id { get; set; }
        public virtual string ma { get; set; }
        public virtual string ten { get; set; }
        /// <summary>
        /// No range check is applied; both start at 0.
        /// </summary>
        public virtual int thang { get; set; }
        public virtual int nam { get; set; }
        public virtual string so_ho_so { get; set; }
        public virtual bool da_ky { get; set; }
        public virtual bool da_gui { get; set; }
        public virtual string folder_ket_xuat { get; set; }
        public virtual bool hasdata { get; set; }
        public virtual string ma_to_khai { get; set; }
        public virtual string so_ho_so_ao { get; set; }
        public virtual string trang_thai { get; set; }
        public virtual string loaiDotKeKhai { get; set; }
        /// <summary>
        /// Nullable, so null is a third state distinct from false; it is null on a new instance.
        /// </summary>
        public virtual bool? isChot { get; set; }
    }
}
