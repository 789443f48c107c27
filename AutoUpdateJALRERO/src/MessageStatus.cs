namespace AutoUpdateJALRERO
{
    public class MessageStatus
    {
        public enum MessageId
        {
            None = 0,
            DisplayCurrentVersion = 1,
            DisplayTotalDownloaded = 2,
            DisplayPecentDownloaded = 3,
            DisplayStatus = 4,
            VisibleOrHideLineStatus = 5,
        }

        /// <summary>
        /// id tin nhắn
        /// </summary>
        public MessageId ID
        {
            get;
            set;
        }

        /// <summary>
        /// Nội dung tin nhắn
        /// </summary>
        public string Message
        {
            get;
            set;
        }

        /// <summary>
        /// phần trăm
        /// </summary>
        public int Pecent
        {
            get;
            set;
        }

        /// <summary>
        /// hiện hoặc ẩn
        /// </summary>
        public bool Visible
        {
            get;
            set;
        }
    }
}
