namespace JALRERO.Utils
{
	public enum KhoiChayUpdateEnum
	{
		NoThing,
		KhongTimThayAutoUpdate,
		KhongTimThayAutoUpdateAU,
		ChayAutoUpdate
	}
}
