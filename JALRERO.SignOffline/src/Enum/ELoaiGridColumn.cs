/*
 * Lists grid column kinds with implicit values, so Default is 0 and Year is 19.
 */
using System;

namespace JALRERO.Enum
{
	public enum ELoaiGridColumn
	{
		Default,
		Double,
		Date,
		CheckBox,
		MonthYear,
		Int,
		Button,
		ButtonEdit,
		Url,
		HeSo,
		PhanTram,
		PhanTramCoHeSo,
		Tien,
		TienHeSo,
		ThangNamDangText,
		SoSoJALRERO,
		SoTheDRAROLOR,
		HeSo_2_2,
		TyLeDong,
		Year
	}
}
