/*
 * Holds one record as public properties without behaviour; only AMND_DATE is typed as a DateTime,
 * while StartDate and ExpiryDate are plain strings.
 */
using System;

namespace JALRERO.Frm.Models
{
    public class ServiceCustomer
    {
        /// <summary>
        /// As a value type it holds DateTime.MinValue rather than null when never set.
        /// </summary>
        public DateTime AMND_DATE { get; set; }
        public string AMND_USER { get; set; }
        public string AMND_PREV { get; set; }
        public string AMND_STATE { get; set; }
        public string Id { get; set; }
        public string PackageServiceId { get; set; }
        public string IsUsed { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public string StartDate { get; set; }
        public string ExpiryDate { get; set; }
        public string ObjectType { get; set; }
        public string Status { get; set; }
    }
}
