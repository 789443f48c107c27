namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Thông Tin model tờ khai
    /// </summary>
    public interface IToKhai
    {
        /// <summary>
        /// Mã Chuẩn Tờ khai theo cổng dịch vụ công
        /// </summary>
        string MaChuanToKhai { get; set; }
        /// <summary>
        /// Tên tờ khai
        /// </summary>
        string tenToKhai { get; set; }
        /// <summary>
        /// Mã tờ khai
        /// </summary>
        string MaToKhai { get; set; }
        /// <summary>
        /// Namemodel tờ khai
        /// </summary>
        string nameModel { get; set; }
        /// <summary>
        /// Mô tả về tờ khai
        /// </summary>
        string MoTaToKhai { get; set; }        
    }
}
