namespace JALRERO.Core595.DanhMuc
{
    /// <summary>
    /// ID, ma and ten all start null; nothing here enforces uniqueness or non-empty values.
    /// </summary>
    public class dmBase
    {
        private string id;
        private string maValue;
        private string tenValue;

        public virtual string ID { get { return id; } set { id = value; } }
        public virtual string ma { get { return maValue; } set { maValue = value; } }
        public virtual string ten { get { return tenValue; } set { tenValue = value; } }
        /// <summary>
        /// Name of the template file of a list read from a file (system configuration: Core595Lib\api\HelpDropDown\DmFileMau.txt); not mapped.
        /// </summary>
        public virtual string ten_file { get; set; }
        /// <summary>
        /// Subclasses declare no constructors, so they rely on this one implicitly.
        /// </summary>
        public dmBase()
        {
        }
    }
}
