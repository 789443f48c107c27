/*
 * Holds one registration record as a flat set of string properties with no logic, validation or
 * defaults, so any property left unassigned is null. Every property is virtual, which lets a
 * subclass override any getter or setter.
 */
namespace JALRERO.Frm.Models
{
    public class FirstRegisterHN
    {
        public virtual string register_id { get; set; }
        public virtual string provice { get; set; }
        public virtual string owner_code { get; set; }
        public virtual string unit_type { get; set; }
        public virtual string tax_number { get; set; }
        public virtual string unit_name { get; set; }
        public virtual string english_name { get; set; }
        public virtual string address_business_register { get; set; }
        public virtual string transition_address { get; set; }
        public virtual string type_name { get; set; }
        public virtual string business_lincense { get; set; }
        public virtual string business_lincense_place { get; set; }
        public virtual string represendtative { get; set; }
        public virtual string position_name { get; set; }
        public virtual string phone { get; set; }
        public virtual string unit_email { get; set; }
        public virtual string contact { get; set; }
        public virtual string mobile { get; set; }
        public virtual string email_jalrero { get; set; }
        public virtual string ca_provider { get; set; }
        public virtual string ca_name { get; set; }
        public virtual string ca_serial { get; set; }
        /// <summary>
        /// The validity bounds are kept as text, so this class checks neither their format nor that
        /// ca_valid_from comes before ca_valid_to. Callers must parse and compare them.
        /// </summary>
        public virtual string ca_valid_from { get; set; }
        public virtual string ca_valid_to { get; set; }
        /// <summary>
        /// File name and file type are separate strings, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        public virtual string ten_file_ho_so { get; set; }
        public virtual string loai_file { get; set; }
        public virtual string identity_number { get; set; }
        public virtual string loai_hinh_dn { get; set; }
        public virtual string ma_co_quan_ql { get; set; }
        public virtual string id_cong_ty { get; set; }
    }
}
