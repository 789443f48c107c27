/*
 * Holds one status record for a monitored object: its code, name and status, amendment details and
 * five spare info fields. The constructor calls SetNullToEmpty on every new instance before any
 * caller assigns a property.
 */
#region

using System;

#endregion

namespace DataObject
{
    [Serializable]
    public partial class MonitorStatus
    {
        #region constructors

        public MonitorStatus()
        {
            // This runs before callers set any property, so any value they assign later replaces
            // whatever this call put there.
            SetNullToEmpty();
        }

        #endregion

        #region properties

        public virtual string id { get; set; }
        public virtual string amnd_state { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it always holds a value. It is DateTime.MinValue unless
        /// something assigns it.
        /// </summary>
        public virtual DateTime amnd_date { get; set; }
        public virtual string amnd_officer { get; set; }
        public virtual string amnd_prev { get; set; }
        public virtual int amnd_type { get; set; }
        public virtual string object_code { get; set; }
        public virtual string object_name { get; set; }
        public virtual string status_id { get; set; }
        public virtual string status_content { get; set; }
        public virtual string description { get; set; }
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }

        #endregion
    }
}
