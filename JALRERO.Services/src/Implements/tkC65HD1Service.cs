/*
 * Reads active tkC65HD1 rows of a declaration period and organisation in one-based, newest-first
 * pages. Also checks whether any active row exists for a period, process code and organisation.
 */
namespace JALRERO.Services.Implements
{
	using JALRERO.Core.Domain;
	using JALRERO.Core.Interfaces;
	using System.Linq;

	public class tkC65HD1Service : tkServiceBase<tkC65HD1, string>, ItkC65HD1Service    
	{
        public tkC65HD1Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public System.Collections.Generic.List<tkC65HD1> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total)
        {
            var query = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
            total = query != null ? query.Count() : 0;
            if (total == 0) return new System.Collections.Generic.List<tkC65HD1>();
            return query.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            // Any stops at the first match, so no count is taken, and inactive rows never make
            // this true.
            return Query.Any(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A");
        }
    }
}
