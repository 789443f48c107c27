/*
 * Normalizes and compares nsLaoDong records so a row read from Excel can be matched against one
 * already stored. ChuanHoaThongTinNS lowercases the identifying fields in place, and
 * CheckTrungNhanSu decides whether two records are the same person. It checks in order: insurance
 * number, then ID card number, then full name together with birth date. FindXa looks up a commune
 * by name through the catalog service and returns its name, not its code.
 */
using JALRERO.Core595.Domain;
using System;
using System.Collections.Generic;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        private JALRERO.Interfaces595.IdmXaService _dmXaService;
        /// <summary>
        /// Returns an empty string when no name is given or the catalog has no match; otherwise
        /// returns the catalog's name for the commune.
        /// </summary>
        private string FindXa(string maXa, string maHuyen, string tenXa)
        {
            if (string.IsNullOrEmpty(tenXa))
            {
                return string.Empty;
            }
            var xa = _dmXaService.LayTheoTen(maXa, maHuyen, tenXa, false);
            if (xa != null)
            {
                return xa.ten;
            }
            return string.Empty;
        }
        /// <summary>
        /// Changes the items in place and returns the same list. Nulls become empty strings, so
        /// later comparisons need no null checks. For example, HoTen "Nguyen A" becomes "nguyen a".
        /// </summary>
        public List<nsLaoDong> ChuanHoaThongTinNS(List<nsLaoDong> listLaoDong)
        {
            foreach (var item in listLaoDong)
            {
                item.HoTen = item.HoTen == null ? string.Empty : item.HoTen.ToLower();
                item.MasoJALRERO = item.MasoJALRERO == null ? string.Empty : item.MasoJALRERO.ToLower();
                item.CMND = item.CMND == null ? string.Empty : item.CMND.ToLower();
                item.NgaySinh = item.NgaySinh == null ? string.Empty : item.NgaySinh.ToLower();
            }
            return listLaoDong;
        }

        /// <summary>
        /// The first match wins. Two records with the same insurance number match even if their
        /// names differ. Empty numbers on either side fall through to the next check.
        /// </summary>
        public bool CheckTrungNhanSu(nsLaoDong nsNhanSu_FromExcel, nsLaoDong nsNhanSuInDb)
        {
            //Trùng số BH
            if (!string.IsNullOrEmpty(nsNhanSu_FromExcel.MasoJALRERO)
                && !string.IsNullOrEmpty(nsNhanSuInDb.MasoJALRERO)
                && nsNhanSuInDb.MasoJALRERO.ToLower() == nsNhanSu_FromExcel.MasoJALRERO.ToLower())
            {
                return true;
            }

            //Trùng CMND
            if (!string.IsNullOrEmpty(nsNhanSu_FromExcel.CMND)
                && !string.IsNullOrEmpty(nsNhanSuInDb.CMND)
                && nsNhanSuInDb.CMND.ToLower() == nsNhanSu_FromExcel.CMND.ToLower())
            {
                return true;
            }

            // If a name or birth date is missing on either side, a name-and-date match is
            // impossible, so the records are treated as different.
            if (string.IsNullOrEmpty(nsNhanSu_FromExcel.HoTen)
                || string.IsNullOrEmpty(nsNhanSu_FromExcel.NgaySinh)
                || string.IsNullOrEmpty(nsNhanSuInDb.HoTen)
                || string.IsNullOrEmpty(nsNhanSuInDb.NgaySinh))
            {
                return false;
            }

            //Trùng họ tên
            var HoTen_InDb = nsNhanSuInDb.HoTen.ToLower().Trim();
            var HoTen_InExcel = nsNhanSu_FromExcel.HoTen.ToLower().Trim();
            // Names are compared case-insensitively after trimming, so " Nguyen A" matches "nguyen
            // a".
            if (HoTen_InDb != HoTen_InExcel)
            {
                return false;
            }

            //Trùng Ngày sinh
            var NgaySinh_InDb = nsNhanSuInDb.NgaySinh.ToLower().Trim();
            var NgaySinh_InExcel = nsNhanSu_FromExcel.NgaySinh.ToLower().Trim();
            // Birth dates are compared as text, so differently formatted copies of the same date,
            // such as one with and one without leading zeros, do not match.
            if (NgaySinh_InDb != NgaySinh_InExcel)
            {
                return false;
            }
            return true;
        }
    }
}
