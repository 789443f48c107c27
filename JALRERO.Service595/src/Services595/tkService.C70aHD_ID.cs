/*
 * Extends tkServiceBase for entities that also implement IC70aHD_ID, adding lookup and deletion
 * keyed by ID_C70a_595. DeleteByIDC70a clears ACTIVE with one SQL UPDATE on the persister's root
 * table. DeleteListByIDC70a instead loads the matching entities and passes each to Delete.
 */
using NHibernate.Persister.Entity;
using System;
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core595.Base;

namespace JALRERO.Services595
{
    public class tkServiceC70aHD_ID<T, Tid> : tkServiceBase<T, Tid> where T : Core595.Domain.tkBase, IC70aHD_ID
    {
        public tkServiceC70aHD_ID()
        {
        }

        public tkServiceC70aHD_ID(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public object DeleteByIDC70a(Guid id_C70a)
        {
            var entity = Activator.CreateInstance<T>();
            var tableName = ((ILockable)this.NHibernateSession.GetSessionImplementation()
                    .GetEntityPersister(null, entity)).RootTableName;

            string sql = "UPDATE dbo.[{0}] SET ACTIVE = 0 WHERE ID_C70a_595 = @id_C70a";
            sql = string.Format(sql, tableName);
            // Returns whatever ExcuteNonQuery produces, typed as object.
            return ExcuteNonQuery(sql, false, true,
                    new SQLParam("@id_C70a", id_C70a)
            );
        }

        /// <summary>Deletes the rows of the C70a-HD row <paramref name="id_C70a"/> through the session.</summary>
        protected void DeleteListByIDC70a(Guid id_C70a)
        {
            // ToList loads all matches before the first Delete, so the query is not enumerated
            // while entities are being removed.
            foreach (T item in Query.Where(i => i.ID_C70a_595 == id_C70a).ToList())
            {
                Delete(item);
            }
        }

        public T GetByIDC70a(Guid id_C70a)
        {
            // Returns the first entity with that ID_C70a_595, or null when none matches.
            return Query.FirstOrDefault(item => item.ID_C70a_595 == id_C70a);
        }
    }
}
