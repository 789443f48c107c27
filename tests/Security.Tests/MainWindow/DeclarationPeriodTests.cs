/*
 * Checks that the declaration-period chooser keeps one stored period per procedure, month and
 * year. Each test opens a new program database in a temporary file and sets the signed-in unit's
 * context before any form is built. Disposal clears that context, resets the shared session
 * manager and deletes the file. The xUnit collection keeps these tests from running alongside
 * others that use the session manager.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FluentNHibernate.Cfg;
using FX.Core;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai;
using LORSANIA.Data;
using NHibernate.Cfg;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.MainWindow
{
    /// <summary>
    /// The first step of a declaration menu entry (ChonChucNang): choosing the period of the procedure, on the
    /// business database made from the program's schema, with the services of the program's App.config.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DeclarationPeriodTests : IDisposable
    {
        /// <summary>
        /// A new file name for each test instance gives every test its own database, so a file left
        /// behind cannot clash with a later run.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-periods-" + Guid.NewGuid().ToString("N") + ".v6");

        public DeclarationPeriodTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
            // The period's to_chuc_id is expected to equal the IdDonVi set here (DV-01), so the
            // context must be set before LayDotKeKhai is called.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A" });
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // An IOException while deleting is swallowed, so a file that cannot be removed does
            // not fail the test.
            try { File.Delete(_db); } catch (IOException) { }
        }

        [Fact]
        public void ChoosingAMonth_CreatesItsPeriodOnce_PerProcedure()
        {
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            using (var chonKhac = new FChonDotKeKhai595("TK3_TS", null))
            {
                var dot = chon.LayDotKeKhai(3, 2026);
                Assert.Equal("D02_TS", dot.ma_quy_trinh);
                Assert.Equal("DV-01", dot.to_chuc_id);
                Assert.Equal(3, dot.thang);
                Assert.Equal(2026, dot.nam);

                // Asking again for March 2026 must return the same ID. April, or the other
                // procedure code TK3_TS, must get a different one.
                Assert.Equal(dot.ID, chon.LayDotKeKhai(3, 2026).ID);
                Assert.NotEqual(dot.ID, chon.LayDotKeKhai(4, 2026).ID);
                Assert.NotEqual(dot.ID, chonKhac.LayDotKeKhai(3, 2026).ID);
            }
        }
    }
}
