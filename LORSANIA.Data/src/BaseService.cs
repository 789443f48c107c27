/*
 * Every member reaches the database through NHibernateSession, which asks NHibernateSessionManager
 * for the calling thread's session of SessionFactoryConfigPath, so services sharing a path on one
 * thread share one session and the entities it tracks. Writes go through Save, Update, Merge or
 * Delete and then FlushOutsideTransaction, and a handle from BeginTran must be passed back to
 * CommitTran or RolbackTran. ExcuteNonQuery goes around the mapped entities: it flushes pending
 * changes, then runs raw SQL on the session's own connection with parameters built by
 * AddParameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NHibernate;

namespace LORSANIA.Data
{
    /// <summary>
    /// Base of every data service: the session of its factory config path (NHibernateSessionManager), LINQ queries,
    /// writes and transactions. Outside a transaction each write is flushed at once; inside one, at CommitTran.
    /// </summary>
    public class BaseService<T, Tid> : IBaseService<T, Tid> where T : class
    {
        /// <summary>Factory config path of the business database, used by services built without one.</summary>
        public const string DefaultSessionFactoryConfigPath = @"BaoHiem_2in1\NHibernate.config";

        protected readonly string SessionFactoryConfigPath;

        public BaseService()
            : this(DefaultSessionFactoryConfigPath)
        {
        }

        public BaseService(string sessionFactoryConfigPath)
        {
            SessionFactoryConfigPath = sessionFactoryConfigPath;
        }

        /// <summary>
        /// The session is looked up on every access rather than kept, so a closed session is
        /// replaced by a new one on the next call and each thread gets its own.
        /// </summary>
        public ISession NHibernateSession
        {
            get { return NHibernateSessionManager.Instance.GetSessionFrom(SessionFactoryConfigPath); }
        }

        public virtual IQueryable<T> Query
        {
            get { return NHibernateSession.Query<T>(); }
        }

        /// <summary>
        /// NHibernate's Get returns null when no row has this key.
        /// </summary>
        public virtual T Getbykey(Tid id)
        {
            return NHibernateSession.Get<T>(id);
        }

        public virtual List<T> GetAll()
        {
            return NHibernateSession.QueryOver<T>().List().ToList();
        }

        public virtual T CreateNew(T entity)
        {
            NHibernateSession.Save(entity);
            FlushOutsideTransaction();
            return entity;
        }

        /// <summary>
        /// A detached entity is merged, and Merge returns the session's own copy, so callers must
        /// keep the returned instance, not the one they passed in.
        /// </summary>
        public virtual T Update(T entity)
        {
            ISession session = NHibernateSession;
            if (session.Contains(entity))
            {
                session.Update(entity);
            }
            else
            {
                entity = session.Merge(entity);
            }
            FlushOutsideTransaction();
            return entity;
        }

        public virtual T Save(T entity)
        {
            ISession session = NHibernateSession;
            if (session.Contains(entity))
            {
                session.SaveOrUpdate(entity);
            }
            else
            {
                entity = session.Merge(entity);
            }
            FlushOutsideTransaction();
            return entity;
        }

        public virtual void Delete(T entity)
        {
            ISession session = NHibernateSession;
            // Delete needs an instance the session tracks, so a detached entity is merged first
            // and its tracked copy is deleted.
            session.Delete(session.Contains(entity) ? entity : session.Merge(entity));
            FlushOutsideTransaction();
        }

        public virtual void CommitChanges()
        {
            NHibernateSession.Flush();
        }

        /// <summary>Begins a transaction unless one is open on the session; the handle goes to CommitTran or RolbackTran.</summary>
        public virtual object BeginTran()
        {
            return new TransactionRequired(NHibernateSession);
        }

        public virtual void CommitTran(object transaction)
        {
            TransactionRequired required = transaction as TransactionRequired;
            if (required != null)
            {
                // Writes made while the transaction was open skipped their flush, so the pending
                // changes are sent here, before the commit.
                NHibernateSession.Flush();
                required.Commit();
            }
        }

        public virtual void RolbackTran(object transaction)
        {
            TransactionRequired required = transaction as TransactionRequired;
            if (required != null)
            {
                required.RollbackTransaction();
                // When ShouldCommit is set the session is cleared, so entities changed by the
                // rolled-back work stop being tracked.
                if (required.ShouldCommit)
                {
                    NHibernateSession.Clear();
                }
            }
        }

        /// <summary>
        /// Runs a SQL statement (or stored procedure) on the session's connection. Parameters are named with '@' or ':'
        /// as in the statement; an array or list value is expanded into a list of parameters (for IN (...)).
        /// </summary>
        public virtual int ExcuteNonQuery(string sql, bool isProcedure, bool inTransaction, params SQLParam[] parameters)
        {
            ISession session = NHibernateSession;
            TransactionRequired required = inTransaction ? new TransactionRequired(session) : null;
            try
            {
                // Pending entity changes are sent first so the SQL sees them.
                session.Flush();
                int result;
                using (IDbCommand command = session.Connection.CreateCommand())
                {
                    ITransaction transaction = session.GetCurrentTransaction();
                    if (transaction != null)
                    {
                        // A command created on the raw connection does not join the session's
                        // transaction by itself, so the open transaction is enlisted on it.
                        transaction.Enlist((System.Data.Common.DbCommand)command);
                    }
                    command.CommandType = isProcedure ? CommandType.StoredProcedure : CommandType.Text;
                    command.CommandText = AddParameters(command, sql, parameters);
                    result = command.ExecuteNonQuery();
                }
                if (required != null)
                {
                    // The transaction opened here commits only after the command has succeeded; on
                    // an exception the finally block only disposes it.
                    required.Commit();
                }
                return result;
            }
            finally
            {
                if (required != null)
                {
                    required.Dispose();
                }
            }
        }

        private static string AddParameters(IDbCommand command, string sql, SQLParam[] parameters)
        {
            if (parameters == null)
            {
                return sql;
            }
            foreach (SQLParam param in parameters)
            {
                string name = param.ParameName ?? string.Empty;
                if (!name.StartsWith("@") && !name.StartsWith(":"))
                {
                    // A bare name takes ':' when the SQL contains that form of it, else '@'.
                    name = (sql.Contains(":" + name) ? ":" : "@") + name;
                }
                // A string is enumerable but is kept as one value.
                IEnumerable values = param.ParamValue is string ? null : param.ParamValue as IEnumerable;
                if (values == null)
                {
                    AddParameter(command, name, param.ParamValue);
                    continue;
                }
                List<string> names = new List<string>();
                foreach (object value in values)
                {
                    string itemName = name + "_" + names.Count;
                    AddParameter(command, itemName, value);
                    names.Add(itemName);
                }
                // The \b after the name keeps "@ids" from replacing the start of a longer name
                // such as "@ids2".
                sql = System.Text.RegularExpressions.Regex.Replace(sql, System.Text.RegularExpressions.Regex.Escape(name) + @"\b",
                    names.Count == 0 ? "NULL" : string.Join(",", names));
            }
            return sql;
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent as DBNull, the form ADO.NET parameters use for SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private void FlushOutsideTransaction()
        {
            ISession session = NHibernateSession;
            if (session.GetCurrentTransaction() == null)
            {
                session.Flush();
            }
        }
    }
}
