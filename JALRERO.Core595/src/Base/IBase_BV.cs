namespace JALRERO.Core595.Base
{
    /// <summary>
    /// Thông tin bệnh viện
    /// </summary>
    public interface IBase_BV
    {
        /// <summary>
        /// Mã tỉnh bệnh viện
        /// </summary>
        string MaTinhBenhVien { get; set; }

        /// <summary>
        /// Mã bệnh viện
        /// </summary>
        string MaBenhVien { get; set; }
    }
}
