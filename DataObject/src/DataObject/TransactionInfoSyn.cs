/*
 * Adds no members; its constructor only runs TransactionInfoBase's constructor.
 */
using Core.Enum;
using System;

namespace DataObject
{
    [Serializable()]
    public class TransactionInfoSyn : TransactionInfoBase
    {
        public TransactionInfoSyn() : base()
        {

        }
    }
}
