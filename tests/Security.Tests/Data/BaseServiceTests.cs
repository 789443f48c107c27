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
        public void Employee_IsSavedFoundUpdatedAndDeleted_ThroughTheResolvedService()
        {
            var service = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            var employee = NewEmployee("Nguyễn Văn A", "DV01");

            object tran = service.BeginTran();
            service.CreateNew(employee);
            service.CommitTran(tran);
            service.NHibernateSession.Clear();

            Assert.Equal("Nguyễn Văn A", service.Getbykey(employee.ID).HoTen);

            employee.HoTen = "Nguyễn Văn B";
            service.Update(employee);
            service.NHibernateSession.Clear();
            Assert.Equal("Nguyễn Văn B", service.Query.Single(x => x.ToChucID == "DV01").HoTen);

            service.Delete(employee);
            service.NHibernateSession.Clear();
            Assert.Null(service.Getbykey(employee.ID));
            Assert.Empty(service.GetAll());
        }

        [Fact]
        public void RolbackTran_DiscardsWhatTheTransactionWrote()
        {
            var service = IoC.Resolve<IBaseService<nsLaoDong, Guid>>();
            var kept = NewEmployee("Kept", "DV01");
            service.CreateNew(kept);

            object tran = service.BeginTran();
            service.CreateNew(NewEmployee("Dropped", "DV01"));
            service.RolbackTran(tran);

            Assert.Equal(new[] { "Kept" }, service.GetAll().Select(x => x.HoTen).ToArray());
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
