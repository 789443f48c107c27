/*
 * Lays out one section whose Order values 0 to 11 make XmlSerializer write its elements in that
 * fixed sequence, with the list last. Every scalar field is a string, so dates and counts travel
 * as text.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System;

namespace JALRERO.Core.Models
{
	public class BaoHiemDienTuThongTinHoSo
	{
		[XmlElement(Order = 0)]
		public string Guid { get; set; }
		
		[XmlElement(Order = 1)]
		public string SoHoSo { get; set; }
		
		[XmlElement(Order = 2)]
		public string SoHoSoBoSung { get; set; }
		
		[XmlElement(Order = 3)]
		public string TenQuyTrinh { get; set; }
		
		[XmlElement(Order = 4)]
		public string MaQuyTrinh { get; set; }
		
		[XmlElement(Order = 5)]
		public string KyKeKhai { get; set; }
		
		[XmlElement(Order = 6)]
		public string PhuongAn { get; set; }
		
		[XmlElement(Order = 7)]
		public string NgayLap { get; set; }
		
		[XmlElement(Order = 8)]
		public string SoLuongFile { get; set; }
		
		[XmlElement(Order = 9)]
		public string QuyTrinhISO { get; set; }
		
		[XmlElement(Order = 10)]
		public string DaKy { get; set; }
		
		/// <summary>
		/// Written as a wrapper element holding one FileToKhai element per item. Because Order is
		/// set here, any property added to this class also needs an Order or serialization fails.
		/// </summary>
		[XmlArrayItem("FileToKhai", IsNullable = false)]
		[XmlArray(Order = 11)]
		public List<BaoHiemDienTuThongTinHoSoFileToKhai> ToKhais { get; set; }
		/// <summary>
		/// Starting with an empty list lets callers add items without a null check.
		/// </summary>
		public BaoHiemDienTuThongTinHoSo()
		{
			ToKhais = new List<BaoHiemDienTuThongTinHoSoFileToKhai>();
		}
	}
}
