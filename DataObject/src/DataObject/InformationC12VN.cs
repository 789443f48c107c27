/*
 * Holds one flat, serializable record of text details and nullable integer amounts and counts,
 * each behind a plain virtual get/set property over a private backing field. No property
 * validates, converts or derives a value, so each property returns unchanged whatever the caller
 * last assigned. The integer amounts come in two blocks, PhanBoTienDong and ChuyenKySau, with the
 * same five suffixes JALRERO, DRAROLOR, BHTN, BHTNLD and Tong. The class never keeps Tong in step
 * with the other four. It extends BaseDomain, and its parameterless constructor leaves every field
 * null.
 */
namespace DataObject
{
	using System;
	[Serializable]
	public class InformationC12VN : BaseDomain
	{
		/// <summary>
		/// Every backing field starts null, and on an int? field null means no value was given,
		/// which a reader can tell apart from an explicit 0.
		/// </summary>
		private string jalreroTinhField;
		private string jalreroDiaPhuongField;
		/// <summary>
		/// Thang and Nam are independent nullable ints with no range check, so 0, negative or
		/// out-of-range values are stored as given.
		/// </summary>
		private int? thangField;
		private int? namField;
		private string tenDonViField;
		private string diaChiField;
		private string maDonViField;
		private string dienThoaiField;
		private string soTaiKhoanNganHangField;
		private string taiNganHangField;
		private string soTaiKhoanKhoBacField;
		private string taiKhoBacField;
		/// <summary>
		/// Amounts are int?, so each holds whole numbers only, up to 2,147,483,647; the class does
		/// no rounding or overflow handling.
		/// </summary>
		private int? phanBoPhaiDongJalreroField;
		private int? phanBoPhaiDongDrarolorField;
		private int? phanBoPhaiDongBhtnField;
		private int? phanBoPhaiDongBhtnldField;
		/// <summary>
		/// Tong is stored, not computed: setting the other four PhanBo amounts to 100, 20, 5 and 1
		/// leaves Tong null or stale, not 126, until it is assigned.
		/// </summary>
		private int? phanBoPhaiDongTongField;
		private int? chuyenKySauPhaiDongJalreroField;
		private int? chuyenKySauPhaiDongDrarolorField;
		private int? chuyenKySauPhaiDongBhtnField;
		private int? chuyenKySauPhaiDongBhtnldField;
		/// <summary>
		/// This Tong has the same rule: nothing sums the four ChuyenKySau amounts into it.
		/// </summary>
		private int? chuyenKySauPhaiDongTongField;
		/// <summary>
		/// The three counts use a different suffix set from the amounts, with no DRAROLOR entry and
		/// BHTNLD_BNN in place of BHTNLD.
		/// </summary>
		private int? soLaoDongThamGiaJalreroField;
		private int? soLaoDongThamGiaBhtnField;
		private int? soLaoDongThamGiaBhtnldBnnField;
		/// <summary>
		/// These strings are kept exactly as assigned, with no trimming, format or emptiness check.
		/// </summary>
		private string idThongBaoC12VNField;
		private string tenFileC12Field;
		private int? soTienNopThuaKySauField;
		private int? soTienNopThieuField;

		/// <summary>
		/// Every property is virtual, so a derived type can override any accessor; these base
		/// accessors only read or write the matching field.
		/// </summary>
		public virtual string JALRERO_Tinh
		{
			get
			{
				return jalreroTinhField;
			}
			set
			{
				jalreroTinhField = value;
			}
		}

		public virtual string JALRERO_DiaPhuong
		{
			get
			{
				return jalreroDiaPhuongField;
			}
			set
			{
				jalreroDiaPhuongField = value;
			}
		}

		public virtual int? Thang
		{
			get
			{
				return thangField;
			}
			set
			{
				thangField = value;
			}
		}

		public virtual int? Nam
		{
			get
			{
				return namField;
			}
			set
			{
				namField = value;
			}
		}

		public virtual string TenDonVi
		{
			get
			{
				return tenDonViField;
			}
			set
			{
				tenDonViField = value;
			}
		}

		public virtual string DiaChi
		{
			get
			{
				return diaChiField;
			}
			set
			{
				diaChiField = value;
			}
		}

		public virtual string MaDonVi
		{
			get
			{
				return maDonViField;
			}
			set
			{
				maDonViField = value;
			}
		}

		public virtual string DienThoai
		{
			get
			{
				return dienThoaiField;
			}
			set
			{
				dienThoaiField = value;
			}
		}

		public virtual string SoTaiKhoanNganHang
		{
			get
			{
				return soTaiKhoanNganHangField;
			}
			set
			{
				soTaiKhoanNganHangField = value;
			}
		}

