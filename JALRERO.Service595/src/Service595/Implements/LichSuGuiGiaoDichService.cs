/*
 * Both lookups query the inherited Query and keep only records whose LichSuGuiGiaoDich_ID is null,
 * matching on dot_ke_khai_id or so_ho_so_ao.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class LichSuGuiGiaoDichService : BaseService<LichSuGuiGiaoDich, Guid>, ILichSuGuiGiaoDichService
    {
        public List<LichSuGuiGiaoDich> GetByDotKeKhai(Guid id)
        {
            // Orders newest amnd_date first and returns an empty list when nothing matches.
            return Query.Where(s => s.dot_ke_khai_id == id && s.LichSuGuiGiaoDich_ID == null).OrderByDescending(s=>s.amnd_date).ToList();
        }

        public LichSuGuiGiaoDich GetBySoHoSoAo(string id)
        {
            // There is no ordering, so if several records share so_ho_so_ao the one returned is
            // not fixed; returns null when none match.
            return Query.FirstOrDefault(s => s.so_ho_so_ao == id && s.LichSuGuiGiaoDich_ID == null);
        }
    }
}
