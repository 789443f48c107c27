using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.DeclarationScreens
{
    /// <summary>
    /// The batch host of a declaration (UcDanhSachToKhai595) as the main window opens it: the procedure's forms from the
    /// shipped catalogue, one tab each, on the program's database.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class BatchHostTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-batch-" + Guid.NewGuid().ToString("N") + ".v6");

        public BatchHostTests()
        {
            AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            DataServicesTests.OpenProgramDatabase(_db);
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

        private static UcDanhSachToKhai595 OpenHost(Form owner, tkDotKeKhai dot)
        {
            ThuTuc thuTuc = new KetXuatBaoCao_Model().LayDanhSachThuTuc(false).First(x => x.maThuTuc == "TK3_TS");
            var host = new UcDanhSachToKhai595(dot, thuTuc);
            owner.Controls.Add(host);
            host.LoadAllForm(null);
            return host;
        }

        [Fact]
        public void AddingTheListOfPapers_SavingAllTabs_KeepsItsRows()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK3_TS", null))
            {
                dot = chon.LayDotKeKhai(3, 2026);
            }
            using (var form = new Form())
            using (var closeDialogs = new Timer { Interval = 200 })
            {
                // message boxes the save may show are answered as a user would
                closeDialogs.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                        box.Close();
                };
                closeDialogs.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.Equal(new[] { "tkTK3", "tkDinhKem", "tkD01" }, host.TabToKhai.Select(t => t.Key));

                Assert.True(host.ThemToKhai("tkD01"));
                UcBase595 d01 = host.ToKhaiDangChon;
                Assert.Equal("tkD01", d01.GetType().Name);
                d01.GetBindingSource.Add(new D01TS_ThongTin_595_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0101000001", TenLoaiVanBan = "Quyết định", SoVanBan = "01/QĐ" });
                d01.GetBindingSource.Add(new D01TS_ThongTin_595_Model { HoTen = "Trần Thị Bình", MasoJALRERO = "0101000002", TenLoaiVanBan = "Hợp đồng", SoVanBan = "02/HĐ" });

                typeof(UcDanhSachToKhai595).GetMethod("BtnXuLy_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { host, EventArgs.Empty });
            }

            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, string>.DefaultSessionFactoryConfigPath);
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 reopened = OpenHost(form, dot);
                Assert.True(reopened.ThemToKhai("tkD01"));
                var rows = ((IEnumerable<D01TS_ThongTin_595_Model>)reopened.ToKhaiDangChon.GetBindingSource.DataSource).ToList();
                Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, rows.Select(r => r.HoTen).OrderBy(n => n));
            }
        }
    }
}
