/*
 * Subclasses TransactionResult_VN_Content without adding or overriding any member.
 */
using System.Xml.Serialization;
using DataObject.Core;

namespace DataObject.Model
{
    public class TransactionResult_VN_Content_Model : TransactionResult_VN_Content
    {
    }
}
