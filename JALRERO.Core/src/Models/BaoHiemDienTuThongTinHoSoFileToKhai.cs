/*
 * Describes one item in the other section's list of files as seven string elements in declaration
 * order. A property left null is omitted from the XML rather than marked nil.
 */
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
	public class BaoHiemDienTuThongTinHoSoFileToKhai
	{
		[XmlElement(IsNullable = false)]
		public string MaToKhai { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string MoTaToKhai { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string PhieuGiaoNhan { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string TenFile { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string LoaiFile { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string DoDaiFile { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string NoiDungFile { get; set; }
	}
}
