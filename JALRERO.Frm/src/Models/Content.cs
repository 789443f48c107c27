/*
 * Holds one registration record as a mutable data object with a Guid identifier, string fields for
 * the unit, contact details, identity papers and certificate data, and one nested TT_CKYDTU_DVI
 * object. Nothing here validates or converts values, so date-like fields such as IdentityDate,
 * CaValidFrom and CaValidTo stay as raw strings that callers must parse themselves.
 */
using System;
using System.Web;

namespace JALRERO.Frm.Models
{
    public class Content
    {
        public Guid RegisterId { get; set; }

        public string UserName { get; set; }

        public string UnitType { get; set; }

        public string UnitCode { get; set; }

        public string UnitName { get; set; }

        public string OwnerCode { get; set; }

        public string Address { get; set; }

        public string Represendtative { get; set; }

        public string PositionName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string TaxNumber { get; set; }


        public string Contact { get; set; }

        public string Mobile { get; set; }

        public string IdentityNumber { get; set; }

        /// <summary>
        /// Kept as text, so any date format a caller supplies is accepted unchanged.
        /// </summary>
        public string IdentityDate { get; set; }

        public string IdentityPlace { get; set; }

        public string CaProvider { get; set; }

        public string CaName { get; set; }

        public string CaSeria { get; set; }

        public string CaValidFrom { get; set; }

        public string CaValidTo { get; set; }

        public string Password { get; set; }

        public string Ivan { get; set; }

        public string UseCA { get; set; }

        public string CKYDTU_DVI { get; set; }

        public string CKYDTU_IVAN { get; set; }

        public string Status { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// Stays null until a caller assigns it, because the parameterless constructor does not
        /// create it.
        /// </summary>
        public TT_CKYDTU_DVI TT_CKYDTU_DVI { get; set; }

        public Content()
        {

        }
    }
}
