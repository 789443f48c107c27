/*
 * Checks that start-up builds the reference-list database and that its services read it. Each test
 * starts from a deleted database file. The constructor resets the shared session manager, runs
 * both Bootstrapper steps, and builds the IoC container from the castle section of the program's
 * config file. Dispose undoes all of this so the next test in the collection starts clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FX.Core;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using Xunit;

namespace Security.Tests.Data
{
    /// <summary>
    /// The reference-list database as the program's start makes it: Bootstrapper creates Data\DanhMuc.sdb beside the
    /// program from its embedded schema, its session factory opens it, and the dm* services resolved through IoC read the rows.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DanhMucTests : IDisposable
    {
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "DanhMuc.sdb");
        private readonly string _business = Path.Combine(Path.GetTempPath(), "security-danhmuc-" + Guid.NewGuid().ToString("N") + ".v6");

        public DanhMucTests()
        {
            // Removing the file first makes InitializeDanhMuc take its create path; File.Delete
            // does nothing when the file is absent.
            File.Delete(_file);
            NHibernateSessionManager.Instance.Reset();
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(_business);
            // The container is configured from the castle element of the config file next to the
            // Bootstrapper assembly.
            XElement castle = XDocument.Load(typeof(Bootstrapper).Assembly.Location + ".config").Root.Element("castle");
            IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(castle.ToString()))));
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            // The handler is cleared so the next test does not inherit it.
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            File.Delete(_file);
            File.Delete(_business);
        }

        [Fact]
        public void FirstStartCreatesTheListsTheServicesRead()
        {
            Assert.True(File.Exists(_file));
            // Province 01 yields exactly these three district codes, sorted before comparing.
            Assert.Equal(new[] { "001", "002", "006" }, IoC.Resolve<IdmHuyenService>().GetListByMa("01").Select(x => x.ma).OrderBy(x => x).ToArray());
            // An unaccented, lower-case name ("ba dinh") still finds the accented district.
            Assert.Equal("Quận Ba Đình", IoC.Resolve<IdmHuyenService>().LayTheoTen("01", "ba dinh").ten);
            Assert.Equal("01", IoC.Resolve<IdmCQBHXHService>().GetByMa("00101").ma_cha);
            Assert.Contains(IoC.Resolve<IdmBenhVienService>().GetListByMa("79"), x => x.ten == "Bệnh viện Chợ Rẫy");
            Assert.Equal(4, IoC.Resolve<IdmNganHangService>().GetAll().Count);
        }

        [Fact]
        public void AnExistingDatabaseIsKept()
        {
            IoC.Resolve<IdmHuyenService>().CreateNew(new JALRERO.Core595.DanhMuc.dmHuyen { ID = "999", ma = "999", ten = "Huyện thử", ma_tinh_thanh = "01" });
            IoC.Resolve<IdmHuyenService>().CommitChanges();
            // With the file kept, InitializeDanhMuc must leave it untouched: the 3 seeded
            // districts plus the one added give 4.
            NHibernateSessionManager.Instance.Reset();
            Bootstrapper.InitializeDanhMuc();
            Assert.Equal(4, IoC.Resolve<IdmHuyenService>().GetListByMa("01").Count);
        }
    }
}
