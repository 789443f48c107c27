/*
 * Tests the employee picker form for unit DV-01. The constructor sets a session context, a default
 * department and two employees: one in DV-01 and one in DV-02. PickFirst opens the picker as a
 * declaration tab would and reads its private grid by reflection. It then calls the grid's
 * double-click handler on row 0 to choose that employee, clicks the confirm button, and returns
 * the one model handed back. The two facts differ only in the batch's process code, which decides
 * whether the salary arrives in TienLuong or TienLuong_DK.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai595;
using JALRERO.Interfaces595;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The employee picker of the declaration screens (frmChonNhanSu595) under Xvfb, on the business database and IoC of
    /// DataServicesTests: it lists the unit's employees, double-click chooses one, "Đồng ý" hands the chosen ones back.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeePickerTests : IDisposable
    {
        private const string Unit = "DV-01";

        /// <summary>
        /// A field initializer runs before the constructor body, so the database and IoC container
        /// already exist when the constructor resolves services.
        /// </summary>
        private readonly DataServicesTests _database = new DataServicesTests();
        private frmChonNhanSu595 _picker;

        public EmployeePickerTests()
        {
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = Unit, MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            var employees = IoC.Resolve<InsLaoDongService>();
            employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", GioiTinh = 1, TienLuong = 5000000 });
            // This employee belongs to another unit, so the single-row assert in PickFirst only
            // holds if the picker lists just the current unit's staff.
            employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = "DV-02", HoTen = "Trần Thị Khác", NgaySinh = "01/02/1990", GioiTinh = 0 });
        }

        public void Dispose()
        {
            // The picker stays null when no test opened it, hence the null-conditional call.
            _picker?.Dispose();
            CurrentContext.Clear();
            _database.Dispose();
        }

        private T Field<T>(string name)
        {
            // If the named field does not exist, GetField returns null and the GetValue call
            // throws a NullReferenceException instead of a clear message.
            return (T)typeof(frmChonNhanSu595).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_picker);
        }

        /// <summary>Opens the picker as a declaration tab does (its grid and batch), chooses the first row found, confirms.</summary>
        private NsLaoDongModel PickFirst(tkDotKeKhai dot)
        {
            _picker = new frmChonNhanSu595(new List<D02TS_LaoDong_595_Model>(), dot);
            _picker.Show();
            // Pumps pending window messages so that work queued by showing the form has run before
            // the grid is read.
            Application.DoEvents();
            DataGridView found = Field<DataGridView>("grdTraCuu");
            Assert.Equal(1, found.Rows.Count);
            // DataGridViewCellEventArgs takes the column index first, so this is column 1 of row
            // 0, the only row.
            typeof(frmChonNhanSu595).GetMethod("grdTraCuu_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_picker, new object[] { found, new DataGridViewCellEventArgs(1, 0) });
            // The count label goes from nothing chosen to "1" after one double-click.
            Assert.Equal("1", Field<Label>("lblSoLuongChon").Text);
            Field<Button>("button8").PerformClick();
            Assert.Equal(DialogResult.OK, _picker.DialogResult);
            // Assert.Single fails unless exactly one entry was handed back; Value is the model
            // part of that entry.
            return Assert.Single(_picker.ListResult).Value;
        }

        [Fact]
        public void ChosenEmployee_IsHandedBackWithItsData()
        {
            NsLaoDongModel chosen = PickFirst(new tkDotKeKhai { ma_quy_trinh = "TK1_TS" });
            Assert.Equal("Nguyễn Văn An", chosen.HoTen);
            Assert.Equal(5000000, chosen.TienLuong);
        }

        [Fact]
        public void ForAnIncreaseBatch_TheSalaryBecomesTheRegisteredOne()
        {
            // For this batch, the 5000000 salary moves to TienLuong_DK and TienLuong stays null,
            // the opposite of the TK1_TS case above.
            NsLaoDongModel chosen = PickFirst(new tkDotKeKhai { ma_quy_trinh = "D02_TS" });
            Assert.Equal(5000000, chosen.TienLuong_DK);
            Assert.Null(chosen.TienLuong);
        }
    }
}
