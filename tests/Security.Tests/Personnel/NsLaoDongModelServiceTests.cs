/*
 * Tests the personnel employee service against the database that DataServicesTests opens, checking
 * results through services resolved from IoC. Excel import tests fill the template with rows, then
 * run the rows through the same steps the import screen uses. Import reads the file with
 * ExcelProcess, converts the rows with ConvertDataTable_toLaoDong, and passes them to ImportExcel
 * with the overwrite question answered by a fixed value. Find reads the stored employees back
 * through the paged search. xUnit makes a new instance for each test, so each test gets its own
 * database object and file list, and both are released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;
using FX.Core;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using LORSANIA.Data;
using NPOI.SS.UserModel;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The employee service of the personnel screens (NsLaoDongModel_Service) on the business database and IoC
    /// of DataServicesTests: Excel import from the shipped template, search, update, conversion of the old staff list and delete.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class NsLaoDongModelServiceTests : IDisposable
    {
        /// <summary>
        /// Organization id given to every employee created here and used by every search, so Find
        /// only sees this test's employees.
        /// </summary>
        private const string Unit = "DV-01";
        /// <summary>
        /// Values OnGuiEvent returns when ImportExcel asks about an employee already stored. In the
        /// tests, Yes makes it overwrite and No makes it skip.
        /// </summary>
        private const int Yes = 6, No = 7;

        /// <summary>
        /// Created per test instance and disposed with it in Dispose.
        /// </summary>
        private readonly DataServicesTests _database = new DataServicesTests();
        /// <summary>
        /// Every temporary workbook, extensionless copy and mapping file a test writes, so Dispose
        /// can remove them.
        /// </summary>
        private readonly List<string> _files = new List<string>();

        public void Dispose()
        {
            // Removes each recorded path before releasing the database; File.Delete does not throw
            // for a path that is already gone.
            _files.ForEach(File.Delete);
            _database.Dispose();
        }

        /// <summary>The downloadable template (TemplateExcel/638_TEMPLATE_NLD.xls) filled with rows, column by header.</summary>
        private string TemplateWith(params Dictionary<string, string>[] rows)
        {
            // A new Guid per call, so several workbooks in one test never share a path.
            string path = Path.Combine(Path.GetTempPath(), "personnel-" + Guid.NewGuid().ToString("N") + ".xls");
            // Recorded before the file is written, so a file that was only partly written is still
            // removed.
            _files.Add(path);
            IWorkbook book;
            // The template is read from the test output folder, so headers and cell layout match
            // the file users download.
            using (var file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", "638_TEMPLATE_NLD.xls")))
                book = WorkbookFactory.Create(file);
            var sheet = book.GetSheetAt(0);
            // Maps each header text to its column index. A row key that is not a header makes the
            // lookup below throw KeyNotFoundException.
            var header = sheet.GetRow(0).Cells.ToDictionary(c => c.StringCellValue, c => c.ColumnIndex);
            for (int i = 0; i < rows.Length; i++)
            {
                // A null entry leaves that sheet row absent. For example, TemplateWith(a, null, b)
                // writes sheet rows 1 and 3 and leaves row 2 empty.
                if (rows[i] == null) continue; // a row left blank
                // Sheet row 0 holds the headers, so data entry i goes to sheet row i + 1.
                var row = sheet.CreateRow(i + 1);
                foreach (var cell in rows[i])
                    row.CreateCell(header[cell.Key]).SetCellValue(cell.Value);
            }
            // The filled workbook goes to the temporary path; the template file itself is only
            // read.
            using (var file = File.Create(path))
                book.Write(file);
            return path;
        }

        /// <summary>
        /// Birth date, gender and province name are fixed. An empty department leaves the employee
        /// to be placed by the service, which puts them under the root department in the first
        /// import test.
        /// </summary>
        private static Dictionary<string, string> Row(string stt, string hoTen, string maSo, string cmnd, string phongBan = "")
        {
            return new Dictionary<string, string>
            {
                ["STT"] = stt, ["HoTen"] = hoTen, ["MasoJALRERO"] = maSo, ["CMND"] = cmnd, ["NgaySinh"] = "01/02/1990",
                ["GioiTinh"] = "1", ["Matinh_KS"] = "Hà Nội", ["MaPhongBan"] = phongBan
            };
        }

        /// <summary>What the import screen does with a chosen file: read it, convert the rows, import them.</summary>
        private bool Import(NsLaoDongModel_Service service, string file, int answer, out int success, out int skip, out int overwrite)
        {
            // Reads the first sheet of the file into a DataTable.
            DataTable table = new ExcelProcess(file).ExcelToDataTable(file, 0);
            // Each converted model becomes a domain entity that gets the unit id. Each entity is
            // paired with a new contribution record linked by NhanSuID and carrying the model's
            // wage.
            var converted = service.ConvertDataTable_toLaoDong(table).ToDictionary(
                m => Employee(m),
                m => new nsQuaTrinhDong595 { ID = Guid.NewGuid(), NhanSuID = m.ID, TienLuong = m.TienLuong });
            // Every question the service raises during this import gets the same answer.
            service.OnGuiEvent = ns => answer;
            // Progress messages are dropped, and notifications go back to the service's own
            // notifyEven. The three counts come back as new, skipped and overwritten.
            return service.ImportExcel(file, converted, "", Unit, "admin", out success, out skip, out overwrite, message => { }, ns => service.notifyEven(ns));
        }

        /// <summary>The employee list's search: all departments, no keyword, first page.</summary>
        private static List<NsLaoDongModel> Find(NsLaoDongModel_Service service, out int total)
        {
            // Must be assigned before it is passed by ref.
            total = 0;
            // Page 1 with 10 rows per page holds all of any test's employees, since none stores
            // more than two.
            return service.TimKiemNhanSu(Unit, "", null, 1, 10, ref total);
        }

        private static nsLaoDong Employee(NsLaoDongModel model)
        {
            // Copies the model's fields onto a new entity, then replaces its organization with
            // Unit.
            nsLaoDong employee = ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(model);
            employee.ToChucID = Unit;
            return employee;
        }

        [Fact]
        public void ImportFromTemplate_AddsEmployeesUnderTheirDepartmentsAndHistory()
        {
            // Creates the unit's root department, whose parent_id is "0". Imported departments are
            // attached under this root.
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            var service = new NsLaoDongModel_Service();
            string file = TemplateWith(Row("1", "Nguyễn Văn An", "0100000001", "001090000001", "Kế toán"),
                Row("2", "Trần Thị Hoa", "0100000002", "001090000002"));

            Assert.True(Import(service, file, Yes, out int success, out int skip, out int overwrite));

            // Two new employees, none skipped, none overwritten.
            Assert.Equal((2, 0, 0), (success, skip, overwrite));
            var departments = IoC.Resolve<InsPhongBan595Service>().LayDanhSachPhongBan(Unit);
            // The root is the only department whose parent is "0". The department named in the
            // file is created as its child.
            var root = departments.Single(x => x.parent_id == "0");
            var keToan = departments.Single(x => x.ten == "Kế toán");
            Assert.Equal(root.ID, keToan.parent_id);

            var found = Find(service, out int total);
            Assert.Equal(2, total);
            var an = found.Single(x => x.MasoJALRERO == "0100000001");
            Assert.Equal(keToan.ID, an.MaPhongBan);
            // The province name in the file ends up stored as the code "01".
            Assert.Equal("01", an.Matinh_KS);
            // The row with no department is placed in the root department.
            Assert.Equal(root.ID, found.Single(x => x.HoTen == "Trần Thị Hoa").MaPhongBan);
            // The contribution record paired with the employee in Import was saved for them.
            Assert.NotNull(IoC.Resolve<InsQuaTrinhDong595Service>().GetOne_ByNhanSuID(an.ID));
        }

        [Fact]
        public void ImportFromTemplate_ReadsTheRowsAfterABlankRow()
        {
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            var service = new NsLaoDongModel_Service();
            // The null in the middle leaves sheet row 2 blank between the two employees.
            string file = TemplateWith(Row("1", "Nguyễn Văn An", "0100000001", "001090000001"), null,
                Row("2", "Trần Thị Hoa", "0100000002", "001090000002"));

            Assert.True(Import(service, file, Yes, out int success, out _, out _));

            // Both rows on either side of the blank row are imported.
            Assert.Equal(2, success);
            Find(service, out int total);
            Assert.Equal(2, total);
        }

        [Fact]
        public void ImportingAnEmployeeAgain_OverwritesOnlyWhenTheUserSaysYes()
        {
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            var service = new NsLaoDongModel_Service();
            Assert.True(Import(service, TemplateWith(Row("1", "Nguyễn Văn An", "0100000001", "001090000001")), Yes, out _, out _, out _));
            // Keeps the first import's id, to tell later whether the employee was replaced.
            Guid first = Find(service, out _).Single().ID;

            // Repeats the stored employee and adds a new one whose CMND cell is empty.
            string again = TemplateWith(Row("1", "Nguyễn Văn An", "0100000001", "001090000001"), Row("2", "Trần Thị Hoa", "0100000002", ""));
            // Answering No skips the repeated employee (skip 1, overwrite 0) while the new one is
            // still added.
            Assert.True(Import(service, again, No, out int success, out int skip, out int overwrite));
            Assert.Equal((1, 0), (skip, overwrite));
            // The skipped employee keeps their original id, and the total is now 2.
            Assert.Contains(first, Find(service, out int total).Select(x => x.ID));
            Assert.Equal(2, total);

            // The same file again with Yes: both rows now match stored employees, so both are
            // overwritten.
            Assert.True(Import(service, again, Yes, out success, out skip, out overwrite));
            Assert.Equal(2, overwrite);
            var now = Find(service, out total);
            Assert.Equal(2, total);
            // The total stays 2, but the first employee's original id is gone, so an overwrite
            // replaces the stored row instead of updating it in place.
            Assert.DoesNotContain(first, now.Select(x => x.ID));
        }

        [Fact]
        public void DecliningAnOverwrite_KeepsTheAppendixRowsOfTheNextEmployees()
        {
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            var service = new NsLaoDongModel_Service();
            Assert.True(Import(service, TemplateWith(Row("1", "Nguyễn Văn An", "0100000001", "001090000001")), Yes, out _, out _, out _));
            // A file without extension is read with MappingFiles/no_ext.js, whose rows give each employee (by STT) its appendix members.
            string mapping = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MappingFiles", "no_ext.js");
            // The mapping folder may not exist in the output directory yet.
            Directory.CreateDirectory(Path.GetDirectoryName(mapping));
            // Maps only the STT and HoTen columns.
            File.WriteAllText(mapping, "[{\"Key\":\"STT\",\"MappingName\":\"STT\"},{\"Key\":\"HoTen\",\"MappingName\":\"HoTen\"}]");
            _files.Add(mapping);
            string xls = TemplateWith(Row("1", "Nguyễn Văn An", "0100000001", "001090000001"), Row("2", "Trần Thị Hoa", "0100000002", "001090000002"));
            // Passing null to ChangeExtension strips ".xls", so the copy is imported through the
            // extensionless mapping path.
            string file = Path.ChangeExtension(xls, null);
            File.Copy(xls, file);
            _files.Add(file);

            // Answering No skips the employee already stored; the second employee is new and gets
            // added.
            Assert.True(Import(service, file, No, out _, out int skip, out _));

            Assert.Equal(1, skip);
            Guid hoa = Find(service, out _).Single(x => x.HoTen == "Trần Thị Hoa").ID;
            // The second employee still gets exactly one appendix member, carrying their own name,
            // after the row before them was skipped.
            Assert.Equal("Trần Thị Hoa", Assert.Single(IoC.Resolve<ItkTK1TS_ThanhVien_595Service>().GetByIDLaoDong(hoa)).HoTen);
        }

        [Fact]
        public void ImportWhoseLastCommitFails_IsReportedAsFailed()
        {
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            // Stores an employee directly, then closes the session so the import starts on a new
            // session.
            var taken = IoC.Resolve<InsLaoDongService>().CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Trần Thị Hoa" });
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
            var an = new nsLaoDong { ID = taken.ID, ToChucID = Unit, HoTen = "Nguyễn Văn An" }; // the insert breaks the primary key at commit
            // The contribution record points at the entity whose id is already taken.
            var converted = new Dictionary<nsLaoDong, nsQuaTrinhDong595> { [an] = new nsQuaTrinhDong595 { ID = Guid.NewGuid(), NhanSuID = an.ID } };

            // TemplateWith() with no rows gives a header-only file. A failing commit makes
            // ImportExcel return false instead of throwing.
            Assert.False(new NsLaoDongModel_Service().ImportExcel(TemplateWith(), converted, "", Unit, "admin", out _, out _, out _, m => { }, ns => { }));
        }

        [Fact]
        public void UpdatingAnEmployeeMarkedSynced_MarksItToSyncAgain()
        {
            var employees = IoC.Resolve<InsLaoDongService>();
            // Stored already marked as synced.
            var an = employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", DaDongBo = true });
            var model = ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(an);
            model.HoTen = "Nguyễn Văn Anh";

            Assert.True(new NsLaoDongModel_Service().UpdateNhanSuAndSearch(model));

            // Closing the session makes Getbykey read the row from the database instead of a
            // cached entity.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
            var saved = employees.Getbykey(an.ID);
            // The new name is saved, and the synced flag is set back to false.
            Assert.Equal(("Nguyễn Văn Anh", (bool?)false), (saved.HoTen, saved.DaDongBo));
        }

        [Fact]
        public void ConvertingOldStaff_SavesNoHistoryForAnEmployeeAlreadyThere()
        {
            // Already stored with the same MasoJALRERO as the old staff record below.
            IoC.Resolve<InsLaoDongService>().CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001" });
            var old = new nsNhanSu { ID = "NS-1", to_chuc_id = Unit, ho_ten = "Nguyễn Văn An", gioi_tinh = "1", so_so_jalrero = "0100000001" };
            // Interface proxies registered as defaults replace four services. The staff search
            // writes 1 into its argument at index 5 and returns the one old record. The history
            // service returns a record with muc_luong 5000000. The district and commune services
            // return null.
            IoC.Container.Register(
                Component.For<InsNhanSuService>().Instance(Answer<InsNhanSuService>(call => { call.SetArgumentValue(5, 1); return new List<nsNhanSu> { old }; })).IsDefault(),
                Component.For<InsQuaTrinhDongService>().Instance(Answer<InsQuaTrinhDongService>(call => new nsQuaTrinhDong { muc_luong = 5000000 })).IsDefault(),
                Component.For<IdmHuyenService>().Instance(Answer<IdmHuyenService>(call => null)).IsDefault(),
                Component.For<IdmXaService>().Instance(Answer<IdmXaService>(call => null)).IsDefault());

            // The conversion succeeds even though the employee already exists.
            Assert.True(new NsLaoDongModel_Service().ConvertNhanSu959To595(Unit, null, null));

            // Because the employee was already stored, the contribution record from the history
            // service is not saved.
            Assert.Empty(IoC.Resolve<InsQuaTrinhDong595Service>().GetAll());
        }

        /// <summary>A service whose tables this database lacks (the old staff list, the district and commune lists): each call answers <paramref name="answer"/>.</summary>
        private static T Answer<T>(Func<IInvocation, object> answer) where T : class
        {
            // T must be an interface. The proxy has no implementation behind it, so every call's
            // result is whatever the interceptor sets.
            return new ProxyGenerator().CreateInterfaceProxyWithoutTarget<T>(new Answers(answer));
        }

        private class Answers : IInterceptor
        {
            private readonly Func<IInvocation, object> _answer;
            public Answers(Func<IInvocation, object> answer) { _answer = answer; }
            /// <summary>
            /// Never calls Proceed, since there is no target. The return value comes only from the
            /// function, which also gets the invocation so it can set out or ref arguments.
            /// </summary>
            public void Intercept(IInvocation invocation) { invocation.ReturnValue = _answer(invocation); }
        }

        [Fact]
        public void Delete_RemovesTheEmployeesAndTheirContributionHistory()
        {
            var employees = IoC.Resolve<InsLaoDongService>();
            var history = IoC.Resolve<InsQuaTrinhDong595Service>();
            var removed = employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001" });
            var kept = employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002" });
            // Contribution history exists only for the employee that will be deleted.
            history.CreateNew(new nsQuaTrinhDong595 { ID = Guid.NewGuid(), NhanSuID = removed.ID, NgayBatDau = DateTime.Now });
            var service = new NsLaoDongModel_Service();

            Assert.True(service.Delete(new List<Guid> { removed.ID }));

            // Only the other employee is still found.
            Assert.Equal(kept.ID, Assert.Single(Find(service, out _)).ID);
            // The deleted employee's contribution history is removed with them.
            Assert.Null(history.GetOne_ByNhanSuID(removed.ID));
            // Deleting an id that matches no employee returns false.
            Assert.False(service.Delete(new List<Guid> { Guid.NewGuid() }));
        }
    }
}
