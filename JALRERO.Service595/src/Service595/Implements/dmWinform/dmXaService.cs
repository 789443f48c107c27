/*
 * Looks up commune and ward records (dmXa) by code or by name, optionally narrowed to a province
 * and district, using the base service's Query, GetAll and GetByMa. Name lookups first pass the
 * input through ChuanHoaTen, which strips administrative prefixes unless what remains is a number.
 * Candidates then match by substring containment in either direction, optionally after
 * UnsignString. SearchXa combines both: a numeric input is tried as a code first, and any input
 * longer than two characters otherwise goes to name lookup.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmXaService : BaseDmServiceWinForm<dmXa, string>, IdmXaService
    {
        public string ChuanHoaTen(string tenPhuongXa)
        {
            if (tenPhuongXa.IsNotNull())
                tenPhuongXa = tenPhuongXa.TrimAll();

            if (tenPhuongXa.IsNull())
                return "";

            tenPhuongXa = tenPhuongXa.ToLower();

            // chuẩn hóa tên 'xa' hoặc 'phuong'
            List<string> lstPhuongXa = new List<string>();
            lstPhuongXa.Add("thị trấn");
            lstPhuongXa.Add("xã");
            lstPhuongXa.Add("tt");
            lstPhuongXa.Add("tx");
            lstPhuongXa.Add("phường");
            lstPhuongXa.Add("p");
            lstPhuongXa.Add("phuong");

            int ix = 0;
            string iy = "";

            // Prefixes are tried in list order against the already shortened name, so "xã an hòa"
            // becomes " an hòa" and is trimmed to "an hòa" on return.
            foreach (var pre in lstPhuongXa)
            {
                if (!tenPhuongXa.StartsWith(pre))
                    continue;

                // Replace removes every occurrence of the prefix, not only the leading one.
                iy = tenPhuongXa.Replace(pre, "");
                // When the remainder parses as an integer the prefix is kept, so "tt 1" stays "tt
                // 1" because " 1" parses.
                if (int.TryParse(tenPhuongXa.Replace(pre, ""), out ix))
                    continue;

                tenPhuongXa = iy;
            }

            return tenPhuongXa.TrimAll();
        }

        public dmXa LayTheoTen(string maTinh, string maHuyen, string tenPhuongXa, bool unsignString = true)
        {
            // sửa tên xã cần tìm kiếm
            string tenTimKiem = ChuanHoaTen(tenPhuongXa);

            // An input that normalizes to an empty string returns null without querying.
            if (string.IsNullOrEmpty(tenTimKiem))
                return null;

            tenTimKiem = unsignString ? tenTimKiem.UnsignString(" ") : tenTimKiem;

            // get list xã
            List<dmXa> lst = null;
            // The most specific filter available is used; with neither code, every record is
            // scanned.
            if (maTinh.IsNotNull() && maHuyen.IsNotNull())
                lst = GetListByMa(maTinh, maHuyen);
            else if (maTinh.IsNotNull())
                lst = GetListByMaTinh(maTinh);
            else if (maHuyen.IsNotNull())
                lst = GetListByMaHuyen(maHuyen);
            else
                lst = GetAll();
            if (lst == null)
                return null;

            // A record matches if its name contains the search text or the search text contains
            // its name; the first match in list order wins.
            if (unsignString)
                return lst.FirstOrDefault(row =>
                    row.ten.Trim().ToLower().UnsignString(" ").Contains(tenTimKiem.Trim().ToLower()) ||
                    tenTimKiem.Trim().ToLower().Contains(row.ten.Trim().ToLower().UnsignString(" "))
                );
            else
                return lst.FirstOrDefault(row =>
                    row.ten.Trim().ToLower().Contains(tenTimKiem.Trim().ToLower()) ||
                    tenTimKiem.Trim().ToLower().Contains(row.ten.Trim().ToLower())
                );
        }
        public List<dmXa> GetListByMa(string maTinh, string maHuyen)
        {
            return Query
                .Where(p => p.ma_tinh_thanh == maTinh && p.ma_quan_huyen == maHuyen).ToList();
        }

        public List<dmXa> GetListByMaTinh(string maTinh)
        {
            return Query
               .Where(p => p.ma_tinh_thanh == maTinh).ToList();
        }

        public List<dmXa> GetListByMaHuyen(string maHuyen)
        {
            return Query
               .Where(p => p.ma_quan_huyen == maHuyen).ToList();
        }

        public dmXa SearchXa(string maTinh, string maHuyen, string giaTriTimKiem)
        {
            int ix = 0;
            string iy = "";

            if (int.TryParse(giaTriTimKiem, out ix))
            {
                // A five-digit number is accepted as a code only if it exists under the given
                // province and district.
                if (giaTriTimKiem.Length == 5 && LayTheoMa(maTinh, maHuyen, giaTriTimKiem) != null)
                    iy = giaTriTimKiem;

                // Shorter numbers are zero-padded to three digits, so "7" is tried as "007".
                if (iy.IsNull() && giaTriTimKiem.Length < 5 && LayTheoMa(maTinh, maHuyen, ix.ToString("000")) != null)
                    iy = ix.ToString("000");
            }

            if (iy.IsNull() && giaTriTimKiem.Length > 2)
            {
                // The accented comparison runs before the unsigned one.
                dmXa xa = LayTheoTen(maTinh, maHuyen, giaTriTimKiem, false);
                if (xa != null)
                    iy = xa.ma;

                if (iy.IsNull())
                {
                    xa = LayTheoTen(maTinh, maHuyen, giaTriTimKiem, true);
                    if (xa != null)
                        iy = xa.ma;
                }
            }

            // Only a five-character code is passed to GetByMa; any other result gives null.
            return iy.IsNotNull() && iy.Length == 5 ? GetByMa(iy) : null;
        }

        public List<dmXa> GetListByMa(string ma)
        {
            // Filters by province code only.
            return Query
                .Where(p => p.ma_tinh_thanh == ma).ToList();
        }

        public dmXa LayTheoMa(string maTinh, string maHuyen, string maXa)
        {
            return Query
                .FirstOrDefault(p => p.ma_tinh_thanh == maTinh && p.ma_quan_huyen == maHuyen && p.ma == maXa);
        }

        /// <summary>
        /// Matches the ma_cu field rather than ma, within the given province and district.
        /// </summary>
        public dmXa LayTheoMaCu(string maTinh, string maHuyen, string maCu)
        {
            return Query
                .FirstOrDefault(p =>
                    p.ma_tinh_thanh == maTinh && p.ma_quan_huyen == maHuyen && p.ma_cu == maCu);
        }
    }
}
