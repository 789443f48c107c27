using System;
namespace DataObject
{
	/// <summary>
	/// This object represents the properties and methods of a TransactionInfoHist.
	/// </summary>
	[Serializable]
	public class TransactionInfoHist : TransactionInfoBase
	{
		public TransactionInfoHist()
		{
		}
	}
}
