/*
 * Serializable subtype of HosoCnBase adding no members beyond its empty constructor.
 */
namespace DataObject
{
	using System;
	[Serializable]
	public class HosoCnExcel : HosoCnBase
	{
		public HosoCnExcel()
		{
		}
	}
}
