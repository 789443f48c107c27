/*
 * Adds no members; all of its fields come from Base_LaoDong_DieuChinh_M01BHSB.
 */
using System;
namespace JALRERO.Core595.Domain.M01BHSB
{
	[Serializable]
	public class M01BHSB_LaoDong_CheDoThaiSan_DieuChinh : Base_LaoDong_DieuChinh_M01BHSB, IBase_CheDo_DieuChinh_M01BHSB
	{ }
}
