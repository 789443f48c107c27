/*
 * Declares two serializable subclasses of tkBase, both with only virtual properties.
 * tk595_DKBHYTLT is one row with a name, a month range and flags, and tk595_DKBHYTLT_Info holds
 * the header strings.
 */
using System;
using System.Web;

namespace JALRERO.Core595.Domain.DKBHYTLT
{
    [Serializable]
    public class tk595_DKBHYTLT : tkBase
    {
        public tk595_DKBHYTLT()
        {
        }

        public virtual string ho_ten { get; set; }
        public virtual string so_so_jalrero { get; set; }
        public virtual string tu_thang { get; set; }
        public virtual string den_thang { get; set; }
        /// <summary>
        /// Nullable, so a row can have no count. Nothing here derives it from tu_thang or
        /// den_thang.
        /// </summary>
        public virtual int? so_thang_lien_tuc { get; set; }
        /// <summary>
        /// da_sua defaults to false and STT defaults to 0 until they are set.
        /// </summary>
        public virtual bool da_sua { get; set; }
        public virtual int STT { get; set; }
    }

    [Serializable]
    public class tk595_DKBHYTLT_Info : tkBase
    {
        public tk595_DKBHYTLT_Info()
        {

        }

        public virtual string nguoi_lap_bieu { get; set; }
        public virtual string ten_don_vi { get; set; }
        public virtual string ma_don_vi { get; set; }
    }
}
