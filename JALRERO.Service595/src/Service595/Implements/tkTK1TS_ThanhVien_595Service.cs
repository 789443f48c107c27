/*
 * Filters member records from the base service's Query by appendix ID or worker ID, and narrows an
 * appendix's members by exact full name, optionally also birth date and gender, returning a record
 * only when exactly one matches.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkTK1TS_ThanhVien_595Service : tkServiceBase<TK1TS_ThanhVien_595, Guid>, ItkTK1TS_ThanhVien_595Service
    {
        public List<TK1TS_ThanhVien_595> GetByIDPhuLuc(Guid IDPhuLuc) {
            return Query.Where(p => p.ID_PhuLuc_595 == IDPhuLuc).ToList();
        }
        public List<TK1TS_ThanhVien_595> GetByIDLaoDong(Guid IDLaoDong) {
            return Query.Where(p => p.ID_LaoDong_595 == IDLaoDong).ToList();
        }
        /// <summary>
        /// Unlike GetByIDPhuLuc, the filter stays a deferred query, so callers can add conditions
        /// before it runs.
        /// </summary>
        public IQueryable<TK1TS_ThanhVien_595> GetIDPhuLuc(Guid IDPhuLuc) {
            return Query.Where(p => p.ID_PhuLuc_595 == IDPhuLuc);
        }
        public IQueryable<TK1TS_ThanhVien_595> GetIDPhuLuc_HoTen(Guid IDPhuLuc, string hoTen) {
            // Records with a null or empty name are excluded, so a null or empty hoTen never
            // matches.
            return GetIDPhuLuc(IDPhuLuc).Where(p => p.HoTen != null && p.HoTen != "" && p.HoTen == hoTen);
        }
        public TK1TS_ThanhVien_595 SearchHoTen(Guid IDPhuLuc, string hoTen) {
            IQueryable<TK1TS_ThanhVien_595> data = GetIDPhuLuc_HoTen(IDPhuLuc, hoTen);

            // Count and FirstOrDefault each run the query; zero or several matches both give null,
            // so an ambiguous name counts as not found.
            if (data.Count() == 1)
                return data.FirstOrDefault();
            else
                return null;
        }
        public TK1TS_ThanhVien_595 SearchHoTen(Guid IDPhuLuc, string hoTen, string ngaySinh, int gioiTinh) {
            // Birth dates are compared as exact strings, so the same date written in another
            // format won't match, and null or empty stored dates never match.
            IQueryable<TK1TS_ThanhVien_595> data = GetIDPhuLuc_HoTen(IDPhuLuc, hoTen)
                .Where(p => p.NgaySinh != null && p.NgaySinh != "" & p.NgaySinh == ngaySinh && p.GioiTinh == gioiTinh);

            if (data.Count() == 1)
                return data.FirstOrDefault();
            else
                return null;
        }
    }
}
