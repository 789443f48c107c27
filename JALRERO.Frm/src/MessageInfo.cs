namespace JALRERO.Frm
{
    public class MessageInfo
    {
        /// <summary>
        /// Nếu thông báo mà BQLDA phía hỗ trợ gửi cho phía đơn vị (true)
        /// </summary>
        public bool IsMessageFromSupport { get; set; }
        /// <summary>
        /// Nội dung thông báo
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public MessageInfo()
        {
        }
    }
}
