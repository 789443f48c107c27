/*
 * Exercises the employee detail form by reflection on its private controls, pressing its save
 * button while a timer answers any message box it raises. The save test reuses one form for three
 * rounds: FillGeneral sets the general panel, one value is made bad, and PressSave counts the
 * boxes that came up. The district test points the NHibernate session at both databases before the
 * form opens. Each test sets the unit's context in the constructor and clears it with the database
 * in Dispose, and the shared collection keeps these classes from running in parallel on that
 * static state.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The employee detail form (FNhanSuChiTiet595 with its panels) under Xvfb, on the business database and IoC of
    /// DataServicesTests: the checks that keep a wrong employee from being saved.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeeDetailTests : IDisposable
    {
        private const string Unit = "DV-01";

        private readonly DataServicesTests _database = new DataServicesTests();
        private readonly InsLaoDongService _employees;

        public EmployeeDetailTests()
        {
            // Set before the service is resolved and any form is built. IdDonVi equals Unit, the
            // ToChucID the save test queries at its end.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = Unit, MaDonVi = "TA0001A" });
            _employees = IoC.Resolve<InsLaoDongService>();
        }

        public void Dispose()
        {
            // The static context is cleared before the database goes, so the next test in the
            // collection starts with no unit set.
            CurrentContext.Clear();
            _database.Dispose();
        }

        /// <summary>
        /// GetField with these flags does not find private fields declared on a base class, only
        /// those of the runtime type itself. A wrong name gives null here and a
        /// NullReferenceException on GetValue.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Presses Ghi and the OK of any message box it shows; returns how many boxes came up.</summary>
        private static int PressSave(FNhanSuChiTiet595 form)
        {
            int boxes = 0;
            // A Windows Forms timer ticks on this UI thread while a modal box pumps its own
            // message loop, so it can answer boxes shown while PerformClick below is still
            // blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Any open form of this thread other than the detail form is taken for the message
                // box. ToList snapshots OpenForms before the click closes one.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f != form).ToList())
                {
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault();
                    if (ok == null) continue;
                    boxes++;
                    ok.PerformClick();
                    // One box is answered per tick, so a second box waits for the next tick 100 ms
                    // later.
                    return;
                }
            };
            timer.Start();
            // Disposed in finally so the timer can never tick into a later test, even if the click
            // throws.
            try { Field<Button>(form, "btnGhi").PerformClick(); }
            finally { timer.Dispose(); }
            // Pumps the messages left by the closed box before the caller reads the error
            // providers.
            Application.DoEvents();
            return boxes;
        }

        /// <summary>
        /// The four combos always get their first item, so rounds differ only in the name, given
        /// name and phone passed in.
        /// </summary>
        private static void FillGeneral(FNhanSuChiTiet595 form, string ho, string ten, string phone)
        {
            UcThongTin595 panel = Field<UcThongTin595>(form, "ucThongTin");
            Field<UltraTextEditor>(panel, "txtHo").Text = ho;
            Field<UltraTextEditor>(panel, "txtTen").Text = ten;
            Field<UltraTextEditor>(panel, "txtDienThoai").Text = phone;
            Field<UltraComboEditor>(panel, "cboQuocTich").SelectedIndex = 0;
            Field<UltraComboEditor>(panel, "cboDanToc").SelectedIndex = 0;
            Field<UltraComboEditor>(panel, "cboVung").SelectedIndex = 0;
            Field<UltraComboEditor>(panel, "cboPhongBan").SelectedIndex = 0;
        }

        [Fact]
        public void Save_RefusesAMissingNameABadPhoneAndABadMonth()
        {
            IoC.Resolve<InsPhongBan595Service>().TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            using (var form = new FNhanSuChiTiet595(null))
            {
                form.Show();
                UcThongTin595 general = Field<UcThongTin595>(form, "ucThongTin");
                var generalErrors = Field<ErrorProvider>(general, "errorProvider");
                FillGeneral(form, "Nguyễn Văn", "", "0912345678");
                Assert.Equal(1, PressSave(form));
                // The text sits on the general panel's error provider, not the form's. GetError
                // returns an empty string for a control with no error.
                Assert.Equal("Vui lòng nhập dữ liệu cho trường", generalErrors.GetError(Field<Control>(general, "txtTen")));

                FillGeneral(form, "Nguyễn Văn", "An", "1111111111");
                Assert.Equal(1, PressSave(form));
                // The test expects 1111111111 to be refused while 0912345678 passes.
                Assert.Equal("Số điện thoại không hợp lệ!", generalErrors.GetError(Field<Control>(general, "txtDienThoai")));

                FillGeneral(form, "Nguyễn Văn", "An", "0912345678");
                // Birth year and work position are set only in this round, before the month 13 is
                // tried on the insurance panel.
                Field<UltraTextEditor>(general, "txtNgaySinh").Text = "1990";
                Field<UltraComboEditor>(general, "cboViTriLamViec").Value = 2;
                var insurance = Field<JALRERO.Frm.ModuleNhanSu595.UcThongTinJALRERO>(form, "ucThongTinJALRERO");
                Field<Control>(insurance, "txtThangTu").Text = "13/2020";
                Assert.Equal(1, PressSave(form));
                // The insurance panel has its own provider in _error, apart from the general
                // panel's.
                Assert.Equal("*Tháng/Năm", Field<ErrorProvider>(insurance, "_error").GetError(Field<Control>(insurance, "txtThangTu")));

                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            // Checked after disposal: none of the three refused saves may have written an employee
            // for Unit.
            Assert.Empty(_employees.Query.Where(x => x.ToChucID == Unit).ToList());
        }

        [Fact]
        public void ChoosingADistrictAfterTheProvinceWasCleared_DoesNotThrow()
        {
            // the district and commune lists come from the reference-list database, as the program's start opens it
            NHibernateSessionManager.Instance.Reset();
            // Reset runs first so both Initialize calls start on a fresh session manager. The
            // business database path is read from the private _db field of DataServicesTests.
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(Field<string>(_database, "_db"));
            using (var form = new FNhanSuChiTiet595(null))
            {
                form.Show();
                UcThongTin595 general = Field<UcThongTin595>(form, "ucThongTin");
                var tinh = Field<UltraComboEditor>(general, "cboTinhHKTT");
                var huyen = Field<UltraComboEditor>(general, "cboHuyenHKTT");
                // The count check below needs this province value to have districts in the
                // reference list.
                tinh.Value = "79";
                Assert.True(huyen.Items.Count > 0);
                // The province is cleared while the district list is still filled, the state in
                // which picking a district is tested.
                tinh.Value = null;
                huyen.SelectedIndex = 0;
                // Passes only if the pick neither throws nor leaves the district value null.
                Assert.NotNull(huyen.Value);
            }
        }
    }
}
