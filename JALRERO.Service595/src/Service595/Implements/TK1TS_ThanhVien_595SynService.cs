/*
 * Reads TK1TS_ThanhVien_595Syn records from the inherited Query, filtered by ID_PhuLuc_595 or
 * ID_LaoDong_595, either as lists or as IQueryable that callers can extend. The four-argument
 * SearchHoTen builds on GetIDPhuLuc_HoTen and narrows the result to one record.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class TK1TS_ThanhVien_595SynService : tkServiceBase<TK1TS_ThanhVien_595Syn, Guid>, ITK1TS_ThanhVien_595SynService
    {
        public TK1TS_ThanhVien_595Syn TaoMoi(TK1TS_ThanhVien_595Syn entity)
        {
            return null;
        }

        public TK1TS_ThanhVien_595Syn Xoa(TK1TS_ThanhVien_595Syn entity)
        {
            return null;
        }

        public TK1TS_ThanhVien_595Syn Xoa(Guid key)
        {
            return null;
        }

        public TK1TS_ThanhVien_595Syn CapNhat(TK1TS_ThanhVien_595Syn entity)
        {
            return null;
        }

        /// <summary>
        /// ToList runs the query at once, and an unknown ID gives an empty list rather than null.
        /// </summary>
        public List<TK1TS_ThanhVien_595Syn> GetByIDPhuLuc(Guid IDPhuLuc)
        {
            return (from x in Query
                    where x.ID_PhuLuc_595 == IDPhuLuc
                    select x).ToList();
        }

        public List<TK1TS_ThanhVien_595Syn> GetByIDLaoDong(Guid IDLaoDong)
        {
            return (from x in Query
                    where x.ID_LaoDong_595 == IDLaoDong
                    select x).ToList();
        }

        /// <summary>
        /// Unlike GetByIDPhuLuc, this returns the deferred query, so it runs only when enumerated
        /// and further filters compose onto it.
        /// </summary>
        public IQueryable<TK1TS_ThanhVien_595Syn> GetIDPhuLuc(Guid IDPhuLuc)
        {
            return from p in Query
                   where p.ID_PhuLuc_595 == IDPhuLuc
                   select p;
        }

        /// <summary>
        /// Only the stored name is upper-cased, so hoTen must already be upper case to match, and
        /// Contains makes it a substring test: "AN" matches "Tran" because it becomes "TRAN".
        /// </summary>
        public IQueryable<TK1TS_ThanhVien_595Syn> GetIDPhuLuc_HoTen(Guid IDPhuLuc, string hoTen)
        {
            return from p in Query
                   where p.ID_PhuLuc_595 == IDPhuLuc && p.HoTen.ToUpper().Contains(hoTen)
                   select p;
        }

        public TK1TS_ThanhVien_595Syn SearchHoTen(Guid IDPhuLuc, string hoTen)
        {
            return null;
        }

        /// <summary>
        /// NgaySinh is compared as a string, and SingleOrDefault throws if several members share
        /// name, birth date and gender.
        /// </summary>
        public TK1TS_ThanhVien_595Syn SearchHoTen(Guid IDPhuLuc, string hoTen, string ngaySinh, int gioiTinh)
        {
            return (from x in GetIDPhuLuc_HoTen(IDPhuLuc, hoTen)
                    where x.NgaySinh == ngaySinh && x.GioiTinh == gioiTinh
                    select x).SingleOrDefault();
        }
    }
}
