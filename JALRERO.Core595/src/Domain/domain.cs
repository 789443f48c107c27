using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// Base of the mapped entities: key and amendment columns (Idomain). Types that keep these columns
    /// under other types (cfgThongTinChung) re-declare them. They stay out of the XML exports, where the papers
    /// write their own "ID" (the claim row they belong to), like tkBase's columns.
    /// </summary>
    [Serializable]
    public abstract class domain : Idomain
    {
        protected domain()
        {
        }

        [XmlIgnore]
        public virtual Guid ID { get; set; }

        [XmlIgnore]
        public virtual DateTime amnd_date { get; set; }

        [XmlIgnore]
        public virtual bool amnd_state { get; set; }

        [XmlIgnore]
        public virtual string amnd_officer { get; set; }

        [XmlIgnore]
        public virtual Guid amnd_prev { get; set; }

        [XmlIgnore]
        public virtual int? amnd_type { get; set; }

        [XmlIgnore]
        public virtual string to_chuc_id { get; set; }
    }
}
