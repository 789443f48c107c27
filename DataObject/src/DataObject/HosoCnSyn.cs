/*
 * Serializable subtype of HosoCnBase adding no members beyond its empty constructor.
 */
namespace DataObject
{
	using System;
	[Serializable]
	public class HosoCnSyn : HosoCnBase
	{
		public HosoCnSyn()
		{
		}
	}
}
