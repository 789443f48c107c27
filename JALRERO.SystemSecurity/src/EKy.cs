namespace System.Security
{
	/// <summary>Signing state of a declaration file or dossier (callers spell the same states several ways).</summary>
	public enum EKy
	{
		None = 0,
		Khongky = None,
		has_not_sign = None,
		ChuaHoanThanh = None,
		DaKy = 1,
		DA_KY = DaKy,
		da_ky = DaKy,
		ky_ok = DaKy,
		Signed = DaKy,
		ThanhCong = DaKy,
		Success = DaKy,
		HoanThanh = DaKy,
		KyLoi = 2,
		ky_loi = KyLoi,
		loi_ky = KyLoi,
		SignError = KyLoi,
		KhongThanhCong = KyLoi,
		CO_LOI = KyLoi,
		HetHan = 3
	}
}
