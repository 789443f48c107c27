namespace JALRERO.Core595
{
    /// <summary>
    /// Constants of the 595 domain.
    /// </summary>
    public static class Constant
    {
        public const string EMPTY = "";

        /// <summary>How a benefit is received (C70a-HD HinhThucNhan, compared by name in upper case).</summary>
        public enum HinhThucNhan
        {
            TIENMAT = 0,
            TaiKhoan = 1
        }
    }
}
