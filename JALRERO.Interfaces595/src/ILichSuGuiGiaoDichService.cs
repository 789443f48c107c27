/*
 * Extends IBaseService for LichSuGuiGiaoDich with Guid keys. It adds a single-record lookup by a
 * string id and a list lookup by a Guid id.
 */
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ILichSuGuiGiaoDichService : IBaseService<LichSuGuiGiaoDich, Guid>
    {
        LichSuGuiGiaoDich GetBySoHoSoAo(string id);

        List<LichSuGuiGiaoDich> GetByDotKeKhai(Guid id);
    }
}
