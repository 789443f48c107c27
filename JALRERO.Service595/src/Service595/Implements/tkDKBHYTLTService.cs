/*
 * Reads every tk595_DKBHYTLT record whose dot_ke_khai_id equals a given Guid, using the Query
 * inherited from tkServiceBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain.DKBHYTLT;
using JALRERO.Interfaces595;
using JALRERO.Service595.Implements;
using JALRERO.Services595;
namespace JALRERO.Service595.Implements
{
	public class tkDKBHYTLTService : tkServiceBase<tk595_DKBHYTLT, Guid>, Itk595DKBHYTLTService
	{
		public List<tk595_DKBHYTLT> GetDataByDotID(Guid dotId, int page = 0, int size = 15, string maToKhai = "")
		{
			// ToList runs the query right away, so the caller gets a list it owns, which is empty
			// when no rows match.
			return (from o in base.Query
			where o.dot_ke_khai_id == dotId
			select o).ToList();
		}
	}
}
