/*
 * Reads the tk09AHSB rows for a declaration period and unit that have amnd_state "A", newest
 * amnd_date first, either one page at a time with a total count or all at once.
 */
namespace JALRERO.Services.Implements
{
	using JALRERO.Core.Domain;
	using JALRERO.Core.Interfaces;
	using System.Linq;

    public class tk09AHSBService : tkServiceBase<tk09AHSB, string>, Itk09AHSBService    
	{
        public tk09AHSBService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public System.Collections.Generic.List<tk09AHSB> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            // total counts every matching row before paging so callers can work out page numbers;
            // with no match an empty list is returned without running the paged query.
            total = query.Count();
            if (total == 0)
                return new System.Collections.Generic.List<tk09AHSB>();
            // pageIndex is 1-based: pageIndex 3 with pageSize 20 skips 40 rows and takes 20, and
            // ThenBy ID keeps the order of rows sharing an amnd_date the same from page to page.
            var data = query.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize);
            return data.ToList();
        }
        public System.Collections.Generic.List<tk09AHSB> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            if (query.Count() == 0)
                return new System.Collections.Generic.List<tk09AHSB>();
            // There is no ID tie-break here, so rows with equal amnd_date may come back in any
            // order.
            return query.OrderByDescending(e => e.amnd_date).ToList();
        }
    }
}
