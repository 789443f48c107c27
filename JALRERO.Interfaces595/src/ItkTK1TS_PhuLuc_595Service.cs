/*
 * Joins ItkService, which already extends IBaseService, for TK1TS_PhuLuc_595. It adds one lookup
 * by IDLaoDong.
 */
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    public interface ItkTK1TS_PhuLuc_595Service : ItkService<TK1TS_PhuLuc_595, Guid>, IBaseService<TK1TS_PhuLuc_595, Guid>
    {
        TK1TS_PhuLuc_595 GetByIDLaoDong(Guid IDLaoDong);
    }
}
