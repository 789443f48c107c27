/*
 * Looks up the single tk595_DKBHYTLT_Info record whose dot_ke_khai_id matches a given Guid, using
 * the Query inherited from tkServiceBase.
 */
using System;
using System.Linq;
using JALRERO.Core595.Domain.DKBHYTLT;
using JALRERO.Interfaces595;
using JALRERO.Service595.Implements;
using JALRERO.Services595;
namespace JALRERO.Service595.Implements
{
	public class tkDKBHYTLT_InfoService : tkServiceBase<tk595_DKBHYTLT_Info, Guid>, Itk595DKBHYTLT_InfoService
	{
		public tk595_DKBHYTLT_Info GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
		{
			// SingleOrDefault returns the default value when nothing matches and throws
			// InvalidOperationException if two or more rows share that dot_ke_khai_id.
			return (from o in base.Query
			where o.dot_ke_khai_id == dotId
			select o).SingleOrDefault();
		}
	}
}
