/*
 * Adds form-facing members to the domain appendix record: a string view of LoaiGiayTo, a database
 * ID, an empty member list, an edit flag and a binding ID.
 */
using JALRERO.Core595.Domain;
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    [Serializable]
    public class TK1TS_PhuLuc_595_Model : TK1TS_PhuLuc_595, InterfaceBaseModel
    {
        public virtual string LoaiGiayTo_
        {
            get { if (LoaiGiayTo != null) { return LoaiGiayTo.ToString(); } else { return null; } }
            // Non-numeric or null text is ignored and keeps the old value, so "abc" changes
            // nothing and "3" stores 3; null never clears it.
            set { int no = 0; if (value != null && int.TryParse(value, out no)) { LoaiGiayTo = int.Parse(value); } }
        }
        public virtual Guid ID_PhuLuc_In_DB { get; set; }
        public virtual List<TK1TS_ThanhVien_595_Model> ListThanhVien_595 { get; set; } = new List<TK1TS_ThanhVien_595_Model>();
        public virtual bool da_sua { get; set; }
        
        public virtual Guid ID_LaoDong_Binding { get; set; }
    }
}
