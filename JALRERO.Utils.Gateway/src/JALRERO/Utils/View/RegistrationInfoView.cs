/*
 * Extends RegistrationInfo with one int and three string properties, none of them virtual.
 */
using JALRERO.Utils.Core;

namespace JALRERO.Utils.View
{
    public class RegistrationInfoView : RegistrationInfo
    {
        public int stt { get; set; }
        public string tinh_trang { get; set; }
        public string message_id { get; set; }
        public string chi_tiet { get; set; }
    }
}
