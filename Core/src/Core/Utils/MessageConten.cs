/*
 * Groups shared string fields into small static classes for message content, email and signing
 * markers, split characters, transfer flags and type codes. Every field starts as an empty string
 * and none is readonly or const, so each can be assigned at run time and its value is shared
 * across the whole process.
 */
namespace Core.Utils
{
	/// <summary>
	/// Because these are mutable statics, a value assigned anywhere in the process is seen by every
	/// later reader, and a field read before any assignment returns an empty string.
	/// </summary>
	public class MessageConten
	{
		public static string SUCCESS_CODE_RETURN = string.Empty;
		public static string EMPTY_RETVAL = string.Empty;
		public static string INVALID_USER = string.Empty;
		public static string INVALID_ORG = string.Empty;
		public static string EXISTED_USER = string.Empty;
		public static string EXISTED_NOT_EMAIL = string.Empty;
		public static string INVALID_USER_OF_AGENCY = string.Empty;
		public static string INVALID_TRANS_OF_AGENCY = string.Empty;
		public static string EXISTED_ORG = string.Empty;
		public static string INVALID_SERVICE_PACKAGE = string.Empty;
		public static string EXISTED_SERVICE_PACKAGE = string.Empty;
		public static string INVALID_TRANS = string.Empty;
		public static string EXISTED_TRANS = string.Empty;
		public static string ERROR_WRITE_FILE = string.Empty;
		public static string INVALID_REGISTER = string.Empty;
		public static string EXISTED_REGISTER = string.Empty;
		public static string WAITING_REGISTER = string.Empty;
		public static string SERVICE_JALRERO_ERROR = string.Empty;
		public static string EXISTED_RECORD = string.Empty;
		public static string UNKNOWN_ERROR_RETVAL = string.Empty;
		public static string ERROR_UPDATE_DATA = string.Empty;
		public static string ERROR_RETVAL = string.Empty;
		public static string METHOD_NULL = string.Empty;
		public static string DESERIALIZE_JSON_ERROR = string.Empty;
		public static string FILE_NOT_FOUND = string.Empty;
	}

    public class SendEmail
    {
        public static string IS_SENT_EMAIL = string.Empty;
        public static string IS_NOT_SENT_EMAIL = string.Empty;
    }

    /// <summary>
    /// All three markers start equal, so a comparison against them cannot tell signed, error and
    /// unsigned states apart until they hold distinct values.
    /// </summary>
    public class SIGNED
    {
        public static string IS_SIGNED = string.Empty;   // da ky
        public static string ERROR_SIGNED = string.Empty; // loi ky
        public static string NOT_SIGNED = string.Empty;   // chua ky
    }

    public class SPLITCHAR
    {
        public static string INPUT_PARAM_SPLIT_CHAR = string.Empty;
        public static string OUTPUT_RETVAL_SPLIT_CHAR = string.Empty;
        public static string RETVAL_CODE_SPLIT_CHAR = string.Empty;
        public static string RETVAL_SPLIT_CONTENT_CHAR = string.Empty;
        public static string SPLIT_CONTENT_MESSAGE_CHAR = string.Empty;
    }

    /// <summary>
    /// Its fields have the same names as those in TRANSFERED but separate storage, so assigning one
    /// class's values leaves the other's unchanged.
    /// </summary>
    public class TransactionInfo_da_gui
    {
        public static string IS_TRANSFERED = string.Empty;
        public static string NOT_TRANSFERED = string.Empty;   
    }

    public class TRANSFERED
    {
        public static string IS_TRANSFERED = string.Empty;
        public static string NOT_TRANSFERED = string.Empty;
    }

    public class TransType
    {
        public static string REG_TYPE = string.Empty;
        public static string TRANS_TYPE = string.Empty;
    }
}
