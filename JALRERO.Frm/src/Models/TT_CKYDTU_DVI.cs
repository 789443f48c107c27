/*
 * Holds a serial number and its validity start and end as unparsed strings, and Content refers to
 * one through its TT_CKYDTU_DVI property.
 */
using System.Web;

namespace JALRERO.Frm.Models
{
    public class TT_CKYDTU_DVI
    {
        public string serialnumber { get; set; }
        public string validfrom { get; set; }
        public string validto { get; set; }
        public TT_CKYDTU_DVI()
        {

        }
    }
}
