/*
 * Builds one text value for a record by comparing its type code, MaLoaiHSo, with a series of
 * GetText lookups and choosing fields to match. The checks run in a fixed sequence and each
 * matching block overwrites the single pending value, so the last matching block decides the
 * result. Finally, the value is dropped if it is empty or equals the GetText(5170) text, and
 * whatever remains is joined with the GetText(10226) text.
 */
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JALRERO.Service595.Model
{
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GenChiTieuXD(M01BHSB_595_Model item)
        {
            string text = "";
            // A null or empty type code returns an empty string before any lookup runs.
            if (string.IsNullOrEmpty(item.MaLoaiHSo))
            {
                return text;
            }
            // A one-element list holds the pending value so that the closing filter and join can
            // work on it.
            List<string> myRetVal = new List<string> { "" };
            // The same object, used through its base type to read the count fields SoCCHoacThaiCL
            // and SoCon.
            M01BHSB_595 record = item;

            if (item.MaLoaiHSo.Equals(GetText(10168)) || item.MaLoaiHSo.Equals(GetText(10176)))
            {
                myRetVal[0] = (string.IsNullOrEmpty(item.NgayCapSo) ? item.NgayLapPhieu : item.NgayCapSo) ?? "";
            }
            if (item.MaLoaiHSo.Equals(GetText(10184)))
            {
                myRetVal[0] = item.MaDKXK ?? "";
            }

            if (item.MaLoaiHSo.Equals(GetText(7606)) || item.MaLoaiHSo.Equals(GetText(8940)))
            {
                // A null count is handled here, next to zero; the later "> 0" test is false for
                // null.
                if (record.SoCCHoacThaiCL == null || record.SoCCHoacThaiCL == 0)
                {
                    myRetVal[0] = item.MaDKXK ?? "";
                }
            }

            if (item.MaLoaiHSo.Equals(GetText(7606)) || item.MaLoaiHSo.Equals(GetText(7614)) || item.MaLoaiHSo.Equals(GetText(8940)))
            {
                if (record.SoCCHoacThaiCL > 0)
                {
                    // Example: with SoCon 3 and SoCCHoacThaiCL 2, only MaDKXK is kept.
                    if (string.IsNullOrEmpty(item.TenCoQuanBanSo) || (record.SoCon >= 2 && record.SoCon > record.SoCCHoacThaiCL))
                    {
                        myRetVal[0] = item.MaDKXK ?? "";
                    }
                    else
                    {
                        myRetVal[0] = item.MaDKXK + GetText(5170) + item.TenCoQuanBanSo ?? "";
                    }
                }
            }

            // For 7606 this block can overwrite the value chosen by the block above it.
            if (item.MaLoaiHSo.Equals(GetText(7606)) || item.MaLoaiHSo.Equals(GetText(7622)) || item.MaLoaiHSo.Equals(GetText(9404)))
            {
                if (!string.IsNullOrEmpty(item.BenhVienBanSoKCB))
                {
                    myRetVal[0] = item.MaDKXK + GetText(5170) + item.BenhVienBanSoKCB ?? "";
                }
            }

            if ((item.MaLoaiHSo.Equals(GetText(7606)) || item.MaLoaiHSo.Equals(GetText(9404))) && !string.IsNullOrEmpty(item.CoQuanJALREROBanSo))
            {
                myRetVal[0] = item.MaDKXK + GetText(5170) + item.CoQuanJALREROBanSo ?? "";
            }

            if (item.MaLoaiHSo.Equals(GetText(8728)) || item.MaLoaiHSo.Equals(GetText(9404)))
            {
                // Empty parts become "", so if both are empty the value is just the GetText(5170)
                // text, which the final loop removes.
                myRetVal[0] = (string.IsNullOrEmpty(item.MaDKXK) ? "" : item.MaDKXK) + GetText(5170) + (string.IsNullOrEmpty(item.GiamDinhYKHoc) ? "" : item.GiamDinhYKHoc);
                // This is the reverse of the test used above, so TenCoQuanBanSo replaces
                // GiamDinhYKHoc only when that test would have passed.
                if (record.SoCCHoacThaiCL > 0 && !string.IsNullOrEmpty(item.TenCoQuanBanSo) && !(record.SoCon >= 2 && record.SoCon > record.SoCCHoacThaiCL))
                {
                    myRetVal[0] = item.MaDKXK + GetText(5170) + item.TenCoQuanBanSo ?? "";
                }
            }

            if (item.MaLoaiHSo.Equals(GetText(9848)) || item.MaLoaiHSo.Equals(GetText(10192)))
            {
                myRetVal[0] = item.MaDKXK ?? "";
            }
            // These checks use Contains, so any code that includes the lookup text matches, not
            // only an exact match.
            if (item.MaLoaiHSo.Contains(GetText(10202)) || item.MaLoaiHSo.Contains(GetText(10210)))
            {
                myRetVal[0] = item.LoaiTo ?? "";
            }
            if (item.MaLoaiHSo.Contains(GetText(10218)))
            {
                myRetVal[0] = item.NgayXacDinhBenh ?? "";
            }

            // The loop walks a copy, because removing items from a list while enumerating it
            // throws.
            foreach (var str in myRetVal.ToList())
            {
                if (!string.IsNullOrEmpty(str) && !str.Equals(GetText(5170)))
                {
                    continue;
                }
                myRetVal.Remove(str);
            }
            // The list holds at most one item, so the result is that value or an empty string.
            text = string.Join(GetText(10226), myRetVal.ToArray());

            return text;
        }
    }
}
