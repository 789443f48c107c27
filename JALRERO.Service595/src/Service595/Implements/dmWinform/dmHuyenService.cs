/*
 * Looks up district records by province code, exact code, older code or loosely matched name.
 * ChuanHoaTen normalizes a typed name, and LayTheoTen then matches it against the district list of
 * one province, or of all provinces when no province is given. SearchHuyen chains these steps: it
 * first reads numeric input as a 3-digit code, then falls back to name matching, first with
 * diacritics and then without.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmHuyenService : BaseDmServiceWinForm<dmHuyen, string>, IdmHuyenService
    {
        /// <summary>
        /// Returns "" for null or blank input, otherwise a lowercased name with any leading
        /// administrative keyword removed.
        /// </summary>
        public string ChuanHoaTen(string tenQuanHuyen)
        {
            if (StringUtil.IsNotNull(tenQuanHuyen)) { tenQuanHuyen = StringUtil.TrimAll(tenQuanHuyen); }
            else { return ""; }
            if (StringUtil.IsNull(tenQuanHuyen)) { return ""; }
            tenQuanHuyen = tenQuanHuyen.ToLower();
            // Keywords are tried in list order on the already-stripped text, so "thành phố quận x"
            // loses both prefixes and becomes "x".
            foreach (var kw in new List<string> { "tp.", "thành phố", "quận", "thị xã", "huyện", "đặc khu", "khu vực" })
            {
                if (tenQuanHuyen.StartsWith(kw)) tenQuanHuyen = tenQuanHuyen.Replace(kw, "");
            }
            tenQuanHuyen = StringUtil.TrimAll(tenQuanHuyen);
            return tenQuanHuyen;
        }

        /// <summary>
        /// Returns the first match in list order. With unsignString, both sides are compared
        /// without diacritics and the stored name must contain the query. Without it, containment
        /// in either direction counts as a match.
        /// </summary>
        public dmHuyen LayTheoTen(string maTinh, string tenQuanHuyen, bool unsignString = true)
        {
            tenQuanHuyen = ChuanHoaTen(tenQuanHuyen);
            if (string.IsNullOrEmpty(tenQuanHuyen)) return null;

            tenQuanHuyen = unsignString ? StringUtil.UnsignString(tenQuanHuyen) : tenQuanHuyen;
            var DSHuyen = maTinh == null ? GetAll() : GetListByMa(maTinh);
            if (DSHuyen != null)
            {
                if (unsignString)
                {
                    return DSHuyen.FirstOrDefault(x => StringUtil.UnsignString(x.ten.Trim().ToLower()).Contains(tenQuanHuyen.Trim().ToLower()));
                }
                else
                {
                    return DSHuyen.FirstOrDefault(x => x.ten.Trim().ToLower().Contains(tenQuanHuyen.Trim().ToLower()) || tenQuanHuyen.Trim().ToLower().Contains(x.ten.Trim().ToLower()));
                }
            }
            return null;
        }

        public List<dmHuyen> GetListByMa(string ma)
        {
            return Query.Where(x => x.ma_tinh_thanh == ma).ToList();
        }

        public dmHuyen LayTheoMa(string maTinh, string maHuyen)
        {
            return Query.FirstOrDefault(x => x.ma_tinh_thanh == maTinh && x.ma == maHuyen);
        }

        public dmHuyen LayTheoMaCu(string maTinh, string maHuyenCu)
        {
            return Query.FirstOrDefault(x => x.ma_tinh_thanh == maTinh && x.ma_cu == maHuyenCu);
        }

        public dmHuyen SearchHuyen(string maTinh, string giaTriTimKiem)
        {
            string maQuanHuyen = "";
            // Numeric input counts as a code only when the district exists in the given province.
            // Input shorter than 3 digits is zero-padded, so "5" is tried as "005".
            if (int.TryParse(giaTriTimKiem, out int MaHuyenLayDVC))
            {
                if (giaTriTimKiem.Length == 3 && LayTheoMa(maTinh, giaTriTimKiem) != null)
                {
                    maQuanHuyen = giaTriTimKiem;
                }
                if (StringUtil.IsNull(maQuanHuyen) && giaTriTimKiem.Length < 3)
                {
                    if (LayTheoMa(maTinh, MaHuyenLayDVC.ToString("D3")) != null) maQuanHuyen = MaHuyenLayDVC.ToString("D3");
                }
            }

            // Names are tried only for input longer than 2 characters. The accented match is tried
            // before the unaccented one.
            if (StringUtil.IsNull(maQuanHuyen) && giaTriTimKiem.Length > 2)
            {
                dmHuyen dmHuyenTheoTen = LayTheoTen(maTinh, giaTriTimKiem, false);
                if (dmHuyenTheoTen != null) maQuanHuyen = dmHuyenTheoTen.ma;
                if (StringUtil.IsNull(maQuanHuyen))
                {
                    dmHuyen dmHuyenTheoTenKhongDau = LayTheoTen(maTinh, giaTriTimKiem, true);
                    if (dmHuyenTheoTenKhongDau != null) maQuanHuyen = dmHuyenTheoTenKhongDau.ma;
                }
            }

            // Only a 3-character code that was resolved above is passed to GetByMa.
            if (StringUtil.IsNotNull(maQuanHuyen) && maQuanHuyen.Length == 3)
            {
                return GetByMa(maQuanHuyen);
            }
            return null;
        }
    }
}
