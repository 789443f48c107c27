/*
 * Drives the employee list control against the gateway in two tests. Each test runs its body
 * through gateway.Run and reads the folder and password from the current AppDomain's data. It then
 * opens a fresh program database file and sets a context for a unit name made unique with a GUID.
 * Employees are pushed to the server as Base64-encoded JSON, and the control is placed in a host
 * form. A 100 ms WinForms timer answers the modal dialogs the control opens, because each dialog
 * blocks the call that opened it until it closes. The finally blocks delete the pushed employees
 * from the server even when an assert fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using LORSANIA.Data;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// "Đồng bộ từ máy chủ" of the employee list (UcNhanSu595.ServerSync) against the stand-in gateway. The body runs in the
    /// gateway client's domain (GatewayFixture.Run), on the program's database opened there.
    /// </summary>
    [Collection("Gateway")]
    public class EmployeeSyncTests
    {
        /// <summary>
        /// Shared across the "Gateway" collection; xUnit injects it through the constructor.
        /// </summary>
        private readonly GatewayFixture gateway;

        public EmployeeSyncTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        [Fact]
        public void SyncLink_AddsTheServersNewEmployees_AndOverwritesTheOnesAlreadyHere_WhenAsked()
        {
            gateway.Run(() =>
            {
                // These values are read from the data of the domain the body runs in, not from
                // fields of the test class.
                string folder = (string)AppDomain.CurrentDomain.GetData("folder");
                string password = (string)AppDomain.CurrentDomain.GetData("password");
                // A new file name each run gives the test its own empty database.
                DataServicesTests.OpenProgramDatabase(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6"));
                // A unique unit keeps the later query on ToChucID from picking up employees of
                // other runs.
                string unit = "SYNC-" + Guid.NewGuid().ToString("N");
                CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = unit, MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
                var employees = IoC.Resolve<InsLaoDongService>();
                // This local employee has the same code and birth date as the server's `known`, so
                // the sync treats them as one person; the overwrite shows in IDServer and CMND
                // below.
                employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = unit, HoTen = "Lê Văn Cũ", MasoJALRERO = "0100000031", NgaySinh = "01/02/1980", GioiTinh = 1 });
                var known = new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Cũ", MasoJALRERO = "0100000031", NgaySinh = "01/02/1980", GioiTinh = 1, CMND = "001080000031" };
                // The name has surrounding spaces and mixed case; it is later asserted as "PHẠM
                // THỊ MỚI", so the sync trims it and upper-cases it.
                var fresh = new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = " Phạm Thị Mới ", MasoJALRERO = "0100000032", NgaySinh = "03/04/1991", GioiTinh = 0 };
                // Shares the local employee's birth date but has a different code, and is expected
                // to be added as a separate employee.
                var sameBirthDate = new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Văn Khác", MasoJALRERO = "0100000033", NgaySinh = "01/02/1980", GioiTinh = 1 };
                // A list serialized to JSON and then Base64-encoded is the content that both the
                // push and the delete calls receive.
                string content = StringUtil.Base64Encode(JsonUtils.Serialize(new List<NsLaoDongModel> { known, fresh, sameBirthDate }));
                Assert.Equal(EnumMessageReturn.Success, ConnectGateway.PushLaoDongToServer(GatewayFixture.User, password, content).OutEnum);

                var boxes = new List<string>();
                var host = new Form();
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Takes the last visible modal form on this thread, skipping the loading form,
                    // which must stay open on its own.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible && f.Modal && !(f is FLoading1));
                    // The overwrite question is answered through its private btnYes. The None
                    // check skips a dialog that was already answered but is still visible at a
                    // later tick.
                    if (box is JALRERO.Frm.ModuleNhanSu595.FLuaChonThaoTac question && question.DialogResult == DialogResult.None)
                    {
                        boxes.Add(nameof(JALRERO.Frm.ModuleNhanSu595.FLuaChonThaoTac));
                        ((global::Infragistics.Win.Misc.UltraButton)typeof(JALRERO.Frm.ModuleNhanSu595.FLuaChonThaoTac).GetField("btnYes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(question)).PerformClick();
                        return;
                    }
                    // Any other modal box gets its first button clicked and its title recorded, so
                    // the assert below fails if such a box appears.
                    Button ok = box == null ? null : box.Controls.OfType<Button>().FirstOrDefault();
                    if (ok == null) return;
                    boxes.Add(box.Text);
                    ok.PerformClick();
                };
                try
                {
                    var list = new UcNhanSu595 { Dock = DockStyle.Fill };
                    host.Controls.Add(list);
                    host.Show();
                    Application.DoEvents();
                    var link = (LinkLabel)typeof(UcNhanSu595).GetField("lnkDongBo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    // The timer starts before the click because the click opens dialogs that
                    // block; the ticks then run inside each dialog's message loop.
                    timer.Start();
                    // OnLinkClicked is protected, so it is invoked by reflection; it raises
                    // LinkClicked as a user click would.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    Application.DoEvents();

                    // Exactly one dialog is expected, the overwrite question; any message box
                    // would have added its title here.
                    Assert.Equal(new[] { "FLuaChonThaoTac" }, boxes);
                    // Closing the session makes the next query run on a new session instead of the
                    // one the sync worked in.
                    NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
                    List<nsLaoDong> mine = employees.Query.Where(x => x.ToChucID == unit).ToList();
                    // After the overwrite, the local record carries the server model's ID as
                    // IDServer and takes its CMND.
                    Assert.Equal(known.ID.ToString(), mine.Single(x => x.MasoJALRERO == "0100000031").IDServer);
                    Assert.Equal("001080000031", mine.Single(x => x.MasoJALRERO == "0100000031").CMND);
                    nsLaoDong added = mine.Single(x => x.MasoJALRERO == "0100000032");
                    Assert.Equal("PHẠM THỊ MỚI", added.HoTen);
                    Assert.Equal(fresh.ID.ToString(), added.IDServer);
                    Assert.True(added.DaDongBo);
                    Assert.Single(mine, x => x.MasoJALRERO == "0100000033" && x.HoTen == "TRẦN VĂN KHÁC");
                    UltraGrid grid = (UltraGrid)typeof(UcNhanSu595).GetField("grvDanhSach", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    // The control's grid is expected to show the added employee once the sync has
                    // finished.
                    Assert.Contains(grid.Rows.Cast<UltraGridRow>(), r => ((NsLaoDongModel)r.ListObject).HoTen == "PHẠM THỊ MỚI");
                }
                finally
                {
                    timer.Dispose();
                    host.Dispose();
                    CurrentContext.Clear();
                    // Runs even if an assert failed, so the pushed employees do not stay on the
                    // server.
                    ConnectGateway.DeleteLaoDongInServer(GatewayFixture.User, password, content);
                }
            });
        }

        /// <summary>A delete on the list with "Xóa cả dữ liệu trên máy chủ" ticked takes the employee off the server too.</summary>
        [Fact]
        public void Delete_WithTheServerBoxTicked_RemovesTheEmployeeFromTheServer()
        {
            gateway.Run(() =>
            {
                string folder = (string)AppDomain.CurrentDomain.GetData("folder");
                string password = (string)AppDomain.CurrentDomain.GetData("password");
                DataServicesTests.OpenProgramDatabase(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6"));
                string unit = "DEL-" + Guid.NewGuid().ToString("N");
                CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = unit, MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
                var an = IoC.Resolve<InsLaoDongService>().CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = unit, HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000041", NgaySinh = "01/02/1990", GioiTinh = 1 });
                // Only the ID, name and code are pushed, with the local ID, so onServer can find
                // the server copy by that ID.
                string content = StringUtil.Base64Encode(JsonUtils.Serialize(new List<NsLaoDongModel> { new NsLaoDongModel { ID = an.ID, HoTen = an.HoTen, MasoJALRERO = an.MasoJALRERO } }));
                Assert.Equal(EnumMessageReturn.Success, ConnectGateway.PushLaoDongToServer(GatewayFixture.User, password, content).OutEnum);
                Func<bool> onServer = () =>
                {
                    int total;
                    // Reads the server's employee list, decodes the Base64 JSON and looks for the
                    // local employee's ID.
                    var answer = ConnectGateway.LayLaoDongTuServer(GatewayFixture.User, password, 0, 1000, out total, 1);
                    return JsonUtils.Deserialize<NsLaoDongModePaging>(StringUtil.Base64Decode((string)answer.OutObject)).LstNsLaoDongModels.Any(x => x.ID == an.ID);
                };
                // Establishes that the employee is on the server before the delete, so the later
                // false result comes from the delete.
                Assert.True(onServer());

                var host = new Form();
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Waits for the confirmation form with the checkbox, then stops the timer so a
                    // later tick cannot answer a second time.
                    var confirm = Application.OpenForms.OfType<JALRERO.Frm.ModuleNhanSu595.FMessageConfirmWithCheckBox>().FirstOrDefault(f => f.Visible);
                    if (confirm == null) return;
                    timer.Stop();
                    // Ticking the box asks for the server copy to be deleted as well before "Có"
                    // confirms.
                    confirm.Controls.OfType<CheckBox>().Single().Checked = true;
                    confirm.Controls.OfType<Button>().Single(b => b.Text == "Có").PerformClick();
                };
                try
                {
                    var list = new UcNhanSu595 { Dock = DockStyle.Fill };
                    host.Controls.Add(list);
                    host.Show();
                    Application.DoEvents();
                    UltraGrid grid = (UltraGrid)typeof(UcNhanSu595).GetField("grvDanhSach", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    // The delete acts on rows whose bound model has chon set, so this selects only
                    // the seeded employee.
                    grid.Rows.Cast<UltraGridRow>().Select(r => (NsLaoDongModel)r.ListObject).Single(x => x.ID == an.ID).chon = true;
                    timer.Start();
                    ((global::Infragistics.Win.Misc.UltraButton)typeof(UcNhanSu595).GetField("btnDelete", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list)).PerformClick();
                    Application.DoEvents();

                    Assert.False(onServer());
                    // The unit has only this employee, so the grid ends up empty.
                    Assert.Empty(grid.Rows.Cast<UltraGridRow>());
                }
                finally
                {
                    timer.Dispose();
                    host.Dispose();
                    CurrentContext.Clear();
                    // Covers runs that failed before the delete through the UI; it is repeated
                    // after a successful delete.
                    ConnectGateway.DeleteLaoDongInServer(GatewayFixture.User, password, content);
                }
            });
        }
    }
}
