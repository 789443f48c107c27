/*
 * Defines an XML shape in which a NoiDung root holds any number of ChungTu records, each carrying
 * a person's details plus those of the mother and father, for reading and writing with
 * XmlSerializer. Each ChungTu property is backed by its own private field. Some getters turn a
 * null field into an empty string and some do not, which decides whether an unset value still
 * appears in the XML as an empty element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GKSTL
{
	#region TL01-HDDT
	/// <summary>
	/// Serialized as a ChungTu element. The XML element names are fixed by the attributes, so
	/// renaming a property does not change the XML, but changing an ElementName does.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "ChungTu")]
	public class ChungTu : tkBase
	{
		/// <summary>
		/// The property is named ID_C70a_595_Str, but the XmlElement attribute still reads and
		/// writes it as ID.
		/// </summary>
		private string _ID;
		[XmlElement(ElementName = "ID")]
		public virtual string ID_C70a_595_Str { get => this._ID; set => this._ID = value; }

		/// <summary>
		/// Because the getter maps null to "", serializing an unset So writes an empty So element
		/// instead of leaving it out.
		/// </summary>
		private string _So;
		[XmlElement(ElementName = "So")]
		public virtual string So { get { return this._So != null ? this._So : ""; } set => this._So = value; }

		private string _HoTen;
		[XmlElement(ElementName = "HoTen")]
		public virtual string HoTen { get => this._HoTen; set => this._HoTen = value; }

		private string _NgaySinh;
		[XmlElement(ElementName = "NgaySinh")]
		public virtual string NgaySinh { get => this._NgaySinh; set => this._NgaySinh = value; }

		/// <summary>
		/// GioiTinh is an int, so it is always written; if never set it goes out as 0.
		/// </summary>
		private int _GioiTinh;
		[XmlElement(ElementName = "GioiTinh")]
		public virtual int GioiTinh { get => this._GioiTinh; set => this._GioiTinh = value; }

		/// <summary>
		/// The XML name MaDanToc differs from the property name. QuocTich is mapped the same way,
		/// to MaQuocTich.
		/// </summary>
		private string _DanToc;
		[XmlElement(ElementName = "MaDanToc")]
		public virtual string DanToc { get { return this._DanToc != null ? this._DanToc : ""; } set => this._DanToc = value; }

		private string _QuocTich;
		[XmlElement(ElementName = "MaQuocTich")]
		public virtual string QuocTich { get { return this._QuocTich != null ? this._QuocTich : ""; } set => this._QuocTich = value; }

		private string _NoiSinh;
		[XmlElement(ElementName = "NoiSinh")]
		public virtual string NoiSinh { get { return this._NoiSinh != null ? this._NoiSinh : ""; } set => this._NoiSinh = value; }

		private string _QueQuan;
		[XmlElement(ElementName = "QueQuan")]
		public virtual string QueQuan { get { return this._QueQuan != null ? this._QueQuan : ""; } set => this._QueQuan = value; }

		private string _SoDinhDanh;
		[XmlElement(ElementName = "SoDinhDanh")]
		public virtual string SoDinhDanh { get { return this._SoDinhDanh != null ? this._SoDinhDanh : ""; } set => this._SoDinhDanh = value; }

		/// <summary>
		/// This getter has no "" fallback. A null HoTenMe is left out of the output, and so are the
		/// other name and birth-year fields without one.
		/// </summary>
		private string _HoTenMe;
		[XmlElement(ElementName = "HoTenMe")]
		public virtual string HoTenMe { get => this._HoTenMe; set => this._HoTenMe = value; }

		private string _NamSinhMe;
		[XmlElement(ElementName = "NamSinhMe")]
		public virtual string NamSinhMe { get => this._NamSinhMe; set => this._NamSinhMe = value; }

		private string _DanTocMe;
		[XmlElement(ElementName = "DanTocMe")]
		public virtual string DanTocMe { get { return this._DanTocMe != null ? this._DanTocMe : ""; } set => this._DanTocMe = value; }

		private string _QuocTichMe;
		[XmlElement(ElementName = "QuocTichMe")]
		public virtual string QuocTichMe { get { return this._QuocTichMe != null ? this._QuocTichMe : ""; } set => this._QuocTichMe = value; }

		private string _NoiCuTruMe;
		[XmlElement(ElementName = "NoiCuTruMe")]
		public virtual string NoiCuTruMe { get { return this._NoiCuTruMe != null ? this._NoiCuTruMe : ""; } set => this._NoiCuTruMe = value; }

		private string _HoTenCha;
		[XmlElement(ElementName = "HoTenCha")]
		public virtual string HoTenCha { get => this._HoTenCha; set => this._HoTenCha = value; }

		private string _NamSinhCha;
		[XmlElement(ElementName = "NamSinhCha")]
		public virtual string NamSinhCha { get => this._NamSinhCha; set => this._NamSinhCha = value; }

		private string _DanTocCha;
		[XmlElement(ElementName = "DanTocCha")]
		public virtual string DanTocCha { get { return this._DanTocCha != null ? this._DanTocCha : ""; } set => this._DanTocCha = value; }

		private string _QuocTichCha;
		[XmlElement(ElementName = "QuocTichCha")]
		public virtual string QuocTichCha { get { return this._QuocTichCha != null ? this._QuocTichCha : ""; } set => this._QuocTichCha = value; }

		private string _NoiCuTruCha;
		[XmlElement(ElementName = "NoiCuTruCha")]
		public virtual string NoiCuTruCha { get { return this._NoiCuTruCha != null ? this._NoiCuTruCha : ""; } set => this._NoiCuTruCha = value; }

	}
	#endregion

	/// <summary>
	/// Root wrapper for a batch of ChungTu records.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "NoiDung")]
	public class NoiDung
	{
		/// <summary>
		/// With no wrapper element, each item is written as its own ChungTu element directly under
		/// NoiDung. The list starts empty, so it is never null, even when the XML holds no ChungTu.
		/// </summary>
		[XmlElement(ElementName = "ChungTu")]
		public List<ChungTu> ChungTu { get; set; } = new List<ChungTu>();
	}
}
