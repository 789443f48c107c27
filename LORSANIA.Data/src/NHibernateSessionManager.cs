using System;
using System.Collections.Generic;
using System.IO;
using NHibernate;
using NHibernate.Cfg;

namespace LORSANIA.Data
{
    /// <summary>
    /// One session factory per factory config path (built once, by CustomConfigHandler when the program sets it,
    /// else from the NHibernate config file at that path) and one open session per path and thread.
    /// </summary>
    public sealed class NHibernateSessionManager
    {
        private static readonly NHibernateSessionManager instance = new NHibernateSessionManager();

        private readonly Dictionary<string, ISessionFactory> sessionFactories = new Dictionary<string, ISessionFactory>();

        [ThreadStatic]
        private static Dictionary<string, ISession> threadSessions;

        private NHibernateSessionManager()
        {
        }

        public static NHibernateSessionManager Instance
        {
            get { return instance; }
        }

        /// <summary>Builds the session factory of a config path (set by the program's Bootstrapper).</summary>
        public Func<string, ISessionFactory> CustomConfigHandler { get; set; }

        public ISessionFactory GetSessionFactoryFor(string sessionFactoryConfigPath)
        {
            string key = sessionFactoryConfigPath ?? string.Empty;
            lock (sessionFactories)
            {
                ISessionFactory factory;
                if (sessionFactories.TryGetValue(key, out factory))
                {
                    return factory;
                }
                if (CustomConfigHandler != null)
                {
                    factory = CustomConfigHandler(sessionFactoryConfigPath);
                }
                else if (File.Exists(key))
                {
                    factory = new Configuration().Configure(key).BuildSessionFactory();
                }
                if (factory == null)
                {
                    throw new HibernateException("No session factory could be built for \"" + key + "\".");
                }
                sessionFactories.Add(key, factory);
                return factory;
            }
        }

        /// <summary>The open session of this thread for the config path; opened on first use.</summary>
        public ISession GetSessionFrom(string sessionFactoryConfigPath)
        {
            string key = sessionFactoryConfigPath ?? string.Empty;
            if (threadSessions == null)
            {
                threadSessions = new Dictionary<string, ISession>();
            }
            ISession session;
            if (!threadSessions.TryGetValue(key, out session) || session == null || !session.IsOpen)
            {
                session = GetSessionFactoryFor(sessionFactoryConfigPath).OpenSession();
                threadSessions[key] = session;
            }
            return session;
        }

        /// <summary>Flushes and closes this thread's session of the config path.</summary>
        public void CloseSessionOn(string sessionFactoryConfigPath)
        {
            string key = sessionFactoryConfigPath ?? string.Empty;
            ISession session;
            if (threadSessions != null && threadSessions.TryGetValue(key, out session))
            {
                threadSessions.Remove(key);
                if (session.IsOpen)
                {
                    if (session.GetCurrentTransaction() == null)
                    {
                        session.Flush();
                    }
                    session.Close();
                }
            }
        }

        /// <summary>Closes the sessions of this thread and drops every factory (they are built again on next use).</summary>
        public void Reset()
        {
            if (threadSessions != null)
            {
                foreach (ISession session in threadSessions.Values)
                {
                    if (session.IsOpen)
                    {
                        session.Close();
                    }
                }
                threadSessions.Clear();
            }
            lock (sessionFactories)
            {
                foreach (ISessionFactory factory in sessionFactories.Values)
                {
                    factory.Dispose();
                }
                sessionFactories.Clear();
            }
        }
    }
}
