namespace System{
	public enum TrangThaiUpdateEnum
	{
		update_AU_truoc = 1,
		update_thong_thuong,
		update_khong_co,
		update_khong_doc_duoc_file_xml_update,
		update_khong_doc_duoc_file_xml_updateAU,
		update_khong_thuc_thi_update_do_loi,
		update_ca_hai
	}
}
