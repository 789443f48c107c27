/*
 * Plain data holder extending tkBase, with eleven text properties and three flags and no logic;
 * every property is virtual and auto-implemented, so derived types can override any accessor.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Lets runtime serializers include the instance's auto-property backing fields.
    /// </summary>
    [Serializable]
    public class tk09AHSB : tkBase
    {
        public virtual string ho_ten_nk { get; set; }
        public virtual string ngay_sinh_nk { get; set; }
        public virtual string quan_he { get; set; }
        public virtual string noi_cu_tru { get; set; }
        public virtual string so_cmnd_nk { get; set; }
        public virtual string noi_cap_nk { get; set; }
        public virtual string ngay_cap_nk { get; set; }

        public virtual string ho_ten_nc { get; set; }
        public virtual string so_jalrero { get; set; }
        public virtual string ngay_chet { get; set; }
        public virtual string noi_jalrero { get; set; }

        /// <summary>
        /// Each flag defaults to false until set, and this class never ties one flag to another.
        /// </summary>
        public virtual bool tro_cap_tuat_hang_thang { get; set; }
        public virtual bool tro_cap_tuat_mot_lan_1 { get; set; }
        public virtual bool tro_cap_tuat_mot_lan_2 { get; set; }
    }
}
