/*
 * A tkBase data holder made only of auto-implemented properties: string fields such as HoVaTen,
 * MaSo, Cu, Moi and CanCuDieuChinh, an IdD01bTS string, and company and modification fields.
 */
using System;
using System.Xml.Serialization;
using JALRERO.Core.Domain;

namespace JALRERO.Core.Domain
{
    using System; 
    
	public partial class hs_D01b_pl1 : tkBase
    {

        public virtual string IdCongTy { get; set; }

        /// <summary>
        /// As a non-nullable DateTime, ModifiedDate reads as DateTime.MinValue until it is set.
        /// </summary>
        public virtual System.DateTime ModifiedDate { get; set; }

        public virtual string ModifiedBy { get; set; }

        public virtual string IdD01bTS { get; set; }

        public virtual string HoVaTen { get; set; }

        public virtual string MaSo { get; set; }

        public virtual string NoiDungDeNghi { get; set; }

        public virtual string Cu { get; set; }

        public virtual string Moi { get; set; }

        public virtual string CanCuDieuChinh { get; set; }


        public hs_D01b_pl1()
        {

            InitializePartial();

        }
        /// <summary>
        /// If no other part of this partial class gives this hook a body, the call in the
        /// constructor does nothing.
        /// </summary>
        partial void InitializePartial();



    }

}
