/*
 * Holds one registration record as settable properties with no logic of its own: RegisterId is a
 * Guid, UseCA is an int, AttachFile is an AttackItem, and every other value is a plain string.
 */
using System;

namespace JALRERO.Core.DangKyLayMaDonVi
{
    public class Content
    {  
		public Guid RegisterId { get; set; }
		
		public string OwnerCode { get; set; }
		
		public string UnitType { get; set; }
		
		public string TaxNumber { get; set; }
		
		public string UnitName { get; set; }
		
		public string TransitionAddress { get; set; }
		
		public string Type { get; set; }
		
		public string Represendtative { get; set; }
		
		public string PositionName { get; set; }
		
		public string IdentityNumber { get; set; }
		
		public string Phone { get; set; }

		public string ContactEmail { get; set; }
		
		public string Contact { get; set; }
		
		public string Mobile { get; set; }
		
		public string CaProvider { get; set; }
		
		public string CaName { get; set; }
		
		public string CaSeria { get; set; }
		
		/// <summary>
		/// CaValidFrom and CaValidTo are strings, so no date format is checked or parsed here.
		/// </summary>
		public string CaValidFrom { get; set; }
		
		public string CaValidTo { get; set; }
		
		public string Password { get; set; }
		
		public string Ivan { get; set; }
		
		/// <summary>
		/// UseCA has no range check, so any int is accepted.
		/// </summary>
		public int UseCA { get; set; }
		
		public string MaThuTuc { get; set; }
		
		/// <summary>
		/// The file content sits one level deeper, in AttachFile.Item, so both must be non-null
		/// before it can be read.
		/// </summary>
		public AttackItem AttachFile { get; set; }
		
		public string CKYDTU_DVI { get; set; }
		
		public string CKYDTU_IVAN { get; set; }

    }
}
