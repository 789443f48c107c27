/*
 * Manages hs_D01b_pl1 rows that point to a parent record through IdD01bTS: fetching them, deleting
 * them and checking whether any exist. HasData first resolves the parent service from the IoC
 * container. It uses that service to find the parent for a company, period and form type, then
 * queries children by that parent's ID.
 */
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    public class hs_D01b_pl1Service : BaseService<hs_D01b_pl1, int>, Ihs_D01b_pl1Service
    {
        private ISession _mySession;

        public hs_D01b_pl1Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public void Create(int idD01bTS, List<hs_D01b_pl1> items)
        {

        }

        public void Delete_hs_D01bTS(string idD01bTS)
        {
            // All matching rows are loaded first and then removed one at a time through the base
            // Delete. With no matches the list is empty and nothing is deleted.
            var items = Query.Where(x => x.IdD01bTS == idD01bTS).ToList();
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    this.Delete(items[i]);
                }
            }
        }

        public List<hs_D01b_pl1> GetByD01bTSId(string idD01bTS)
        {
            return Query.Where(x => x.IdD01bTS == idD01bTS).ToList();
        }

        public bool HasData(string congTyID, string idKyKeKhai, string bieuMau)
        {
            // Every "pl_" substring is removed from the form name before it is used as the Loai
            // value, so "pl_1" is looked up as "1".
            var d01bTSMs = FX.Core.IoC.Resolve<Ihs_D01bTS_msService>().Load_ThongTinHoSo(idKyKeKhai, congTyID, bieuMau.Replace("pl_", ""));
            // Without a parent record for that period, company and type, there can be no children
            // to report.
            if (d01bTSMs == null)
            {
                return false;
            }
            var items = Query.Where(c => c.IdD01bTS == d01bTSMs.ID);
            // True as soon as at least one child row references the parent's ID.
            if (items.Any())
            {
                return true;
            }
            return false;
        }
    }
}
