/*
 * Tests the department tree control and its add/rename dialog on a new database from
 * DataServicesTests, with unit DV-01 in the context. Departments are made through the resolved
 * InsPhongBan595Service, and the unit's root id is read back as a first-level department's
 * parent_id. Private fields and handlers are reached by reflection. A timer answers Yes to the
 * confirmation box while the delete handler waits on it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Frm;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Interfaces595;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The department tree of the personnel screens (UcPhongBan) and its add/rename dialog (FUpdatePhongBan), under Xvfb,
    /// on the business database and IoC of DataServicesTests.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DepartmentTreeTests : IDisposable
    {
        private const string Unit = "DV-01";

        private readonly DataServicesTests _database = new DataServicesTests();
        private readonly InsPhongBan595Service _departments;

        public DepartmentTreeTests()
        {
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = Unit, MaDonVi = "TA0001A" });
            _departments = IoC.Resolve<InsPhongBan595Service>();
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            _database.Dispose();
        }

        /// <summary>
        /// Reads a private instance field by name and casts it; a wrong name gives a null
        /// FieldInfo, so the call throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Save(FUpdatePhongBan dialog, string name)
        {
            Field<Control>(dialog, "txtTen").Text = name;
            // Sets the name box and calls the private save handler directly, as a button click
            // would.
            typeof(FUpdatePhongBan).GetMethod("UpdateBtnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }

        [Fact]
        public void Tree_ShowsTheUnitsDepartmentsUnderItsRoot()
        {
            string keToan = _departments.TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            string nhanSu = _departments.TaoPhongBanTheoTen(Unit, "admin", "Nhân sự");
            // Công nợ is made directly with Kế toán as its parent to give a second level. Kho,
            // made under DV-02, must not appear in this unit's tree.
            _departments.CreateNew(new nsPhongBan595 { ID = Guid.NewGuid().ToString(), ten = "Công nợ", to_chuc_id = Unit, parent_id = keToan, amnd_date = DateTime.Now });
            _departments.TaoPhongBanTheoTen("DV-02", "admin", "Kho");

            using (var tree = new UcPhongBan())
            {
                TreeView view = Field<TreeView>(tree, "treePhongBan");
                // The tree must have one top node, tagged with the root id, with the two
                // departments under it and Công nợ under Kế toán. Right after loading,
                // GetPhongBanSelectId is expected to give the root's id.
                TreeNode root = Assert.Single(view.Nodes.Cast<TreeNode>());
                Assert.Equal(_departments.Getbykey(keToan).parent_id, root.Tag);
                Assert.Equal(new[] { "Kế toán", "Nhân sự" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(x => x));
                TreeNode keToanNode = root.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == keToan);
                Assert.Equal("Công nợ", Assert.Single(keToanNode.Nodes.Cast<TreeNode>()).Text);
                Assert.Equal(root.Tag, tree.GetPhongBanSelectId());
                Assert.Equal(nhanSu, root.Nodes.Cast<TreeNode>().Single(n => n.Text == "Nhân sự").Tag);
            }
        }

        [Fact]
        public void Delete_MovesTheChildDepartmentsUp_AndTakesTheDepartmentOffItsOwnEmployees()
        {
            string keToan = _departments.TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            string root = _departments.Getbykey(keToan).parent_id;
            string congNo = Guid.NewGuid().ToString();
            _departments.CreateNew(new nsPhongBan595 { ID = congNo, ten = "Công nợ", to_chuc_id = Unit, parent_id = keToan, amnd_date = DateTime.Now });
            var employees = IoC.Resolve<InsLaoDongService>();
            Guid an = employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", MaPhongBan = keToan }).ID;
            Guid hoa = employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Trần Thị Hoa", MaPhongBan = congNo }).ID;

            // Clicks a Yes button on any modal form of this thread to answer the delete
            // confirmation; "&" is dropped so a label with a mnemonic still matches.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Button yes = Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal)
                    .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                yes?.PerformClick();
            };
            using (var host = new Form())
            {
                var tree = new UcPhongBan { Dock = DockStyle.Fill };
                host.Controls.Add(tree);
                host.Show();
                TreeView view = Field<TreeView>(tree, "treePhongBan");
                view.SelectedNode = view.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == keToan);
                timer.Start();
                try { typeof(UcPhongBan).GetMethod("menuXoaPhongBan_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { tree, EventArgs.Empty }); }
                finally { timer.Dispose(); }
                // Once Kế toán is deleted, its child Công nợ sits directly under the root.
                Assert.Equal(new[] { "Công nợ" }, view.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }

            Assert.Equal(new[] { root, congNo }.OrderBy(x => x), _departments.LayDanhSachPhongBan(Unit).Select(x => x.ID).OrderBy(x => x));
            Assert.Equal(root, _departments.LayDanhSachPhongBan(Unit).Single(x => x.ID == congNo).parent_id);
            ((LORSANIA.Data.IBaseService<nsLaoDong, Guid>)employees).NHibernateSession.Clear();
            // An was in Kế toán and now has no department, where null and empty both pass. Hoa
            // keeps Công nợ.
            Assert.Equal("", employees.Getbykey(an).MaPhongBan ?? "");
            Assert.Equal(congNo, employees.Getbykey(hoa).MaPhongBan);
        }

        [Fact]
        public void Dialog_AddsAChildDepartmentAndRenamesIt()
        {
            string keToan = _departments.TaoPhongBanTheoTen(Unit, "admin", "Kế toán");

            string thue;
            using (var add = new FUpdatePhongBan(keToan, false))
            {
                Assert.Equal("Kế toán", Field<Control>(add, "lbError").Text);
                // The name is typed with spaces around it and must be saved trimmed as Thuế, under
                // Kế toán and in the unit.
                Save(add, "  Thuế ");
                Assert.Equal(DialogResult.OK, add.DialogResult);
                thue = add.PhongBanNew.ID;
            }
            nsPhongBan595 saved = _departments.Getbykey(thue);
            Assert.Equal(("Thuế", keToan, Unit), (saved.ten, saved.parent_id, saved.to_chuc_id));

            using (var rename = new FUpdatePhongBan(thue, true))
            {
                Assert.Equal("Thuế", Field<Control>(rename, "txtTen").Text);
                Save(rename, "Thuế TNCN");
                Assert.Equal("Thuế TNCN", rename.PhongBanUpdateStr);
            }
            Assert.Equal("Thuế TNCN", _departments.Getbykey(thue).ten);
            Assert.Equal(new[] { thue }, _departments.LayDanhSachPhongBanCon(Unit, keToan).Select(x => x.ID));
        }

        /// <summary>
        /// The welcome screen's worker makes the unit's root department while the employee list opens and makes it too
        /// (UcNhanSu595.LoadComboBoxPhongBan): one root, which the import looks up with SingleOrDefault.
        /// </summary>
        [Fact]
        public void RootDepartment_IsMadeOnce_WhenTheListOpensWhileOtherThreadsMakeIt()
        {
            // Four threads wait on one event, so they make the default root at the same moment the
            // employee list opens. Each one closes its session on the department factory
            // afterwards.
            var start = new System.Threading.ManualResetEventSlim();
            var workers = Enumerable.Range(0, 4).Select(i => new System.Threading.Thread(() =>
            {
                start.Wait();
                IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "donvi01", "Công ty thử nghiệm");
                LORSANIA.Data.NHibernateSessionManager.Instance.CloseSessionOn(LORSANIA.Data.BaseService<nsPhongBan595, string>.DefaultSessionFactoryConfigPath);
            })).ToList();
            workers.ForEach(t => t.Start());
            start.Set();
            // Building UcNhanSu595 makes the root too. It is disposed at once because only its
            // constructor's work is tested.
            using (new UcNhanSu595())
            {
            }
            workers.ForEach(t => t.Join());

            // Exactly one department of the unit may have parent_id "0".
            Assert.Equal(1, _departments.Query.Count(x => x.to_chuc_id == Unit && x.parent_id == "0"));
        }
    }
}
