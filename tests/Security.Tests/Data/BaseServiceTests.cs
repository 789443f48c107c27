using System;
using System.IO;
using System.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FluentNHibernate.Cfg;
using FX.Core;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Security.Tests.Data
{
    /// <summary>
    /// The data layer as the program joins it: a Windsor container read by XmlInterpreter, services resolved through IoC,
    /// NHibernateSessionManager building one session factory per config path (business = 017 maps, DanhMuc = 001 maps)
    /// on SQLite files the test creates.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class BaseServiceTests : IDisposable
    {
        private const string BusinessPath = @"BaoHiem_2in1\NHibernate.config";
        private const string DanhMucPath = @"DanhMuc\NHibernate.config";

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "security-data-" + Guid.NewGuid().ToString("N"));

        public BaseServiceTests()
        {
            Directory.CreateDirectory(_folder);
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = path =>
            {
                bool business = path.Contains(@"BaoHiem_2in1\");
                Configuration configuration = new Configuration();
                configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionProvider, typeof(DriverConnectionProvider).AssemblyQualifiedName);
                configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, typeof(SQLite20Driver).AssemblyQualifiedName);
                configuration.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(SQLiteDialect).AssemblyQualifiedName);
                configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString,
                    "Data Source=" + Path.Combine(_folder, (business ? "BaoHiem" : "DanhMuc") + ".sdb") + ";Version=3");
                configuration = business
                    ? Fluently.Configure(configuration).Mappings(m => m.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.nsLaoDongMap>()).BuildConfiguration()
                    : Fluently.Configure(configuration).Mappings(m => m.FluentMappings.AddFromAssemblyOf<JALRERO.ListOfItems.dmHuyenMap>()).BuildConfiguration();
                new SchemaExport(configuration).Create(false, true);
                return configuration.BuildSessionFactory();
            };
            string xml =
                "<castle><components>" +
                Component("nsLaoDong", "LORSANIA.Data.IBaseService`2[[JALRERO.Core595.Domain.nsLaoDong, JALRERO.Core595],[System.Guid, mscorlib]], LORSANIA.Data",
                    "LORSANIA.Data.BaseService`2[[JALRERO.Core595.Domain.nsLaoDong, JALRERO.Core595],[System.Guid, mscorlib]], LORSANIA.Data", BusinessPath) +
                Component("dmHuyen", "LORSANIA.Data.IBaseService`2[[JALRERO.Core595.DanhMuc.dmHuyen, JALRERO.Core595],[System.String, mscorlib]], LORSANIA.Data",
                    "LORSANIA.Data.BaseService`2[[JALRERO.Core595.DanhMuc.dmHuyen, JALRERO.Core595],[System.String, mscorlib]], LORSANIA.Data", DanhMucPath) +
                "</components></castle>";
            IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(xml))));
        }

        private static string Component(string id, string service, string type, string path)
        {
            return "<component id=\"" + id + "\" service=\"" + service + "\" type=\"" + type + "\">" +
                   "<parameters><sessionFactoryConfigPath>" + path + "</sessionFactoryConfigPath></parameters></component>";
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private static nsLaoDong NewEmployee(string name, string unit)
        {
            return new nsLaoDong { ID = Guid.NewGuid(), HoTen = name, ToChucID = unit, NgaySinh = "01/02/1990", MasoJALRERO = "01" + name.Length };
        }

        [Fact]
        public void Update_OfADetachedCopy_IsWrittenWhileTheRowIsLoadedInTheSession()
        {
            var service = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            var employee = NewEmployee("Nguyễn Văn A", "DV01");
            service.CreateNew(employee);
            service.Getbykey(employee.ID); // the row stays loaded in the session

            var edited = NewEmployee("Nguyễn Văn B", "DV01");
            edited.ID = employee.ID;
            service.Update(edited);
            service.NHibernateSession.Clear();

            Assert.Equal("Nguyễn Văn B", service.Query.Single(x => x.ToChucID == "DV01").HoTen);
        }

        [Fact]
        public void RolbackTran_DiscardsWhatTheTransactionWrote_AlsoThroughAServiceThatCommittedInside()
        {
            var outer = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            var inner = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            outer.CreateNew(NewEmployee("Kept", "DV01"));

            object tran = outer.BeginTran();
            outer.CreateNew(NewEmployee("Dropped", "DV01"));
            object innerTran = inner.BeginTran();
            inner.CreateNew(NewEmployee("Dropped too", "DV01"));
            inner.CommitTran(innerTran);
            outer.RolbackTran(tran);

            Assert.Equal(new[] { "Kept" }, outer.GetAll().Select(x => x.HoTen).ToArray());
        }

        [Fact]
        public void ExcuteNonQuery_BindsNamedParametersAndExpandsAList()
        {
            var service = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            var a = NewEmployee("A", "DV01");
            var b = NewEmployee("B", "DV01");
            var c = NewEmployee("C", "DV02");
            foreach (var e in new[] { a, b, c }) service.CreateNew(e);

            int renamed = service.ExcuteNonQuery("update nsLaoDong set HoTen = :ten where ToChucID = :unit", false, true,
                new SQLParam("ten", "X"), new SQLParam("unit", "DV01"));
            int deleted = service.ExcuteNonQuery("delete from nsLaoDong where ID in (@ids)", false, false,
                new SQLParam("@ids", new[] { a.ID, c.ID }));
            service.NHibernateSession.Clear();

            Assert.Equal(2, renamed);
            Assert.Equal(2, deleted);
            var left = service.GetAll().Single();
            Assert.Equal(b.ID, left.ID);
            Assert.Equal("X", left.HoTen);
        }

        [Fact]
        public void EachConfigPath_HasItsOwnDatabase()
        {
            var huyen = IoC.Resolve<IBaseService<dmHuyen, string>>();
            var employees = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            huyen.CreateNew(new dmHuyen { ID = "001", ma = "001", ten = "Ba Đình", ma_tinh_thanh = "01" });

            Assert.NotSame(huyen.NHibernateSession.SessionFactory, employees.NHibernateSession.SessionFactory);
            Assert.Equal("Ba Đình", huyen.Query.Single(x => x.ma_tinh_thanh == "01").ten);
            Assert.True(File.Exists(Path.Combine(_folder, "DanhMuc.sdb")));
            Assert.Empty(employees.GetAll());
        }
    }
}
