/*
 * Extends TransactionInfo with one int and seven string auto-properties, none with logic or
 * validation, so an instance carries the inherited data plus these fields.
 */
using JALRERO.Utils.Core;

namespace JALRERO.Utils.View
{
    public class TransactionInfoView : TransactionInfo
    {
        public int stt { get; set; }
        public string tinh_trang { get; set; }
        public string message_id { get; set; }
        public string chi_tiet { get; set; }
        public string download_file_ket_qua { get; set; }
        public string save_file_ket_qua { get; set; }
        public string thu_muc_luu_tren_may { get; set; }
        public string dot_thang_nam { get; set; }
    }
}
