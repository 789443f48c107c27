/*
 * Looks up dmBenhVien records within one province code, filtering the base class's Query.
 * GetListByMa keeps the rows whose ma_tinh_thanh matches, and both lookups call it first, then
 * return the first match by name or by code.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmBenhVienService : BaseDmServiceWinForm<dmBenhVien, string>, IdmBenhVienService
    {
        public List<dmBenhVien> GetListByMa(string ma)
        {
            // Exact, case-sensitive comparison on ma_tinh_thanh; no match yields an empty list.
            return Query.Where(x => x.ma_tinh_thanh == ma).ToList();
        }

        /// <summary>
        /// Lấy BV theo tên
        /// </summary>
        /// <param name="tenBenhVien"></param>
        /// <returns></returns>
        public dmBenhVien LayBenhVienTheoTenBenhVien(string maTinh, string tenBenhVien, bool UnsignString = true)
        {
            var list = GetListByMa(maTinh);
            if (list == null || list.Count == 0) return null;
            if (UnsignString)
            {
                // Two-way containment: a row matches if its name contains the search text or the
                // search text contains its name, after Trim, ToLower and UnsignString on both. The
                // first hit in list order wins, and a null tenBenhVien throws once a row is
                // checked.
                return list.FirstOrDefault(x => x.ten.Trim().ToLower().UnsignString().Contains(tenBenhVien.Trim().ToLower().UnsignString()) || tenBenhVien.Trim().ToLower().UnsignString().Contains(x.ten.Trim().ToLower().UnsignString()));
            }
            // Same two-way test without UnsignString: ten "Benh vien Bach Mai" and a search of "
            // bach mai " become "benh vien bach mai" and "bach mai", so the row matches.
            return list.FirstOrDefault(x => x.ten.Trim().ToLower().Contains(tenBenhVien.Trim().ToLower()) || tenBenhVien.Trim().ToLower().Contains(x.ten.Trim().ToLower()));
        }

        /// <summary>
        /// Lấy bệnh viện theo mã tỉnh và mã bệnh viện
        /// </summary>
        /// <param name="maBenhVien"></param>
        /// <returns></returns>
        public dmBenhVien LayBenhVien(string maTinh, string maBenhVien)
        {
            var dsbenhVien = GetListByMa(maTinh);
            if (dsbenhVien == null || dsbenhVien.Count == 0) return null;
            // Exact ma match within the province; returns null when no row has that code.
            return dsbenhVien.FirstOrDefault(x => x.ma == maBenhVien);
        }
    }
}
