/*
 * Adds four virtual string properties to the inherited EmailKquaHN_AttachFile type; each can be
 * overridden.
 */
using JALRERO.Utils.Core;

namespace JALRERO.Utils.View
{
    public class EmailKquaHN_AttachFileView : EmailKquaHN_AttachFile
    {
        public virtual string ten_File { get; set; }
        public virtual string dien_giai { get; set; }
        public virtual string download { get; set; }
        public virtual string fileSave { get; set; }
    }
}
