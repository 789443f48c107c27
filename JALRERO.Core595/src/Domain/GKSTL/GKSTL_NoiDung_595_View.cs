/*
 * Extends the paper record with display-only texts such as hospital name, birth time and child's
 * sex as strings.
 */
using System;
using System.Xml.Serialization;
using JALRERO.Core595.Base;

namespace JALRERO.Core595.Domain.GKSTL
{
    [Serializable]
    public class GKSTL_NoiDung_595_View : GKSTL_NoiDung_595
    {
        public string TenBenhVien { get; set; }

        /// <summary>
        /// Hides the base property with new, yet reads and writes the same base value.
        /// </summary>
        public new string TenDanToc { get { return base.TenDanToc; } set { base.TenDanToc = value; } }

        public string ThoiGianSinhStr { get; set; }

        public string GioiTinhConStr { get; set; }

        public GKSTL_NoiDung_595_View()
        {}
    }
}
