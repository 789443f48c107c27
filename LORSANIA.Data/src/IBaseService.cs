using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace LORSANIA.Data
{
    /// <summary>
    /// Reads and writes the entities of type T (key Tid) through the NHibernate session of one factory config path.
    /// </summary>
    public interface IBaseService<T, Tid>
    {
        IQueryable<T> Query { get; }

        ISession NHibernateSession { get; }

        T Getbykey(Tid id);

        List<T> GetAll();

        T CreateNew(T entity);

        T Update(T entity);

        T Save(T entity);

        void Delete(T entity);

        void CommitChanges();

        object BeginTran();

        void CommitTran(object transaction);

        void RolbackTran(object transaction);

        int ExcuteNonQuery(string sql, bool isProcedure, bool inTransaction, params SQLParam[] parameters);
    }
}
