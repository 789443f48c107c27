/*
 * Holds one user account record as settable properties with no checks: four audit fields for the
 * last amendment's date, user, previous value and state, then identity, credentials, name, email,
 * parent, organisation, department, level, type and status.
 */
using System;

namespace JALRERO.Frm.Models
{
    public class User
    {
        public DateTime AMND_DATE { get; set; }
        public string AMND_USER { get; set; }
        public string AMND_PREV { get; set; }
        public string AMND_STATE { get; set; }

        public string Id { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string PasswordHash { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string ParentUser { get; set; }
        public string OrgId { get; set; }
        public string DelegateOrgList { get; set; }
        public int Dept { get; set; }
        public string LevelCode { get; set; }
        public string ObjectType { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Assigns nothing, so every string property starts as null, Dept as 0 and AMND_DATE as
        /// DateTime.MinValue.
        /// </summary>
        public User()
        {
        }
    }
}
