using System;
namespace DataObject
{
	/// <summary>
	/// This object represents the properties and methods of a TransactionInfo.
	/// </summary>
	[Serializable]
	public class TransactionInfo : TransactionInfoBase
	{
		public TransactionInfo()
		{
		}
	}
}
