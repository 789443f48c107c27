/*
 * Holds one section as six string elements. With IsNullable = false, XmlSerializer leaves out a
 * property that is null instead of writing an element marked xsi:nil.
 */
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
	public class BaoHiemDienTuThongTinDonVi
	{
		[XmlElement(IsNullable = false)]
		public string TenDonVi { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string MaDonVi { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string MaSoThue { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string NguoiKy { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string DienThoai { get; set; }
		
		[XmlElement(IsNullable = false)]
		public string CoQuanQuanLy { get; set; }
	}
}
