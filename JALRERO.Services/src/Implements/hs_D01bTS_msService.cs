/*
 * Looks up, tests for and deletes rows of one table by the pair of dot_ke_khai_id and to_chuc_id.
 * Reads go through the base service's LINQ Query. The delete does not load entities; it runs a
 * parameterised SQL statement against the table by name.
 */
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;
using NHibernate;
using System;
using System.Linq;

namespace JALRERO.Services.Implements
{
    public class hs_D01bTS_msService : tkServiceBase<tkD01bTS, string>, Ihs_D01bTS_msService
    {
        private static ISession mySession;

        public hs_D01bTS_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public tkD01bTS Load_ThongTinHoSo(string dot_ke_khai_id, string id_don_vi,string loai)
        {
            // Returns null when no row matches all three values. If several rows match, no
            // ordering decides which one comes back.
            return Query.FirstOrDefault(c => c.dot_ke_khai_id == dot_ke_khai_id && c.to_chuc_id == id_don_vi && c.Loai==loai);
        }

        public bool HasData(string dot_ke_khai_id, string id_don_vi)
        {
            // Unlike Load_ThongTinHoSo, this ignores Loai, so it is true when a row of any type
            // exists for the pair.
            return Query.Count(x => x.to_chuc_id == id_don_vi && x.dot_ke_khai_id == dot_ke_khai_id) > 0;
        }

        public tkD01bTS LayTheoDotKeKhai(string dot_ke_khai_id, string id_don_vi)
        {
            return Query.FirstOrDefault(c => c.dot_ke_khai_id == dot_ke_khai_id && c.to_chuc_id == id_don_vi);
        }

        public void Delete(string dotId, string toChucId)
        {
            // string.Format puts the fixed table name into the {0} placeholder, while the two ids
            // are passed as named parameters rather than spliced into the text.
            var tableName = "hs_D01bTS_ms";
            string sql = @"Delete from {0} ";
            sql += "WHERE dot_ke_khai_id= :dot_ke_khai_id AND to_chuc_id= :to_chuc_id ";
            sql = string.Format(sql, tableName);

            ExcuteNonQuery(sql, false, true,
                new SQLParam("dot_ke_khai_id", dotId), new SQLParam("to_chuc_id", toChucId));
        }
    }
}
