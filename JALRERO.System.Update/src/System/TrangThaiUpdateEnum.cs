namespace System{
	public enum TrangThaiUpdateEnum
	{
		update_AU_truoc = 1,
		update_thong_thuong,
		update_khong_co,
		update_khong_doc_duoc_file_xml_update,
		update_khong_doc_duoc_file_xml_updateAU,
		update_khong_thuc_thi_update_do_loi,
		update_ca_hai,
		// Names the callers use for the states above (one definition)
		SAME_VERSION = update_khong_co,
		HasUpdate = update_thong_thuong,
		HasUpdateRequired = update_ca_hai,
		MaintainUpdate = update_AU_truoc,
		ConnectError = update_khong_thuc_thi_update_do_loi,
		// states that callers test for and UpdateUtils.UpdateCheckVersion does not give
		MULTIPLE_INSTANCE = 8,
		DELETE_CAU_HINH_DKKCB
	}
}