		public virtual string TaiNganHang
		{
			get
			{
				return taiNganHangField;
			}
			set
			{
				taiNganHangField = value;
			}
		}

		public virtual string SoTaiKhoanKhoBac
		{
			get
			{
				return soTaiKhoanKhoBacField;
			}
			set
			{
				soTaiKhoanKhoBacField = value;
			}
		}

		public virtual string TaiKhoBac
		{
			get
			{
				return taiKhoBacField;
			}
			set
			{
				taiKhoBacField = value;
			}
		}

		public virtual int? PhanBoTienDong_PhaiDong_JALRERO
		{
			get
			{
				return phanBoPhaiDongJalreroField;
			}
			set
			{
				phanBoPhaiDongJalreroField = value;
			}
		}

		public virtual int? PhanBoTienDong_PhaiDong_DRAROLOR
		{
			get
			{
				return phanBoPhaiDongDrarolorField;
			}
			set
			{
				phanBoPhaiDongDrarolorField = value;
			}
		}

		public virtual int? PhanBoTienDong_PhaiDong_BHTN
		{
			get
			{
				return phanBoPhaiDongBhtnField;
			}
			set
			{
				phanBoPhaiDongBhtnField = value;
			}
		}

		public virtual int? PhanBoTienDong_PhaiDong_BHTNLD
		{
			get
			{
				return phanBoPhaiDongBhtnldField;
			}
			set
			{
				phanBoPhaiDongBhtnldField = value;
			}
		}

		public virtual int? PhanBoTienDong_PhaiDong_Tong
		{
			get
			{
				return phanBoPhaiDongTongField;
			}
			set
			{
				phanBoPhaiDongTongField = value;
			}
		}

		public virtual int? ChuyenKySau_PhaiDong_JALRERO
		{
			get
			{
				return chuyenKySauPhaiDongJalreroField;
			}
			set
			{
				chuyenKySauPhaiDongJalreroField = value;
			}
		}

		public virtual int? ChuyenKySau_PhaiDong_DRAROLOR
		{
			get
			{
				return chuyenKySauPhaiDongDrarolorField;
			}
			set
			{
				chuyenKySauPhaiDongDrarolorField = value;
			}
		}

		public virtual int? ChuyenKySau_PhaiDong_BHTN
		{
			get
			{
				return chuyenKySauPhaiDongBhtnField;
			}
			set
			{
				chuyenKySauPhaiDongBhtnField = value;
			}
		}

		public virtual int? ChuyenKySau_PhaiDong_BHTNLD
		{
			get
			{
				return chuyenKySauPhaiDongBhtnldField;
			}
			set
			{
				chuyenKySauPhaiDongBhtnldField = value;
			}
		}

		public virtual int? ChuyenKySau_PhaiDong_Tong
		{
			get
			{
				return chuyenKySauPhaiDongTongField;
			}
			set
			{
				chuyenKySauPhaiDongTongField = value;
			}
		}

		public virtual int? SoLaoDongThamGia_JALRERO
		{
			get
			{
				return soLaoDongThamGiaJalreroField;
			}
			set
			{
				soLaoDongThamGiaJalreroField = value;
			}
		}

		public virtual int? SoLaoDongThamGia_BHTN
		{
			get
			{
				return soLaoDongThamGiaBhtnField;
			}
			set
			{
				soLaoDongThamGiaBhtnField = value;
			}
		}

		public virtual int? SoLaoDongThamGia_BHTNLD_BNN
		{
			get
			{
				return soLaoDongThamGiaBhtnldBnnField;
			}
			set
			{
				soLaoDongThamGiaBhtnldBnnField = value;
			}
		}

		public virtual string IDThongBaoC12VN
		{
			get
			{
				return idThongBaoC12VNField;
			}
			set
			{
				idThongBaoC12VNField = value;
			}
		}

		public virtual string TenFileC12
		{
			get
			{
				return tenFileC12Field;
			}
			set
			{
				tenFileC12Field = value;
			}
		}

		/// <summary>
		/// These are two further standalone amounts, with the same int? range and the same meaning
		/// for null as the blocks above.
		/// </summary>
		public virtual int? SoTien_NopThuaKySau
		{
			get
			{
				return soTienNopThuaKySauField;
			}
			set
			{
				soTienNopThuaKySauField = value;
			}
		}

		public virtual int? SoTien_NopThieu
		{
			get
			{
				return soTienNopThieuField;
			}
			set
			{
				soTienNopThieuField = value;
			}
		}

		/// <summary>
		/// BaseDomain's parameterless constructor runs first; nothing here sets a default.
		/// </summary>
		public InformationC12VN()
		{
		}
	}
}
