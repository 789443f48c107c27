/*
 * Reads the active rows (amnd_state "A") of one declaration period and one organisation for
 * tkDKBHYT_2017, either a page at a time or all at once, newest first. It also answers whether a
 * period already has data. Row queries go through the GetAll and Query members of the base
 * service. HasData also asks the ItkDKBHYT_2017_InfoService resolved from the IoC container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using JALRERO.Enum;
using LORSANIA.Data;

namespace JALRERO.Services.Implements
{
    public class tkDKBHYT_2017Service : tkServiceBase<tkDKBHYT_2017, string>, ItkDKBHYT_2017Service
    {
        public tkDKBHYT_2017Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// pageIndex counts from 1, so pageIndex 2 with pageSize 20 skips 20 rows and takes the
        /// next 20. total is the full count before paging. When total is zero the paged query is
        /// not run. Rows with the same amnd_date are ordered by ID, so the order between pages
        /// stays fixed.
        /// </summary>
        public List<tkDKBHYT_2017> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            var tmpAll = GetAll().Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            total = tmpAll.Count();
            if (total == 0) return new List<tkDKBHYT_2017>();
            return tmpAll.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public List<tkDKBHYT_2017> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            // Unlike the paged overload, this reads from Query rather than GetAll and returns
            // every matching row, with no count passed back.
            var tmpAll = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            if (tmpAll.Count() == 0) return new List<tkDKBHYT_2017>();
            return (tmpAll.OrderByDescending(e => e.amnd_date)).ToList();
        }

        /// <summary>
        /// Kiểm tra có dữ liệu chưa
        /// </summary>
        /// <param name="dotId"></param>
        /// <param name="maQuyTrinh"></param>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            // Returns true if an active row matches. Otherwise it returns true when the info
            // service gives any non-null result for the period and organisation; that second check
            // does not look at maQuyTrinh.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A").Count() > 0
              || FX.Core.IoC.Resolve<ItkDKBHYT_2017_InfoService>().LayTheoDotKeKhai(dotId, toChucId) != null;
        }
    }
}
