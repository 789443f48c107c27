using System;
using DataObject;
namespace DataObject
{
	/// <summary>
	/// HosoCnBase is the base class for the DomainObject HosoCn
	/// </summary>
	[Serializable]
	public class HosoCnBase : BaseDomain
	{
		/// <summary>
		/// Gets or sets the district_id
		/// </summary>
		public virtual string district_id {get; set;}

		/// <summary>
		/// Gets or sets the ma_don_vi
		/// </summary>
		public virtual string ma_don_vi {get; set;}

		/// <summary>
		/// Gets or sets the so_jalrero
		/// </summary>
		public virtual string so_jalrero {get; set;}

		/// <summary>
		/// Gets or sets the so_kcb
		/// </summary>
		public virtual string so_kcb {get; set;}

		/// <summary>
		/// Gets or sets the ma_dt
		/// </summary>
		public virtual string ma_dt {get; set;}

		/// <summary>
		/// Gets or sets the ho_ten
		/// </summary>
		public virtual string ho_ten {get; set;}

		/// <summary>
		/// Gets or sets the ngay_sinh
		/// </summary>
		public virtual string ngay_sinh {get; set;}

		/// <summary>
		/// Gets or sets the gioi_tinh
		/// </summary>
		public virtual string gioi_tinh {get; set;}

		/// <summary>
		/// Gets or sets the noi_khai
		/// </summary>
		public virtual string noi_khai {get; set;}

		/// <summary>
		/// Gets or sets the dia_chi
		/// </summary>
		public virtual string dia_chi {get; set;}

		/// <summary>
		/// Gets or sets the dia_chi_hk
		/// </summary>
		public virtual string dia_chi_hk {get; set;}

		/// <summary>
		/// Gets or sets the dia_chi_tam_tru
		/// </summary>
		public virtual string dia_chi_tam_tru {get; set;}

		/// <summary>
		/// Gets or sets the noi_cap_so
		/// </summary>
		public virtual string noi_cap_so {get; set;}

		/// <summary>
		/// Gets or sets the ma_pb
		/// </summary>
		public virtual string ma_pb {get; set;}

		/// <summary>
		/// Gets or sets the cmnd_so
		/// </summary>
		public virtual string cmnd_so {get; set;}

		/// <summary>
		/// Gets or sets the cmnd_ngay_cap
		/// </summary>
		public virtual string cmnd_ngay_cap {get; set;}

		/// <summary>
		/// Gets or sets the cmnd_ten_noi_cap
		/// </summary>
		public virtual string cmnd_ten_noi_cap {get; set;}

		/// <summary>
		/// Gets or sets the ma_tinh_bv
		/// </summary>
		public virtual string ma_tinh_bv {get; set;}

		/// <summary>
		/// Gets or sets the ma_bv
		/// </summary>
		public virtual string ma_bv {get; set;}

		/// <summary>
		/// Gets or sets the ma_dan_toc
		/// </summary>
		public virtual string ma_dan_toc {get; set;}

		/// <summary>
		/// Gets or sets the ma_quoc_tich
		/// </summary>
		public virtual string ma_quoc_tich {get; set;}

		/// <summary>
		/// Gets or sets the tien_luong
		/// </summary>
		public virtual float tien_luong {get; set;}

		/// <summary>
		/// Gets or sets the he_so_luong
		/// </summary>
		public virtual float he_so_luong {get; set;}

		/// <summary>
		/// Gets or sets the pc1
		/// </summary>
		public virtual float pc1 {get; set;}

		/// <summary>
		/// Gets or sets the pc2
		/// </summary>
		public virtual float pc2 {get; set;}

		/// <summary>
		/// Gets or sets the pc3
		/// </summary>
		public virtual float pc3 {get; set;}

		/// <summary>
		/// Gets or sets the pc4
		/// </summary>
		public virtual float pc4 {get; set;}

		/// <summary>
		/// Gets or sets the pc5
		/// </summary>
		public virtual float pc5 {get; set;}

		/// <summary>
		/// Gets or sets the muc_luong_y_te
		/// </summary>
		public virtual float muc_luong_y_te {get; set;}

		/// <summary>
		/// Gets or sets the muc_luong_dong_drarolor
		/// </summary>
		public virtual float muc_luong_dong_drarolor {get; set;}

		/// <summary>
		/// Gets or sets the muc_luong_phu_cap
		/// </summary>
		public virtual float muc_luong_phu_cap {get; set;}

		/// <summary>
		/// Gets or sets the muc_luong_bo_sung
		/// </summary>
		public virtual float muc_luong_bo_sung {get; set;}

		/// <summary>
		/// Gets or sets the pa
		/// </summary>
		public virtual string pa {get; set;}

		/// <summary>
		/// Gets or sets the tu_thang
		/// </summary>
		public virtual string tu_thang {get; set;}

		/// <summary>
		/// Gets or sets the den_thang
		/// </summary>
		public virtual string den_thang {get; set;}

		/// <summary>
		/// Gets or sets the ty_le
		/// </summary>
		public virtual string ty_le {get; set;}

		/// <summary>
		/// Gets or sets the cong_viec
		/// </summary>
		public virtual string cong_viec {get; set;}

		/// <summary>
		/// Gets or sets the ma_chuc_vu
		/// </summary>
		public virtual string ma_chuc_vu {get; set;}

		/// <summary>
		/// Gets or sets the cha_me
		/// </summary>
		public virtual string cha_me {get; set;}

		/// <summary>
		/// Gets or sets the ma_so_jalrero
		/// </summary>
		public virtual string ma_so_jalrero {get; set;}

		/// <summary>
		/// Gets or sets the add_info_3
		/// </summary>
		public virtual string add_info_3 {get; set;}

		/// <summary>
		/// Gets or sets the add_info_4
		/// </summary>
		public virtual string add_info_4 {get; set;}

		/// <summary>
		/// Gets or sets the add_info_5
		/// </summary>
		public virtual string add_info_5 {get; set;}

		/// <summary>
		/// Gets or sets the add_info_6
		/// </summary>
		public virtual string add_info_6 {get; set;}

		/// <summary>
		/// Gets or sets the add_info_7
		/// </summary>
		public virtual string add_info_7 {get; set;}

		/// <summary>
		/// Gets or sets the phong_ban
		/// </summary>
		public virtual string phong_ban {get; set;}

		/// <summary>
		/// Gets or sets the id_local
		/// </summary>
		public virtual string id_local {get; set;}

		/// <summary>
		/// Gets or sets the trang_thai_dong_bo
		/// </summary>
		public virtual string trang_thai_dong_bo {get; set;}

	}
}
