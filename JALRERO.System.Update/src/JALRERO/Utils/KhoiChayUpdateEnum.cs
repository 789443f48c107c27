namespace JALRERO.Utils
{
	public enum KhoiChayUpdateEnum
	{
		NoThing,
		KhongTimThayAutoUpdate,
		KhongTimThayAutoUpdateAU,
		ChayAutoUpdate,
		// Names the callers use for the states above (one definition): no update to run, the program goes on ...
		PhienBanMoi = NoThing,
		UPDATE_NONE = NoThing,
		None = NoThing,
		// ... the updater was started: the program closes so that it can replace the files
		UPDATE_EXIT = ChayAutoUpdate,
		KhoiChayUpdate = ChayAutoUpdate,
		// states that callers test for and UpdateUtils.UpdateActive does not give
		UPDATE_ACTIVE,
		UPDATE_CONNECT,
		HaveProcessRun,
		ThoatChuongTrinh
	}
}
