/*
 * Adds lookups of TK1TS_ThanhVien_595 rows to the inherited generic service operations: lists by
 * IDPhuLuc or IDLaoDong, single-row name searches within one IDPhuLuc, and IQueryable filters.
 */
using System.Linq;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Read-side counterpart of the Syn member service, with the same lookups and search overloads.
    /// </summary>
    public interface ItkTK1TS_ThanhVien_595Service : ItkService<TK1TS_ThanhVien_595, Guid>, IBaseService<TK1TS_ThanhVien_595, Guid>
    {
        List<TK1TS_ThanhVien_595> GetByIDPhuLuc(Guid IDPhuLuc);
        List<TK1TS_ThanhVien_595> GetByIDLaoDong(Guid IDLaoDong);
        TK1TS_ThanhVien_595 SearchHoTen(Guid IDPhuLuc, string hoTen);
        TK1TS_ThanhVien_595 SearchHoTen(Guid IDPhuLuc, string hoTen, string ngaySinh, int gioiTinh);
        /// <summary>
        /// These return IQueryable, so the filter runs only when the caller enumerates, after any
        /// further composition.
        /// </summary>
        IQueryable<TK1TS_ThanhVien_595> GetIDPhuLuc(Guid IDPhuLuc);
        IQueryable<TK1TS_ThanhVien_595> GetIDPhuLuc_HoTen(Guid IDPhuLuc, string hoTen);
    }
}
