/*
 * Holds one worker row of the D02-TS list for XML. Money fields are kept as double? and exposed to
 * XmlSerializer through string twins (TienLuong_, PhuCapCV_), which format with the English number
 * format from CultureInfoGlobal and parse back through UltilsSupportCore.ConvertStringToDoubleEN;
 * code uses their XmlIgnore double? partners. A few setters clean their input: MasoJALRERO trims
 * and ignores null, and DenThang strips underscores. Several string getters answer "" for null, so
 * their elements are always written.
 */
using JALRERO.Core595.Base;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace JALRERO.Core595.Domain.D02_TS
{
    [Serializable]
    [XmlRoot(ElementName = "LaoDong")]
    public class LaoDong : tkBase, ID02TS_LaoDong
    {

        private int? stt;

        [DefaultValue(0)]
        [XmlElement(ElementName = "STT")]
        public virtual int? STT
        {
            get { return stt; }
            set { stt = value; }
        }


        private string hoTen;

        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen
        {
            get { return hoTen; }
            set { hoTen = value; }
        }

		private string maSoJALRERO;

		[XmlElement(ElementName = "MasoJALRERO")]
		public virtual string MasoJALRERO
		{
			// A null assignment is ignored, so the previous code stays; any other value is stored
			// trimmed, e.g. " 12 " becomes "12". The getter gives "" until a value is set.
			get { return maSoJALRERO ?? ""; }
			set
			{
				if (value != null)
				{
					maSoJALRERO = value.Trim();
				}
			}
		}

		 
        private string chucVu;
            [XmlElement(ElementName = "ChucVu")]
        public virtual string ChucVu
        {
            get { return chucVu; }
            set { chucVu = value; }
        }

        private double? tienLuong;
        /// <summary>
        /// XML form of tienLuong: written with "F0" as a whole number with no group separators,
        /// e.g. 5500000.6 becomes "5500001", and as "0" when no amount is stored, so the element
        /// never comes out empty.
        /// </summary>
        [XmlElement(ElementName = "TienLuong")]
        public virtual string TienLuong_
        {
            get
            {
                if (tienLuong.HasValue)
                {
                    return tienLuong.Value.ToString("F0", CultureInfoGlobal.CultureInfoEN.NumberFormat);
                }
                return "0";
            }
            set
            {
                tienLuong = UltilsSupportCore.ConvertStringToDoubleEN(value);
            }
        }
        [XmlIgnore]
        public virtual double? TienLuong
        {
            get { return tienLuong; }
            set
            {
                // The string setter runs first and parses the formatted text, then the field is
                // overwritten with the exact value. So 5500000.6 stays 5500000.6 in memory while
                // the XML shows "5500001"; null leaves tienLuong null even though the XML getter
                // then shows "0".
                TienLuong_ = value == null ? "0" : value.Value.ToString("F0", CultureInfoGlobal.CultureInfoEN.NumberFormat);
                tienLuong = value;
            }
        }

        private double? phuCapCV;
        [XmlElement(ElementName = "PhuCapCV")]
        public virtual string PhuCapCV_
        {
            get
            {
                // Two decimals for the allowance, e.g. 0.7 becomes "0.70"; unlike TienLuong_, a
                // missing value gives "", so an empty element is written.
                if (phuCapCV.HasValue)
                {
                    return phuCapCV.Value.ToString("F2", CultureInfoGlobal.CultureInfoEN.NumberFormat);
                }
                return "";
            }
            set
            {
                phuCapCV = UltilsSupportCore.ConvertStringToDoubleEN(value);
            }
        }
        [XmlIgnore]
        public virtual double? PhuCapCV
        {
            get { return phuCapCV; }
            set
            {
                // Same order as TienLuong: the text goes through the parser first, and the exact
                // value then replaces whatever was parsed.
                PhuCapCV_ = value == null ? "" : value.Value.ToString("F2", CultureInfoGlobal.CultureInfoEN.NumberFormat);
                phuCapCV = value;
            }
        }



        private int? phuCapTNVK;

        [XmlElement(ElementName = "PhuCapTNVK")]
        [DefaultValue(0)]
        public virtual int? PhuCapTNVK
        {
            get { return phuCapTNVK; }
            set { phuCapTNVK = value; }
        }


        private int? phuCapTNNghe;

        [XmlElement(ElementName = "PhuCapTNNghe")]
        [DefaultValue(0)]
        public virtual int? PhuCapTNNghe
        {
            get { return phuCapTNNghe; }
            set { phuCapTNNghe = value; }
        }

        private int? phuCapLuong;
        [DefaultValue(0)]
        [XmlElement(ElementName = "PhuCapLuong")]
        public virtual int? PhuCapLuong
        {
            get { return phuCapLuong; }
            set { phuCapLuong = value; }
        }

        private double? phuCapBoSung;
        [DefaultValue(0)]
        [XmlElement(ElementName = "PhuCapBosung")]
        public virtual double? PhuCapBosung
        {
            get { return phuCapBoSung; }
            set { phuCapBoSung = value; }
        }




        private string tuThang;
        [XmlElement(ElementName = "TuThang")]
        public virtual string TuThang
        {
            get { return tuThang; }
            set { tuThang = value; }
        }

        private string denThang;

        [XmlElement(ElementName = "DenThang")]
        public virtual string DenThang
        {
            get { return denThang ?? ""; }
            set
            {
                // Null, "" and text without "_" are stored as given; otherwise every underscore is
                // removed, e.g. "ab_c_" becomes "abc". Reads give "" for null.
                if (string.IsNullOrEmpty(value) || !value.ToString().Contains("_"))
                {
                    denThang = value;
                    return;
                }
                denThang = value.Replace("_", "");
            }
        }


        private string ghiChu;
        [XmlElement(ElementName = "Ghichu")]
        public virtual string Ghichu
        {
            get { return ghiChu; }
            set { ghiChu = value; }
        }

        private string pa;
        [XmlElement(ElementName = "PA")]
        public virtual string PA
        {
            get { return pa; }
            set { pa = value; }
        }


        private double? tyLeDong;
        [XmlElement(ElementName = "TyleDong")]
        public virtual double? TyleDong
        {
            get { return tyLeDong; }
            set { tyLeDong = value; }
        }

        /// <summary>
        /// Non-nullable, so TinhLai and DaCoSo are always written, as 0 when never set.
        /// </summary>
        private int tinhLai;
        [XmlElement(ElementName = "TinhLai")]
        public virtual int TinhLai
        {
            get { return tinhLai; }
            set { tinhLai = value; }
        }


        private int daCoSo;
        [XmlElement(ElementName = "DaCoSo")]
        public virtual int DaCoSo
        {
            get { return daCoSo; }
            set { daCoSo = value; }
        }


        private double? mucHuong;
        [XmlElement(ElementName = "MucHuong")]
        public virtual double? MucHuong
        {
            get { return mucHuong; }
            set { mucHuong = value; }
        }


		private string maPhongBan;

		[XmlElement(ElementName = "MaPhongBan")]
		public virtual string MaPhongBan
		{
			// MaPhongBan and MavungSS answer "" for null and so are always written, while
			// MavungLTT returns null and its element is left out.
			get { return maPhongBan ?? ""; }
			set { maPhongBan = value; }
		}

		private string maVungSS;

		[XmlElement(ElementName = "MavungSS")]
		public virtual string MavungSS
		{
			get { return maVungSS ?? ""; }
			set { maVungSS = value; }
		}

		private string maVungLTT;

		[XmlElement(ElementName = "MavungLTT")]
		public virtual string MavungLTT
		{
			get { return maVungLTT; }
			set { maVungLTT = value; }
		}

		private string idD02TS;

		/// <summary>
		/// Bound to the ID element; the key is kept as text, with no parsing.
		/// </summary>
		[XmlElement(ElementName = "ID")]
		public virtual string ID_D02TS_STR
		{
			get { return idD02TS; }
			set { idD02TS = value; }
		}

		private int? loai;

		[XmlElement(ElementName = "Loai")]
		public virtual int? Loai
		{
			get { return loai; }
			set { loai = value; }
		}

        private Regex rexMaJALRERO;

    }
}
