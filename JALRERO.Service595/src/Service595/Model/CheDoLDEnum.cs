namespace JALRERO.Service595.Model
{
    /// <summary>Benefit regimes the C70a-HD model compares a row's LoaiCheDo with.</summary>
    public enum CheDoLDEnum
    {
        TroCapThaiSanNghi
    }

    internal static class CheDoLDEnumText
    {
        /// <summary>Code of the regime: a hidden string of the first commit, shown as "[id]".</summary>
        internal static string TKhug(this CheDoLDEnum value, int id)
        {
            return "[" + id + "]";
        }
    }
}
