/*
 * Holds three string elements. Only MaIVAN is written as xsi:nil when null; the other two are
 * omitted.
 */
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
	public class BaoHiemDienTuThongTinIVAN
	{
		[XmlElement(IsNullable = true)]
		public string MaIVAN { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string TenIVAN { get; set; }

		[XmlElement(IsNullable = false)]
		public string PhienBan { get; set; }
	}
}
