/*
 * Reads active tk05AHSB rows of one declaration period and organisation, newest amend date first.
 * Rows come either one page at a time with a total count, or all at once.
 */
namespace JALRERO.Services.Implements
{
	using JALRERO.Core.Domain;
	using JALRERO.Core.Interfaces;
	using LORSANIA.Data;
	using FX.Core;
	using System;
	using System.Collections.Generic;
	using System.Linq;

        public class tk05AHSBService : tkServiceBase<tk05AHSB, string>, Itk05AHSBService    
	{
        public tk05AHSBService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public List<tk05AHSB> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            total = query.Count();
            if(total== 0)
                return new List<tk05AHSB>();
            // Paging starts at 1: pageIndex 2 with pageSize 50 skips 50 and returns rows 51 to
            // 100. Equal amend dates fall back to ID, so pages keep a fixed order.
            var data = query.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize);
            return data.ToList();
        }
        public List<tk05AHSB> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            if(query.Count() == 0)
                return new List<tk05AHSB>();
            return query.OrderByDescending(e => e.amnd_date).ToList();
        }
    }
}
