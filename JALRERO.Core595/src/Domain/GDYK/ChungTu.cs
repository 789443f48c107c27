/*
 * Holds one ChungTu record for XML, with every field kept as a string. Most getters turn null into
 * "", so XmlSerializer always writes their elements, while the ID, HoTen, NgaySinh and DiaChi
 * getters pass null through and their elements are then left out. TyLeSuyGiam is the only getter
 * that reshapes its value: it reads the stored text as a whole number and appends a percent sign,
 * and falls back to the raw text and logs the error when that fails.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GDYK
{
    [Serializable]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        /// <summary>
        /// Every field is a string, so the dates and the rate are stored exactly as received, with
        /// no parsing on set.
        /// </summary>
        private string _id;
        private string _soGDYK;
        private string _hdGDYK;
        private string _ngayGDYK;
        private string _hoTen;
        private string _ngaySinh;
        private string _diaChi;
        private string _dinhDanh;
        private string _soSoJALRERO;
        private string _nguoiDeNghi;
        private string _vanBanDeNghi;
        private string _khamGiamDinh;
        private string _benhCanGiamDinh;
        private string _dangHuongCheDo;
        private string _ketLuanGiamDinh;
        private string _tyLeSuyGiam;
        private string _deNghi;

        /// <summary>
        /// The ID element is bound to this property and kept as plain text, without parsing.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Pattern shared by the getters below that end in ?? "": the setter keeps null and only
        /// reads turn it into "", so the field and what XML shows can differ.
        /// </summary>
        [XmlElement(ElementName = "SoGDYK")]
        public virtual string SoGDYK
        {
            get
            {
                return _soGDYK ?? "";
            }
            set
            {
                _soGDYK = value;
            }
        }

        [XmlElement(ElementName = "HDGDYK")]
        public virtual string HDGDYK
        {
            get
            {
                return _hdGDYK ?? "";
            }
            set
            {
                _hdGDYK = value;
            }
        }

        [XmlElement(ElementName = "NgayGDYK")]
        public virtual string NgayGDYK
        {
            get
            {
                return _ngayGDYK ?? "";
            }
            set
            {
                _ngayGDYK = value;
            }
        }

        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen
        {
            get
            {
                return _hoTen;
            }
            set
            {
                _hoTen = value;
            }
        }

        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh
        {
            get
            {
                return _ngaySinh;
            }
            set
            {
                _ngaySinh = value;
            }
        }

        [XmlElement(ElementName = "DiaChi")]
        public virtual string DiaChi
        {
            get
            {
                return _diaChi;
            }
            set
            {
                _diaChi = value;
            }
        }

        [XmlElement(ElementName = "DinhDanh")]
        public virtual string DinhDanh
        {
            get
            {
                return _dinhDanh ?? "";
            }
            set
            {
                _dinhDanh = value;
            }
        }

        [XmlElement(ElementName = "SoSoJALRERO")]
        public virtual string SoSoJALREROHienCo
        {
            get
            {
                return _soSoJALRERO ?? "";
            }
            set
            {
                _soSoJALRERO = value;
            }
        }

        [XmlElement(ElementName = "NguoiDeNghi")]
        public virtual string NguoiDeNghi
        {
            get
            {
                return _nguoiDeNghi ?? "";
            }
            set
            {
                _nguoiDeNghi = value;
            }
        }

        [XmlElement(ElementName = "VanBanDeNghi")]
        public virtual string VanBanDeNghi
        {
            get
            {
                return _vanBanDeNghi ?? "";
            }
            set
            {
                _vanBanDeNghi = value;
            }
        }

        [XmlElement(ElementName = "KhamGiamDinh")]
        public virtual string KhamGiamDinh
        {
            get
            {
                return _khamGiamDinh ?? "";
            }
            set
            {
                _khamGiamDinh = value;
            }
        }

        [XmlElement(ElementName = "BenhCanGiamDinh")]
        public virtual string BenhCanGiamDinh
        {
            get
            {
                return _benhCanGiamDinh ?? "";
            }
            set
            {
                _benhCanGiamDinh = value;
            }
        }

        [XmlElement(ElementName = "DangHuongCheDo")]
        public virtual string DangHuongCheDo
        {
            get
            {
                return _dangHuongCheDo ?? "";
            }
            set
            {
                _dangHuongCheDo = value;
            }
        }

        [XmlElement(ElementName = "KetLuanGiamDinh")]
        public virtual string KetLuanGiamDinh
        {
            get
            {
                return _ketLuanGiamDinh ?? "";
            }
            set
            {
                _ketLuanGiamDinh = value;
            }
        }

        [XmlElement(ElementName = "TyLeSuyGiam")]
        public virtual string TyLeSuyGiam
        {
            get
            {
                // Each read parses the stored text again: "25" gives "25%", and int.Parse also
                // accepts surrounding spaces and a sign, so " 25 " gives "25%"; null gives "".
                // Text such as "25.5" or "25%" throws, is caught and logged, and is returned as
                // stored.
                try
                {
                    return _tyLeSuyGiam != null ? String.Format("{0}%", int.Parse(_tyLeSuyGiam)) : "";
                }
                catch (Exception exc)
                {
                    // XML written from this getter already carries the "%", so reading it back
                    // stores "25%", and every later read logs this error and returns "25%"
                    // unchanged; a number beyond the int range takes the same path.
                    LogFile.LogExceptionToFile(exc, LogFileType.Error, "");
                    return _tyLeSuyGiam;
                }
            }
            set
            {
                // The setter does no check, so bad text is only noticed when the getter runs.
                _tyLeSuyGiam = value;
            }
        }

        [XmlElement(ElementName = "DeNghi")]
        public virtual string DeNghi
        {
            get
            {
                return _deNghi ?? "";
            }
            set
            {
                _deNghi = value;
            }
        }
    }
}
