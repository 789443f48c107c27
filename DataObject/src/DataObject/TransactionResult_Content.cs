/*
 * Serializable container of virtual get/set properties with no behavior. Strings start null, while
 * the int and DateTime fields start at their defaults.
 */
using System;

namespace DataObject
{
    [Serializable]
    public class TransactionResult_Content
    {
        public TransactionResult_Content()
        {
        }
        public virtual string ID { get; set; }
        public virtual string amnd_state { get; set; }
        /// <summary>
        /// DateTime is a value type, so a date that is never set reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        public virtual DateTime amnd_date { get; set; }
        public virtual string amnd_officer { get; set; }
        public virtual string amnd_prev { get; set; }
        /// <summary>
        /// The only int field, so it is 0 when unset.
        /// </summary>
        public virtual int amnd_type { get; set; }
        public virtual DateTime time { get; set; }
        public virtual string messageId { get; set; }
        public virtual string status { get; set; }
        public virtual string message { get; set; }
        public virtual DateTime receivedate { get; set; }
        public virtual DateTime appointeddate { get; set; }
        public virtual DateTime finishdate { get; set; }
        public virtual string action { get; set; }
        public virtual string recordNetStatus { get; set; }
        public virtual string transactionnumber { get; set; }
    }
}
