/*
 * Builds on IBaseDmService, so GetAll is part of this contract. It adds a dmNganHang list lookup
 * by one string.
 */
using System.Collections.Generic;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmNganHangService : IBaseDmService<dmNganHang, string>
    {
        List<dmNganHang> GetListByMaTinh(string ma);
    }
}
