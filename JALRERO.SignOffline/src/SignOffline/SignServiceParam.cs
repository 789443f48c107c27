/*
 * Carries one item's values in public, mutable fields: five strings the full constructor can set,
 * plus two flags, a code and a message that start at their defaults.
 */
namespace JALRERO.SignOffline
{
    public class SignServiceParam
    {
        public string id;
        public string fileType;
        public string src;
        public string des;
        public string serial;
        public bool success;
        public bool exportSuccess;
        public int errorCode;
        public string message;

        /// <summary>
        /// Leaves every field at its default: null strings, false flags and zero code.
        /// </summary>
        public SignServiceParam() { }
        /// <summary>
        /// fileType is the last argument here but is declared second among the fields.
        /// </summary>
        public SignServiceParam(string id, string src, string des, string serial, string fileType)
        {
            this.id = id;
            this.src = src;
            this.des = des;
            this.serial = serial;
            this.fileType = fileType;
        }
    }
}
