/*
 * Extends TransactionInfoBase with a list of EmailKquaHN_AttachFile items, which stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace DataObject
{
    public class TransactionInfoModel : TransactionInfoBase
    {
        public virtual List<EmailKquaHN_AttachFile> list_attach { get; set; }
    }
}
