/*
 * Root object grouping three section objects and two strings. With no XML attributes here, each
 * serializes under an element named after its property.
 */
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
	public class BaoHiemDienTu
	{
		public BaoHiemDienTuThongTinIVAN ThongTinIVAN { get; set; }

		public BaoHiemDienTuThongTinDonVi ThongTinDonVi { get; set; }
		
		public BaoHiemDienTuThongTinHoSo ThongTinHoSo { get; set; }

		/// <summary>
		/// Chữ ký Điện tử
		/// </summary>
		public string CKyDTu { get; set; }

		public string id { get; set; }
	}
}
