/*
 * Adds three strings to GRV_NoiDung_595 without XML attributes; nothing here fills them from
 * GioiTinh or the date fields.
 */
namespace JALRERO.Core595.Domain.GRV
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class GRV_NoiDung_595_View : GRV_NoiDung_595
    {
        public string GioiTinhStr { get; set; }

        public string NgayGioVaoVienStr { get; set; }

        public string NgayGioRaVienStr { get; set; }
    }
}
