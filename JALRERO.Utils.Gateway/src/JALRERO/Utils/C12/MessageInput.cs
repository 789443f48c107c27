/*
 * Holds request data without validation: MessageInput carries a method name, a params string and
 * paging numbers, while ParamC12 has four string fields plus the integers thang and nam.
 */
namespace JALRERO.Utils.C12
{
    public class MessageInput
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MessageInput() { }
        public string Method { get; set; }
        public string Params { get; set; }
        /// <summary>
        /// Defaults to zero, and no range check is applied.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }

    public class ParamC12
    {
        public string ma_tinh { get; set; }

        public string ma_huyen { get; set; }

        public string ma_don_vi { get; set; }

        public string tai_khoan { get; set; }

        public int thang { get; set; }

        public int nam { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ParamC12() { }
    }
}
