/*
 * Builds on IBaseDmService, GetAll included. It adds a dmNhomHuong list lookup by one string
 * argument.
 */
using System.Collections.Generic;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmNhomHuongService : IBaseDmService<dmNhomHuong, string>
    {
        List<dmNhomHuong> GetListByMaCheDo(string ma);
    }
}
