using System;

namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// Base of the mapped entities: key and amendment columns (Idomain). Types that keep these columns
    /// under other types (cfgThongTinChung) re-declare them.
    /// </summary>
    [Serializable]
    public abstract class domain : Idomain
    {
        protected domain()
        {
        }

        public virtual Guid ID { get; set; }

        public virtual DateTime amnd_date { get; set; }

        public virtual bool amnd_state { get; set; }

        public virtual string amnd_officer { get; set; }

        public virtual Guid amnd_prev { get; set; }

        public virtual int? amnd_type { get; set; }

        public virtual string to_chuc_id { get; set; }
    }
}
