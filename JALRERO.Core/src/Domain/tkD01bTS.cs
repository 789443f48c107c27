/*
 * A serializable tkBase data holder of auto-implemented properties: two integer keys, IdRef and
 * HoSoId, string text fields, a Loai string, and company and modification fields; its constructor
 * only runs the InitializePartial hook.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core.Domain
{
    using System; 
    
	[Serializable]
	public partial class tkD01bTS : tkBase
    {

        /// <summary>
        /// IdRef and HoSoId are plain ints, so an instance that never sets them holds 0, not null.
        /// </summary>
        public virtual int IdRef { get; set; }

        public virtual string dot { get; set; }

        public virtual string kinh_gui { get; set; }

        public virtual string ten_don_vi { get; set; }

        public virtual string so_dinh_danh { get; set; }

        public virtual string dia_chi_tru_so { get; set; }

        public virtual string noi_dung { get; set; }

        public virtual string ly_do { get; set; }

        public virtual string ho_so_gui_kem { get; set; }

        public virtual int HoSoId { get; set; }

        public virtual string IdCongTy { get; set; }

        /// <summary>
        /// ModifiedDate cannot be null and defaults to DateTime.MinValue when left unset.
        /// </summary>
        public virtual System.DateTime ModifiedDate { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual string Loai { get; set; }


        public tkD01bTS()
        {

            InitializePartial();

        }
        partial void InitializePartial();

    }

}
