/*
 * Adds display-only string fields to the inherited record and exposes the inherited _NamSinh year
 * as text, so it can be shown and edited as a string.
 */
using System;

namespace JALRERO.Core595.Domain.GCS
{
    [Serializable]
    public class GCS_NoiDung_595_View : GCS_NoiDung_595
    {
        public GCS_NoiDung_595_View()
            : base()
        {

        }

        public string TenBenhVien { get; set; }
        public string TenDanToc { get; set; }
        public string ThoiGianSinhStr { get; set; }
        public string GioiTinhConStr { get; set; }
        public virtual string NamSinhStr
        {
            get
            {
                // A missing year gives an empty string; otherwise "d4" pads to at least four
                // digits, so 987 becomes "0987".
                if (_NamSinh == null) return "";
                return _NamSinh.Value.ToString("d4");
            }

            set
            {
                _NamSinh = UltilsSupportCore.StringToInt(value);
            }
        }
    }
}
