/*
 * Carries three counts written as child elements of a ThongTinKhac root, alongside whatever tkBase
 * supplies.
 */
using JALRERO.Core595.Base;
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D02_TS
{
    [Serializable]
    [XmlRoot(ElementName = "ThongTinKhac")]
    public class ThongTinKhac : tkBase
    {
		private int? soToBiaSoJALRERO;

		[XmlElement(ElementName = "SoToBiaSoJALRERO")]
		public virtual int? SoToBiaSoJALRERO
		{
			// The getter turns a stored null into 0, so a caller or the XML output gets a number;
			// for example, after setting null, reading returns 0. The other two counts behave the
			// same.
			get { return soToBiaSoJALRERO ?? 0; }
			set { soToBiaSoJALRERO = value; }
		}

		private int? soToRoiSoJALRERO;

		[XmlElement(ElementName = "SoToRoiSoJALRERO")]
		public virtual int? SoToRoiSoJALRERO
		{
			get { return soToRoiSoJALRERO ?? 0; }
			set { soToRoiSoJALRERO = value; }
		}

		private int? soTheDRAROLOR;

		[XmlElement(ElementName = "SoTheDRAROLOR")]
		public virtual int? SoTheDRAROLOR
		{
			get { return soTheDRAROLOR ?? 0; }
			set { soTheDRAROLOR = value; }
		}

	}
}
