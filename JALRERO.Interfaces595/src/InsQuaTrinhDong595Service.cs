/*
 * Extends IBaseService for nsQuaTrinhDong595 with Guid keys. It adds a delete, a single-item fetch
 * and a list fetch, each by NhanSuID.
 */
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface InsQuaTrinhDong595Service : IBaseService<nsQuaTrinhDong595, Guid>
    {
        void Delete_ByNhanSuID(Guid NhanSuID);
        nsQuaTrinhDong595 GetOne_ByNhanSuID(Guid NhanSuID);
        List<nsQuaTrinhDong595> GetAll_ByNhanSuID(Guid NhanSuID);
    }
}
