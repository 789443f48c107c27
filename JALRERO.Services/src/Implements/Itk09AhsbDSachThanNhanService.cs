/*
 * Reads and deletes tk09AHSB_DSachThanNhan rows through the inherited Query. Reads are limited to
 * active rows of one organisation, keyed either by reference ID or by declaration period. Paged
 * reads return a one-based page plus the full count, with the newest amend date first and ID
 * breaking ties. Deleting by reference ID ignores state and organisation.
 */
namespace JALRERO.Services.Implements
{
	using JALRERO.Core.Domain;
	using JALRERO.Core.Interfaces;
	using System.Linq;

    public class Itk09AhsbDSachThanNhanService : tkServiceBase<tk09AHSB_DSachThanNhan, string>, Itk09AHSB_DSachThanNhanService    
	{
		public Itk09AhsbDSachThanNhanService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// total is set before paging. With pageIndex 2 and pageSize 10, rows 11 to 20 of the
        /// ordered set are returned.
        /// </summary>
        public System.Collections.Generic.List<tk09AHSB_DSachThanNhan> DSThanNhan(string id_ref, string toChucId, int pageIndex, int pageSize, out int total)
        {
            var query = Query.Where(x => x.reference_id == id_ref && x.amnd_state == "A" && x.to_chuc_id == toChucId);
            total = query.Count();
            return query.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public System.Collections.Generic.List<tk09AHSB_DSachThanNhan> LayTheoRefId(string id, string toChucId)
        {
            return Query.Where(x => x.reference_id == id && x.amnd_state == "A" && x.to_chuc_id == toChucId).ToList();
        }
        public void Delete_ByReferenceId(string referenceID)
        {
            var query = Query.Where(c => c.reference_id == referenceID);
            // Rows are deleted one by one through the base Delete, not with a single bulk
            // statement.
            foreach (var item in query)
            {
                Delete(item);
            }
        }
        public System.Collections.Generic.List<tk09AHSB_DSachThanNhan> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            total = query.Count();
            if (total == 0)
                return new System.Collections.Generic.List<tk09AHSB_DSachThanNhan>();
            var data = query.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize);
            return data.ToList();
        }

        public System.Collections.Generic.List<tk09AHSB_DSachThanNhan> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            // The unpaged overload counts first, then runs a second query for the rows. It orders
            // by amend date only, so rows with equal dates have no set order.
            if (query.Count() == 0)
                return new System.Collections.Generic.List<tk09AHSB_DSachThanNhan>();
            return query.OrderByDescending(e => e.amnd_date).ToList();
        }
    }
}
