using System;
namespace DataObject
{
	/// <summary>
	/// This object represents the properties and methods of a UsersHist.
	/// </summary>
	[Serializable]
	public class UsersHist : UsersBase
	{
		public UsersHist()
		{
		}
	}
}
