/*
 * Enum whose zero value, None, is the default; two members carry Description text.
 */
using System.ComponentModel;

namespace System.Security
{
	public enum SigningStatus
	{
		None,
		ThanhCong,
		Loi,
		[Description("Chưa nhập mật khẩu chứng thư số")]
		ChuaNhapMatKhauChungThu,
		[Description("Sai note ký")]
		SaiNoteKy
	}
}
