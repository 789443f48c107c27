/*
 * Startup setup for the desktop application. It builds the Castle Windsor container from XML
 * configuration and hands it to IoC, creates the reference-list SQLite database on first run, and
 * registers on NHibernateSessionManager.Instance a handler that turns a config path into a session
 * factory. Paths containing BaoHiem_2in1\ get the database at realPath with the Mapping595 maps,
 * and every other path gets Data\DanhMuc.sdb with the ListOfItems maps. Each step logs its
 * exceptions to the DATABASE log instead of throwing, so a failure shows up later as an unset
 * container or a null factory.
 */
using System;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FX.Core;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Cache;
using NHibernate.Cfg;
using NHibernate.Connection;
using NHibernate.Driver;
using NHibernate.Dialect;
using FluentNHibernate.Cfg;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm
{
    public class Bootstrapper
    {
        /// <summary>
        /// Assigned before IoC.Initialize runs, so it is set even if that call fails. It keeps its
        /// earlier value when the WindsorContainer constructor throws.
        /// </summary>
        private static IWindsorContainer _container;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeContainer()
        {
            try
            {
                // XmlInterpreter with no argument reads the Windsor configuration from the
                // application's configuration file.
                _container = new WindsorContainer(new XmlInterpreter());
                IoC.Initialize(_container);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.DATABASE, "");
            }
            
        }

        /// <summary>
        /// Reference-list database Data\DanhMuc.sdb beside the program (the session factory below opens it for every
        /// config path outside BaoHiem_2in1): created on first start from the schema DanhMuc.sql embedded in 001.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeDanhMuc()
        {
            // SQLite by default creates a missing file on open, so a DanhMuc session opened before
            // this method runs would leave an empty file here that the check below then accepts.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "DanhMuc.sdb");
            // An existing file is never rebuilt or checked, even if it is empty. The database is
            // built under the temp name and moved into place only at the end, so a failed build
            // never leaves a partial file under the real name.
            if (File.Exists(file))
            {
                return;
            }
            string temp = file + ".new";
            try
            {
                string schema;
                // If the resource is absent, stream is null and the StreamReader constructor
                // throws, which the catch below logs.
                using (Stream stream = typeof(JALRERO.ListOfItems.dmHuyenMap).Assembly.GetManifestResourceStream("JALRERO.ListOfItems.DanhMuc.sql"))
                using (var reader = new StreamReader(stream))
                {
                    schema = reader.ReadToEnd();
                }
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // Removes a .new file left by an earlier failed attempt; File.Delete does nothing
                // when the file is missing.
                File.Delete(temp);
                using (var connection = new SQLiteConnection("Data Source=" + temp + ";Version=3"))
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(schema, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                // Runs after the using block has closed the connection, and only then does the
                // finished file take the real name.
                File.Move(temp, file);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.DATABASE, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeNhibernate(string realPath)
        {
            try
            {
                // Only the delegate is assigned here. Its body runs later, whenever the manager
                // calls it with a config path, so the outer try never sees errors from building
                // configurations or factories.
                NHibernateSessionManager.Instance.CustomConfigHandler = sessionFactoryConfigPath =>
                {
                    Configuration configuration;

                    configuration = new Configuration();
                    configuration.Properties.Add(NHibernate.Cfg.Environment.ConnectionProvider,
                        typeof (DriverConnectionProvider).AssemblyQualifiedName);
                    configuration.Properties.Add(NHibernate.Cfg.Environment.ConnectionDriver,
                        typeof (SQLite20Driver).AssemblyQualifiedName);

                    // For example, a path such as ...\BaoHiem_2in1\x.config selects realPath as
                    // the Data Source, while a null path or any path without that segment selects
                    // Data\DanhMuc.sdb beside the program. The same test below picks the mappings,
                    // so the database and its maps always match.
                    if (StringUtil.IsNotNull(sessionFactoryConfigPath) &&
                        sessionFactoryConfigPath.Contains(@"BaoHiem_2in1\"))
                    {
                        configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString,
                            string.Format(@"Data Source={0};Version=3",
                                realPath, 3));
                    }
                    else
                    {
                        configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString,
                            string.Format(@"Data Source={0}.sdb;Version=3",
                                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "DanhMuc"), 3));
                    }

                    // ShowSql makes NHibernate log each SQL statement, and HashtableCacheProvider
                    // keeps the second-level cache in process memory.
                    configuration.SetProperty(NHibernate.Cfg.Environment.ShowSql, "true");
                    configuration.SetProperty(NHibernate.Cfg.Environment.Dialect,
                        typeof (SQLiteDialect).AssemblyQualifiedName);
                    configuration.SetProperty(NHibernate.Cfg.Environment.CacheProvider,
                        typeof (HashtableCacheProvider).AssemblyQualifiedName);

                    if (StringUtil.IsNotNull(sessionFactoryConfigPath) &&
                        sessionFactoryConfigPath.Contains(@"BaoHiem_2in1\"))
                    {
                        // Fluently.Configure wraps the prepared configuration. Each
                        // AddFromAssemblyOf adds every fluent map in the assembly holding the
                        // named type, and BuildConfiguration returns the merged Configuration.
                        configuration =
                            Fluently.Configure(configuration)
                                // nsNhanSuMap (JALRERO.Services.Mapping) is missing: its line joins when JALRERO.Services brings it
                                //.Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Services.Mapping.nsNhanSuMap>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.cfgThongTinChungMap>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.nsLaoDongMap>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D01TS_NoiDung_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D01TS_ThongTin_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D02TS_LaoDong_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D02TS_ThongTinKhac_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D03TS_LaoDong_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D03TS_ThongTinKhac_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D05TS_LaoDong_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.D05TS_ThongTinKhac_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.TK1TS_LaoDong_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.TK1TS_PhuLuc_595Map>()) 
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.TK1TS_ThanhVien_595Map>())
                                .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.TK3TS_NoiDung_595Map>())
                                .BuildConfiguration();
                    }
                    else
                    {
                        configuration = Fluently.Configure(configuration)
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmHuyenMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmXaMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmBenhVienMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmCQBHXHMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmThonXomMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmNhomHuongMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmTuyenBenhVienMap>())
                            .Mappings(f => f.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmBenhDaiNgayMap>())
                            .BuildConfiguration();
                    }

                    ISessionFactory sessionFactory;

                    try
                    {
                        // A failure here, such as a bad mapping, is logged and the handler returns
                        // null, so the session manager gets no factory rather than an exception.
                        sessionFactory = configuration.BuildSessionFactory();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex, LogFileType.DATABASE, "");
                        return null;
                    }

                    return sessionFactory;
                };
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.DATABASE, "");
            }
            
        }
    }
}
