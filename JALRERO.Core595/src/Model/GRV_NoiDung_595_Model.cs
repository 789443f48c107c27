/*
 * Extends the GRV_NoiDung_595 domain record with derived, display-ready fields. Assigning
 * NgayGioVaoVien or NgayGioRaVien parses the string and fills the separate hour, minute, day,
 * month and year properties. Assigning SoTheDRAROLOR cuts the trimmed card number into
 * fixed-position segments. The derived fields change only inside these setters, and only when
 * parsing or length checks succeed. GioiTinh_Str turns the stored gender value into its enum
 * description.
 */
#region Using directives

using System;
using JALRERO.Core595.Domain.GRV;

#endregion

namespace JALRERO.Core595.Model
{
    [Serializable]
    public class GRV_NoiDung_595_Model : GRV_NoiDung_595
    {
        public string GioiTinh_Str
        {
            get
            {
                try
                {
                    // Any exception thrown while reading, casting or describing the gender value
                    // is logged and turned into an empty string.
                    return UltilsSupportCore.GetDescription((JALRERO.Enum.GioiTinh)GioiTinh.Value);
                }
                catch(Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.Exception, "");
                    return "";
                }
            }
        }

        public override string NgayGioVaoVien
        {
            get
            {
                return base.NgayGioVaoVien;
            }
            set
            {
                base.NgayGioVaoVien = value;
                // The raw string is stored first, so the getter returns exactly what was set even
                // if it cannot be parsed. On a failed parse the five parts keep their earlier
                // values.
                DateTime? d = UltilsSupportCore.ConvertStringDateTimeVNToDateVN(value);
                if (d.HasValue)
                {
                    // Parts are not zero-padded: 08:05 on 03/07 gives "8", "5", "3" and "7".
                    GioVaoVien = d.Value.Hour.ToString();
                    PhutVaoVien = d.Value.Minute.ToString();
                    NgayVaoVien = d.Value.Day.ToString();
                    ThangVaoVien = d.Value.Month.ToString();
                    NamVaoVien = d.Value.Year.ToString();
                }
            }
        }

        public override string NgayGioRaVien
        {
            get
            {
                return base.NgayGioRaVien;
            }
            set
            {
                // Same rule as admission: raw text is kept, and the parts change only on a
                // successful parse.
                base.NgayGioRaVien = value;
                DateTime? d = UltilsSupportCore.ConvertStringDateTimeVNToDateVN(value);
                if (d.HasValue)
                {
                    GioRaVien = d.Value.Hour.ToString();
                    PhutRaVien = d.Value.Minute.ToString();
                    NgayRaVien = d.Value.Day.ToString();
                    ThangRaVien = d.Value.Month.ToString();
                    NamRaVien = d.Value.Year.ToString();
                }
            }
        }

        public string GioVaoVien { set; get; }
        public string PhutVaoVien { set; get; }
        public string NgayVaoVien { set; get; }
        public string ThangVaoVien { set; get; }
        public string NamVaoVien { set; get; }
        public string GioRaVien { set; get; }
        public string PhutRaVien { set; get; }
        public string NgayRaVien { set; get; }
        public string ThangRaVien { set; get; }
        public string NamRaVien { set; get; }

        public override string SoTheDRAROLOR
        {
            get
            {
                return base.SoTheDRAROLOR;
            }
            set
            {
                // The base keeps the untrimmed value; only the segments use the trimmed copy.
                base.SoTheDRAROLOR = value;
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Trim();
                }
                // Positions: 0-1 go to MaDoiTuong, 2 to MucHuong, 3-4 to MaTinh, 5-6 to
                // MaQuanHuyen, and 7 onward to SoDinhDanh. Each check needs only the length for
                // its own slice, so a 4-character value fills just the first two. Segments it does
                // not reach keep their old values.
                if (!string.IsNullOrEmpty(value) && value.Length >= 2)
                {
                    MaDoiTuong_TheDRAROLOR = value.Substring(0, 2);
                }
                if (!string.IsNullOrEmpty(value) && value.Length >= 3)
                {
                    MucHuong_TheDRAROLOR = value.Substring(2, 1);
                }
                if (!string.IsNullOrEmpty(value) && value.Length >= 5)
                {
                    MaTinh_TheDRAROLOR = value.Substring(3, 2);
                }
                if (!string.IsNullOrEmpty(value) && value.Length >= 7)
                {
                    MaQuanHuyen_TheDRAROLOR = value.Substring(5, 2);
                    // An exactly 7-character value gives an empty SoDinhDanh.
                    SoDinhDanh_TheDRAROLOR = value.Substring(7);
                }
            }
        }

        public string MaDoiTuong_TheDRAROLOR { get; set; }
        public string MucHuong_TheDRAROLOR { get; set; }
        public string MaTinh_TheDRAROLOR { get; set; }
        public string MaQuanHuyen_TheDRAROLOR { get; set; }
        public string SoDinhDanh_TheDRAROLOR { get; set; }
    }
}
