using System;
namespace DataObject
{
	/// <summary>
	/// This object represents the properties and methods of a Users.
	/// </summary>
	[Serializable]
	public class Users : UsersBase
	{
		public Users()
		{
		}
	}
}
