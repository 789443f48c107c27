using System.Linq;

namespace JALRERO.Service595.Model
{
    /// <summary>Address text built from commune, district and province names (NsLaoDongModel_Service.HoSoCN).</summary>
    internal static class DiaChiExtensions
    {
        /// <summary>Drops the empty parts of "xa, huyen, tinh" and their separators.</summary>
        internal static string ChuanHoaDiaChi(this string diaChi)
        {
            if (string.IsNullOrEmpty(diaChi)) return string.Empty;
            return string.Join(", ", diaChi.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0));
        }
    }
}
