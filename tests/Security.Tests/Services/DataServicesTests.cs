/*
 * Each test gets a new SQLite file written from the schema bytes returned by the program's
 * resources class, an NHibernate session factory pointed at that file, and an IoC container built
 * from the castle section of the program assembly's config. The tests then use the resolved
 * services and check what they store and read back. The session manager is a process-wide
 * singleton, so the class runs in the NHibernateSessionManager collection, resets it when it is
 * built and when it is disposed, and clears the custom handler on dispose. NewSession closes the
 * thread's session, so the reads that follow it come from the file and not from objects still held
 * in that session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FluentNHibernate.Cfg;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using JALRERO.Services.CacheLayer;
using LORSANIA.Data;
using NHibernate.Cfg;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using Xunit;

namespace Security.Tests.Services
{
    /// <summary>
    /// The data services as the program joins them: the business database made from the program's own schema
    /// (Properties.Resources), a session factory on that file with the 595 mappings (as Bootstrapper builds it), and the
    /// services resolved through IoC from the castle section of the program's App.config.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DataServicesTests : IDisposable
    {
        /// <summary>
        /// The unit id for every row the tests create; "DV-02" is used as another unit that has no
        /// rows.
        /// </summary>
        private const string Unit = "DV-01";

        /// <summary>
        /// A new file per test instance, so each test starts from an empty database and does not
        /// see rows from other tests.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-services-" + Guid.NewGuid().ToString("N") + ".v6");

        public DataServicesTests()
        {
            OpenProgramDatabase(_db);
        }

        /// <summary>
        /// The program's empty business database (its embedded schema) at <paramref name="db"/>, a session factory on it
        /// with the 595 mappings (as Bootstrapper builds it), and IoC from the castle section of the program's App.config.
        /// </summary>
        internal static void OpenProgramDatabase(string db)
        {
            IdleHandlers.DropLeftOver();
            Assembly frm = typeof(AutoSQLiteHelper).Assembly;
            // The resources class is not public, so it is reached by reflection; the static method
            // returns the schema database as bytes, which become the file as they are.
            var schema = (byte[])frm.GetType("JALRERO.Frm.Properties.Resources")
                .GetMethod("OpwbnX1pIr", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Overwrites any file already at db.
            File.WriteAllBytes(db, schema);
            // The reset comes before the new handler is set, and the handler is what points the
            // next factory at this db file.
            NHibernateSessionManager.Instance.Reset();
            // The config path handed to the handler is ignored; the whole configuration is built
            // in code.
            NHibernateSessionManager.Instance.CustomConfigHandler = path =>
            {
                var configuration = new Configuration();
                configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionProvider, typeof(DriverConnectionProvider).AssemblyQualifiedName);
                configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, typeof(SQLite20Driver).AssemblyQualifiedName);
                configuration.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(SQLiteDialect).AssemblyQualifiedName);
                // Example: db "/tmp/security-services-ab12.v6" gives "Data
                // Source=/tmp/security-services-ab12.v6;Version=3".
                configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString, "Data Source=" + db + ";Version=3");
                return Fluently.Configure(configuration)
                    .Mappings(m => m.FluentMappings.AddFromAssemblyOf<JALRERO.Mapping595.nsLaoDongMap>())
                    .BuildConfiguration().BuildSessionFactory();
            };
            // Location "…/X.exe" gives "…/X.exe.config"; if the root has no castle element, castle
            // is null and ToString throws.
            XElement castle = XDocument.Load(frm.Location + ".config").Root.Element("castle");
            // The section is passed as an in-memory string resource, so no file path is needed
            // when it is interpreted.
            IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(castle.ToString()))));
        }

        public void Dispose()
        {
            // The handler is cleared as well, so later users of the singleton do not open a file
            // that is about to be deleted.
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // An IOException, for example while a connection still holds the file, is ignored and
            // the temp file is left behind.
            try { File.Delete(_db); } catch (IOException) { }
        }

        /// <summary>Drops this thread's session, so the next read comes from the file.</summary>
        private static void NewSession()
        {
            // Closes the session that belongs to the config path the services use by default.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
        }

        private static nsLaoDong Employee(string name, string maSo, string phongBan, string state = null)
        {
            // Each call makes a new ID; NgaySinh is stored as a string.
            return new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = name, MasoJALRERO = maSo, NgaySinh = "01/02/1990", MaPhongBan = phongBan, amnd_state = state };
        }

        [Fact]
        public void ProgramContainer_ResolvesEveryServiceItRegisters()
        {
            var handlers = IoC.Container.Kernel.GetAssignableHandlers(typeof(object));
            // Only checks that the container registers more than 100 components, not an exact
            // count.
            Assert.True(handlers.Length > 100);
            foreach (var service in handlers.SelectMany(h => h.ComponentModel.Services))
            {
                // Every service of every registered component must resolve to an instance of that
                // service type; one failed resolve fails the whole test.
                Assert.IsAssignableFrom(service, IoC.Container.Resolve(service));
            }
        }

        [Fact]
        public void Employee_IsSavedFoundUpdatedAndDeleted()
        {
            var service = IoC.Resolve<InsLaoDongService>();
            var employee = service.CreateNew(Employee("Nguyễn Văn An", "0123456789", null));
            NewSession();

            var found = service.GetItem_ByMaSoJALRERO("0123456789", Unit);
            Assert.Equal("Nguyễn Văn An", found.HoTen);
            // The same code under another unit gives null, so the lookup filters by unit as well
            // as by code.
            Assert.Null(service.GetItem_ByMaSoJALRERO("0123456789", "DV-02"));

            found.HoTen = "Nguyễn Văn Bình";
            service.Update(found);
            NewSession();
            // After the session is dropped, the changed name is read from the file, which shows
            // that Update was written.
            Assert.Equal("Nguyễn Văn Bình", service.Getbykey(employee.ID).HoTen);

            service.Delete(service.Getbykey(employee.ID));
            NewSession();
            // After the delete and a new session, Getbykey returns null.
            Assert.Null(service.Getbykey(employee.ID));
        }

        [Fact]
        public void DepartmentTree_RootIsCreatedOnceAndNamedDepartmentsHangUnderIt()
        {
            var service = IoC.Resolve<InsPhongBan595Service>();
            // A fresh database has no root department for the unit.
            Assert.False(service.CheckExistRootElement(Unit));

            // The first named department also creates the root, as the next assert shows; the name
            // is passed with spaces around it.
            string keToan = service.TaoPhongBanTheoTen(Unit, "admin", " Kế toán ");
            Assert.True(service.CheckExistRootElement(Unit));
            // The call still returns true when the root already exists; the Single check further
            // down shows that no second root is added.
            Assert.True(service.KhoiTaoPhongBanMacDinh(Unit, "admin", "Gốc khác"));
            // The lookup ignores case and surrounding spaces: "kế toán" returns the id made for "
            // Kế toán ", an existing id passed as the name returns that id, and a blank name
            // returns an empty string.
            Assert.Equal(keToan, service.TaoPhongBanTheoTen(Unit, "admin", "kế toán"));
            Assert.Equal(keToan, service.TaoPhongBanTheoTen(Unit, "admin", keToan));
            Assert.Equal(string.Empty, service.TaoPhongBanTheoTen(Unit, "admin", "  "));
            string nhanSu = service.TaoPhongBanTheoTen(Unit, "admin", "Nhân sự");
            NewSession();

            // The department screen finds the root as the row whose parent_id is "0" in this list.
            List<nsPhongBan595> all = service.LayDanhSachPhongBan(Unit);
            // Assert.Single fails if no row or more than one row has parent_id "0".
            nsPhongBan595 root = Assert.Single(all, x => x.parent_id == "0");
            // Both departments hang directly under the root; the ids are sorted so the order of
            // the list does not matter.
            Assert.Equal(new[] { keToan, nhanSu }.OrderBy(x => x), service.LayDanhSachPhongBanCon(Unit, root.ID).Select(x => x.ID).OrderBy(x => x));
            // The stored name is trimmed: " Kế toán " was saved as "Kế toán".
            Assert.Equal("Kế toán", service.Getbykey(keToan).ten);
            Assert.Empty(service.LayDanhSachPhongBan("DV-02"));
        }

        [Fact]
        public void EmployeeSearch_FollowsTheDepartmentSubtreeKeywordAndState()
        {
            var departments = IoC.Resolve<InsPhongBan595Service>();
            var employees = IoC.Resolve<InsLaoDongService>();
            string keToan = departments.TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            string nhanSu = departments.TaoPhongBanTheoTen(Unit, "admin", "Nhân sự");
            // The root id is taken from the parent_id of a department created by name.
            string rootId = departments.Getbykey(keToan).parent_id;
            // "Công nợ" is created directly under Kế toán, making a two-level subtree.
            var congNo = new nsPhongBan595 { ID = Guid.NewGuid().ToString(), ten = "Công nợ", to_chuc_id = Unit, parent_id = keToan, amnd_date = DateTime.Now };
            departments.CreateNew(congNo);
            employees.CreateNew(Employee("Trần Thị Hoa", "0100000001", keToan));
            employees.CreateNew(Employee("Lê Văn Hùng", "0100000002", congNo.ID));
            // States "add" and "del": the "del" employee in Kế toán is left out of the count of 2
            // below, while the "add" employee is still counted.
            employees.CreateNew(Employee("Phạm Minh Hà", "0100000003", nhanSu, "add"));
            employees.CreateNew(Employee("Đỗ Văn Nam", "0100000004", keToan, "del"));
            NewSession();

            int total;
            // Searching Kế toán also returns the employee in its child Công nợ: 0100000001 and
            // 0100000002, total 2.
            var inKeToan = employees.SearchDataActive(Unit, "", keToan, 1, 10, out total);
            Assert.Equal(new[] { "0100000001", "0100000002" }, inKeToan.Select(x => x.MasoJALRERO).OrderBy(x => x));
            Assert.Equal(2, total);

            // Under the root, the keyword "h" matches Hoa, Hùng and Hà, so total is 3 (Nam is
            // "del").
            employees.SearchDataActive(Unit, "h", rootId, 1, 10, out total);
            Assert.Equal(3, total);
            // An unknown department id applies no department filter: with 3 active rows, page 2 of
            // size 2 holds only the third row, while total stays 3.
            var page = employees.SearchDataActive(Unit, "", "unknown-department", 2, 2, out total);
            Assert.Equal(3, total);
            Assert.Single(page);

            // The lower-case "hùng" finds "Lê Văn Hùng"; a null department also applies no filter.
            var byName = employees.SearchDataActive(Unit, "hùng", null, 1, 10, out total);
            Assert.Equal("0100000002", Assert.Single(byName).MasoJALRERO);
        }

        [Fact]
        public void DeclarationBatch_IsCreatedOnceGetsItsFormsAndIsDeleted()
        {
            var batches = IoC.Resolve<ItkDotKeKhaiService>();
            var forms = IoC.Resolve<ItkDotKeKhai_ToKhaiService>();

            // The first call creates the batch and the second returns the same row (same ID)
            // instead of adding another.
            tkDotKeKhai dot = Assert.Single(batches.LayDotKeKhai("admin", Unit, "600", 5, 2024, "Đợt 1", false));
            Assert.Equal(dot.ID, Assert.Single(batches.LayDotKeKhai("admin", Unit, "600", 5, 2024, "Đợt 1", false)).ID);
            Assert.True(batches.HasDotKeKhai(Unit, "600", 5, 2024, "Đợt 1", dot.ma));
            // The same batch name in month 6 does not match, so month is part of the key.
            Assert.False(batches.HasDotKeKhai(Unit, "600", 6, 2024, "Đợt 1", dot.ma));

            tkDotKeKhai_ToKhai d02 = forms.TaoMoiDotKeKhai("D02-TS", dot);
            Assert.Equal(dot.ID, d02.dot_ke_khai_id);
            // A form code gets one row per batch: the same code returns the existing row, and a
            // new code adds a second row.
            Assert.Equal(d02.ID, forms.TaoMoiDotKeKhai("D02-TS", dot).ID);
            Assert.NotEqual(d02.ID, forms.TaoMoiDotKeKhai("TK1-TS", dot).ID);
            NewSession();
            Assert.Equal(2, forms.LayDotKeKhaiCon(dot.ID, Unit, "600", 5, 2024).Count);

            // The forms are deleted before their batch, and each delete returns true.
            Assert.True(forms.XoaDotKeKhai(dot.ID));
            Assert.True(batches.XoaDotKeKhai(dot.ID));
            NewSession();
            Assert.Empty(forms.LayDotKeKhaiCon(dot.ID, Unit, "600", 5, 2024));
            // This one-argument overload lists the unit's batches, which is empty after the
            // delete.
            Assert.Empty(batches.LayDotKeKhai(Unit));
        }

        [Fact]
        public void Tk1Rows_AreDeletedWithTheDeclarationRowsTheyBelongTo()
        {
            var service = IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            Guid dot = Guid.NewGuid(), removed = Guid.NewGuid(), kept = Guid.NewGuid();
            // Both rows share the batch id; only reference_id tells them apart for
            // DeleteByReference_Id.
            service.CreateNew(new TK1TS_LaoDong_595 { ID = Guid.NewGuid(), dot_ke_khai_id = dot, reference_id = removed, HoTen = "Nguyễn Văn An" });
            service.CreateNew(new TK1TS_LaoDong_595 { ID = Guid.NewGuid(), dot_ke_khai_id = dot, reference_id = kept, HoTen = "Trần Thị Hoa" });

            Assert.True(service.DeleteByReference_Id(new List<Guid> { removed }));
            NewSession();
            // Only the row whose reference was not in the list is left for the batch.
            Assert.Equal(kept, Assert.Single(service.GetDataByDotID(dot, 0, 0)).reference_id);
        }

        [Fact]
        public void ReferenceLists_AreReadFromTheFilesBesideTheProgram()
        {
            List<JALRERO.Core595.DanhMuc.dmTinh> provinces = IoC.Resolve<IdmTinhService>().GetAll();
            // At least 5 provinces, returned sorted by name.
            Assert.True(provinces.Count >= 5);
            Assert.Equal(provinces.Select(x => x.ten).OrderBy(x => x), provinces.Select(x => x.ten));
            Assert.Equal("Thành phố Hồ Chí Minh", IoC.Resolve<IdmTinhService>().GetByMa("79").ten);

            Assert.Equal("01", IoC.Resolve<IdmDanTocService>().GetByName("Kinh", true).ma);
            Assert.Equal("TM", IoC.Resolve<IdmPhuongAnService>().GetByName("tang moi", true).ma);
            // An unknown country code gives null rather than throwing.
            Assert.Null(IoC.Resolve<IdmQuocGiaService>().GetByMa("XX"));

            // The program reads the list beside its .exe (Application.StartupPath); under the test host that is the test's folder.
            CQBHXHCL.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "danhmuc", "cqbhxh.data");
            Assert.Equal("79", CQBHXHCL.LayCQBHXH("79").ma_cq_jalrero_tinh_thanh);
            // The agencies for province "01" come back in this exact order: "01", "00101",
            // "00102".
            Assert.Equal(new[] { "01", "00101", "00102" }, CQBHXHCL.LayCQBHXH_TheoTinh("01").Select(x => x.ma));
        }
    }
}
