/*
 * Joins ItkService and IBaseService for TK1TS_ThanhVien_595Syn with Guid keys. It adds TaoMoi, Xoa
 * and CapNhat calls that return an entity, and lookups by IDPhuLuc, by IDLaoDong and by hoTen.
 */
using System.Linq;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ITK1TS_ThanhVien_595SynService : ItkService<TK1TS_ThanhVien_595Syn, Guid>, IBaseService<TK1TS_ThanhVien_595Syn, Guid>
    {
        TK1TS_ThanhVien_595Syn TaoMoi(TK1TS_ThanhVien_595Syn nsLaoDong);

        TK1TS_ThanhVien_595Syn Xoa(TK1TS_ThanhVien_595Syn entity);

        TK1TS_ThanhVien_595Syn Xoa(Guid key);

        TK1TS_ThanhVien_595Syn CapNhat(TK1TS_ThanhVien_595Syn entity);
        List<TK1TS_ThanhVien_595Syn> GetByIDPhuLuc(Guid IDPhuLuc);
        List<TK1TS_ThanhVien_595Syn> GetByIDLaoDong(Guid IDLaoDong);
        TK1TS_ThanhVien_595Syn SearchHoTen(Guid IDPhuLuc, string hoTen);
        /// <summary>
        /// This overload also takes ngaySinh as a string and gioiTinh as an int, besides IDPhuLuc
        /// and hoTen.
        /// </summary>
        TK1TS_ThanhVien_595Syn SearchHoTen(Guid IDPhuLuc, string hoTen, string ngaySinh, int gioiTinh);
        /// <summary>
        /// These two members return IQueryable rather than a List, so callers can compose further
        /// LINQ operators on the result.
        /// </summary>
        IQueryable<TK1TS_ThanhVien_595Syn> GetIDPhuLuc(Guid IDPhuLuc);
        IQueryable<TK1TS_ThanhVien_595Syn> GetIDPhuLuc_HoTen(Guid IDPhuLuc, string hoTen);
    }
}
