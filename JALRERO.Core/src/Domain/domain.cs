using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Base of the entities of the old core: string key and amendment columns
    /// (amnd_state "A" active / "I" inactive, amnd_type "3" changed / "5" deleted).
    /// </summary>
    [Serializable]
    public abstract class domain
    {
        public virtual string ID { get; set; }

        public virtual DateTime amnd_date { get; set; }

        public virtual string amnd_state { get; set; }

        public virtual string amnd_officer { get; set; }

        public virtual string amnd_prev { get; set; }

        public virtual string amnd_type { get; set; }

        public virtual string to_chuc_id { get; set; }

        /// <summary>Gives the text properties still unset an empty value (the old screens' list and view classes call it when made).</summary>
        protected virtual void UpdateFormatPropertyValue()
        {
            FormatPropertyValue(this);
        }

        internal static void FormatPropertyValue(object item)
        {
            foreach (var property in item.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(string) && property.CanRead && property.CanWrite
                    && property.GetIndexParameters().Length == 0 && property.GetValue(item, null) == null)
                {
                    property.SetValue(item, "", null);
                }
            }
        }
    }
}
