/*
 * Plain data models forming a nested object graph: the root holds a code string, one record of
 * string fields and two wrappers, each holding one TTCKY record. Constructors create every nested
 * object, so a new root has no null child references, though all string properties start as null.
 */
namespace JALRERO.Frm.Models
{
    public class TTDVI
    {
        public string TEN_COQUAN { get; set; }
        public string MA_COQUAN { get; set; }
        public string TEN_DVI { get; set; }
        public string MST { get; set; }
        public string MA_DVI { get; set; }
        public string DIEN_THOAI { get; set; }
        public string EMAIL { get; set; }
        public string TEN_LHE { get; set; }
        public string DIACHI_LHE { get; set; }
        public string DTHOAI_LHE { get; set; }
        public string DIADIEM { get; set; }
        /// <summary>
        /// Dates are kept as plain strings, and no format or parsing is applied here.
        /// </summary>
        public string NGAY_LAP { get; set; }
        public string NGAY_DKI { get; set; }
        public string NGAY_THAYDOI { get; set; }
        public string LYDO_NGUNG { get; set; }
        public string QUYETDINH_SO { get; set; }
        public string QUYETDINH_NGAY { get; set; }
        public string DKY_BHVN { get; set; }
        public string DKY_IVAN { get; set; }
        public string TEN_IVAN { get; set; }
        public string TEN_THUTUC { get; set; }
        public string MA_THUTUC { get; set; }
        public string DKY_NHANKQUA { get; set; }
    }

    /// <summary>
    /// Its constructor creates the TTCKY, so it stays non-null unless a caller assigns null.
    /// </summary>
    public class TTCKY_DVI
    {
        public TTCKY TTCKY { get; set; }

        public TTCKY_DVI()
        {
            this.TTCKY = new TTCKY();
        }
    }

    /// <summary>
    /// BEGIN, END and TIME are strings too, with no validation.
    /// </summary>
    public class TTCKY
    {
        public string LOGOCKY { get; set; }
        public string SUBJECT { get; set; }
        public string SERIAL { get; set; }
        public string ISSUER { get; set; }
        public string BEGIN { get; set; }
        public string END { get; set; }
        public string TIME { get; set; }
    }

    /// <summary>
    /// Same shape as TTCKY_DVI, but a separate type with its own TTCKY instance.
    /// </summary>
    public class TTCKY_IVAN
    {
        public TTCKY TTCKY { get; set; }

        public TTCKY_IVAN()
        {
            this.TTCKY = new TTCKY();
        }
    }

    public class DKI_JALRERO
    {
        public string DKI_JALRERO_CODE { get; set; }
        public TTDVI TTDVI { get; set; }
        public TTCKY_DVI TTCKY_DVI { get; set; }
        public TTCKY_IVAN TTCKY_IVAN { get; set; }

        /// <summary>
        /// Creating all three children lets callers set nested values such as TTDVI.MST right after
        /// construction without null checks.
        /// </summary>
        public DKI_JALRERO()
        {
            this.TTCKY_DVI = new TTCKY_DVI();
            this.TTCKY_IVAN = new TTCKY_IVAN();
            this.TTDVI = new TTDVI();
        }
    }
}
