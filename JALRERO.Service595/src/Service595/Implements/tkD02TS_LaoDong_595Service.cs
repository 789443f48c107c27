/*
 * Reads D02TS_LaoDong_595 records of one declaration batch (dot_ke_khai_id) from the inherited
 * Query, with optional MaToKhai filtering and paging, and lists or detects records flagged TraThe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Interfaces595;
using JALRERO.Services595;

namespace JALRERO.Service595.Implements
{
    public class tkD02TS_LaoDong_595Service: tkServiceBase<D02TS_LaoDong_595, Guid>, ItkD02TS_LaoDong_595Service
    {
		public List<D02TS_LaoDong_595> GetDataByDotID(Guid dotId, int pageIndex, int pageSize,
			string maToKhai = "")
		{
			// pageIndex 0 returns every match unpaged; otherwise pages count from 1, so pageIndex
			// 3 with pageSize 20 skips 40 rows.
			if (pageIndex == 0)
			{
				return Query.Where(e =>
					e.dot_ke_khai_id == dotId
					&& (maToKhai == "" || e.MaToKhai == maToKhai)).ToList();
			}
			return Query.Where(e =>
				    e.dot_ke_khai_id == dotId
				    && (maToKhai == "" || e.MaToKhai == maToKhai)).Skip((pageIndex - 1) * pageSize)
			    .Take(pageSize).ToList();
		}

		public List<D02TS_LaoDong_595> GetLaoDongTraThe(Guid dot_ke_khai_id)
		{
			if (dot_ke_khai_id != Guid.Empty)
				return Query.Where(e => 
				e.dot_ke_khai_id == dot_ke_khai_id
					 && e.TraThe == true).ToList();
			// An empty id yields null, not an empty list, so callers must null-check.
			return null;
		}

		public bool HasLaoDongTraThe(Guid dot_ke_khai_id)
		{
			if (dot_ke_khai_id != Guid.Empty)
				return Query.Where(e => e.dot_ke_khai_id == dot_ke_khai_id
									 && e.TraThe == true).Count() > 0;
			return false;
		}
	}
}
