/*
 * Drives the transaction history, its detail and the registration history screens inside the
 * gateway client's domain, on records sent to the fixture's gateway just before. OpenProgram
 * prepares a new program database, the reference lists, NHibernate and the signed-in context, then
 * sends dossiers. FromMainWindow creates the main window without showing it and runs a step that
 * opens a screen through ChonChucNang, while a 100 ms timer clicks OK on message boxes and hands
 * other open forms to a callback. Private handlers and fields are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.ModuleKetXuat;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using JALRERO.Utils.LSVN;
using JALRERO.Utils.View;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.History
{
    /// <summary>
    /// The transaction history (main-window entry "718", FLichSuGiaoDich), a transaction's detail (FLichSuGiaoDichChiTiet_VN)
    /// and the registration history ("728736567", FDangKyLichSu), opened from the main window on the stand-in gateway's
    /// records of the logged-in unit. Runs in the gateway client's domain under Xvfb; message boxes are answered OK.
    /// </summary>
    [Collection("Gateway")]
    public class TransactionHistoryTests
    {
        /// <summary>
        /// Private instance members: the screens' handlers, labels and fields, and the message
        /// box's msgbox_text.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly GatewayFixture gateway;

        public TransactionHistoryTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>The program's database and reference lists, the logged-in unit's context; sends <paramref name="dossiers"/> dossiers.</summary>
        private static void OpenProgram(int dossiers)
        {
            // These values come from GatewayFixture through SetData, so OpenProgram runs only
            // inside a Run body.
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            string password = (string)AppDomain.CurrentDomain.GetData("password");
            AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            // Each call gets its own database file in the temporary folder, which the fixture
            // deletes on Dispose.
            string db = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6");
            DataServicesTests.OpenProgramDatabase(db);
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(db);
            var message = new MessageReturn();
            // The unit id comes from the gateway's sign-in and goes into the context as IdDonVi,
            // together with the same account and password hash.
            string unit = ConnectGateway.DangNhap(GatewayFixture.User, password, ref message).to_chuc_id;
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = unit, MaDonVi = "TA0001A", MaSoThue = "0100000000", currentVersion = 1.0 });
            string file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Hoso/>");
            // All dossiers reuse one file and differ by name, hoso0, hoso1 and so on; the paging
            // test sends 11 and asserts at least two pages.
            for (int i = 0; i < dossiers; i++)
            {
                EnumMessageReturn sent;
                ConnectGateway.GuiHoSoGiaoDichDienTu(GatewayFixture.User, password, StringUtil.Base64Encode(JsonUtils.Serialize(new TransactionInfo
                {
                    ten_file_ho_so = "hoso" + i, loai_file = ".xml", ma_don_vi = "TA0001A", ma_quy_trinh = "D02_TS", to_chuc_id = unit, ma_co_quan_ql = "00101"
                })), file, out sent);
                Assert.Equal(EnumMessageReturn.Success, sent);
            }
        }

        /// <summary>Runs a step from the main window, answering each message box OK; returns the texts shown.</summary>
        private static List<string> FromMainWindow(Action<FMainNew, Control> step, Action<Form> onOtherForm = null)
        {
            var shown = new List<string>();
            // A WinForms timer ticks on this thread's message loop, so it keeps firing while the
            // step waits in a dialog that runs its own loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms this thread owns; ToList takes a copy because clicking OK or
                // closing a form changes Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible).ToList())
                {
                    // Any form with a button captioned OK, the & mnemonic ignored, is treated as a
                    // message box.
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (ok != null)
                    {
                        // Mono's message box paints its text itself (field msgbox_text)
                        FieldInfo text = box.GetType().GetField("msgbox_text", Private);
                        // Falls back to the form's caption where the field does not exist.
                        shown.Add(text != null ? (string)text.GetValue(box) : box.Text);
                        ok.PerformClick();
                    }
                    else if (onOtherForm != null && !(box is FMainNew) && !(box is FLoading1))
                    {
                        // The main window and the loading form are never passed on; the callback
                        // itself picks the forms it wants and returns for others.
                        onOtherForm(box);
                    }
                }
            };
            timer.Start();
            try
            {
                using (var main = new FMainNew())
                {
                    // The step gets the client area of the private splitContainer2 panel, and the
                    // tests look for the opened screen among its controls.
                    step(main, ((UltraPanel)typeof(FMainNew).GetField("splitContainer2", Private).GetValue(main)).ClientArea);
                }
            }
            finally
            {
                // Disposed in finally, so a failing step doesn't leave the timer clicking on forms
                // of later tests in this domain.
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>
        /// Puts a column file the build ships beside the program (path relative to the program's folder) where the screen
        /// looks under the test host (Application.StartupPath is the host's folder); removes it again after the step.
        /// </summary>
        private static void WithShippedFile(string relative, Action step)
        {
            // The target is resolved from Application.StartupPath and the source from the domain's
            // BaseDirectory, so a relative path starting with .. leaves each folder the same way.
            string target = Path.GetFullPath(Path.Combine(Application.StartupPath, relative));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative)), target, true);
            try
            {
                step();
            }
            finally
            {
                // Deleted even when the step throws.
                File.Delete(target);
            }
        }

        /// <summary>Presses a button of a screen (its handler: the main window is not shown, so the buttons can't take a click).</summary>
        private static void Press(object screen, string handler)
        {
            // The screen itself is the sender and the arguments are empty; a wrong handler name
            // ends in a NullReferenceException, as does a wrong field name in Field.
            screen.GetType().GetMethod(handler, Private).Invoke(screen, new object[] { screen, EventArgs.Empty });
        }

        private static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, Private).GetValue(screen);
        }

        /// <summary>The visible columns of a grid's first band, by position, with their captions.</summary>
        private static List<string> VisibleCaptions(UltraGrid grid)
        {
            // For example, columns a and b at VisiblePosition 1 and 0 give "b=…" then "a=…"; the
            // tests compare these key=caption strings with the expected layout.
            return grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden)
                .OrderBy(c => c.Header.VisiblePosition).Select(c => c.Key + "=" + c.Header.Caption).ToList();
        }

        [Fact]
        public void History_NextOnTheLastPage_StaysOnTheLastPage()
        {
            gateway.Run(() =>
            {
                OpenProgram(11);
                string pageShown = null, lastPage = null;
                int rows = 0;
                List<string> shown = FromMainWindow((main, panel) =>
                {
                    main.ChonChucNang("718");
                    FLichSuGiaoDich history = panel.Controls.OfType<FLichSuGiaoDich>().Single();
                    history.LoadForm(); // its "Tìm" button
                    // Last and then Next: pressing Next on the last page must change neither the
                    // page label nor leave the page empty.
                    Press(history, "uciLast_Click");
                    lastPage = Field<Label>(history, "lblTrang").Text;
                    Press(history, "uciNext_Click");
                    pageShown = Field<Label>(history, "lblTrang").Text;
                    rows = history.DanhSachGiaoDich.Count;
                });

                // The label reads current/total; for "2/2" the test needs a total of at least 2
                // and the current page equal to it.
                string[] page = lastPage.Split('/');
                Assert.True(int.Parse(page[1]) >= 2, lastPage);
                Assert.Equal(page[1], page[0]);
                Assert.Equal(lastPage, pageShown);
                Assert.True(rows > 0);
                // Every message box text is recorded by the timer, and this one must not be among
                // them.
                Assert.DoesNotContain("Không tìm thấy dữ liệu", shown);
            });
        }

        [Fact]
        public void TransactionDetail_ShowsTheGatewaysStepsUnderTheirCaptions()
        {
            gateway.Run(() =>
            {
                OpenProgram(1);
                List<string> captions = null;
                List<Item> steps = null;
                List<string> shown = null;
                // The detail screen's column layout is copied from the shipped XMLSetting file for
                // the duration of the step.
                WithShippedFile(Path.Combine("..", "XMLSetting", "GridColumns_FLichSuGiaoDichChiTiet_VN.xml"), () => shown = FromMainWindow((main, panel) =>
                {
                    main.ChonChucNang("718");
                    FLichSuGiaoDich history = panel.Controls.OfType<FLichSuGiaoDich>().Single();
                    history.LoadForm(); // its "Tìm" button
                    // the user presses "Chi tiết" on the newest transaction
                    UltraGridRow row = history.ugDanhSach.Rows.Cast<UltraGridRow>().First();
                    // The private cell-button handler is called directly with the row's chi_tiet
                    // cell, as a click on that button would call it.
                    typeof(FLichSuGiaoDich).GetMethod("ugDanhSach_ClickCellButton", Private)
                        .Invoke(history, new object[] { history.ugDanhSach, new CellEventArgs(row.Cells["chi_tiet"]) });
                }, form =>
                {
                    var detail = form as FLichSuGiaoDichChiTiet_VN;
                    // Other forms, and the detail before its grid is bound to a List<Item>, are
                    // skipped, and a later tick looks again.
                    if (detail == null || !(detail.ugDanhSach.DataSource is List<Item>))
                        return;
                    steps = (List<Item>)detail.ugDanhSach.DataSource;
                    captions = VisibleCaptions(detail.ugDanhSach);
                    detail.Close();
                }));

                // If the detail never appeared, the failure shows the message box texts that were
                // recorded instead.
                Assert.True(steps != null, string.Join("\n", shown));
                Assert.Equal("Cổng đã tiếp nhận hồ sơ", steps.Single().result);
                // The six visible columns in display order, each as key=caption.
                Assert.Equal(new[]
                {
                    "workDate=Thời gian xử lý - 1", "unit=Đơn vị xử lý - 2", "staff=Cán bộ xử lý - 3", "result=Kết quả xử lý - 4",
                    "PhongJALRERO_XuLy=Phòng xử lý - 5", "NoiDungXuLy=Nội dung xử lý - 6"
                }, captions);
                // No message box may have appeared at any point of the step.
                Assert.Empty(shown);
            });
        }

        [Fact]
        public void RegistrationHistory_ShowsItsColumnsUnderTheirCaptions_ARowsButtonOpensItsDetail()
        {
            gateway.Run(() =>
            {
                // No dossiers are sent; this test sends two registrations of its own.
                OpenProgram(0);
                string password = (string)AppDomain.CurrentDomain.GetData("password");
                string signed = Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N") + ".xml");
                File.WriteAllText(signed, "<ToKhai/>");
                foreach (string email in new[] { "a@b.vn", "c@d.vn" })
                {
                    EnumMessageReturn sent;
                    ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, password, StringUtil.Base64Encode(JsonUtils.Serialize(new DataObject.DangKyDichVuBase
                    {
                        ten_to_chuc = "Công ty thử nghiệm", ma_don_vi = "TA0001A", ma_co_quan_ql = "00101", so_serial = "01", email = email, ten_chu_the_cts = "CONG TY THU NGHIEM", dang_hoat_dong = email == "a@b.vn"
                    })), signed, out sent);
                }
                List<string> captions = null, shown = null, detail = null, row = null;
                // The expected office column below holds a name, not the code 00101 that was sent,
                // and that name comes from the list at this path.
                CQBHXHCL.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "danhmuc", "cqbhxh.data"); // the offices beside the program
                WithShippedFile(Path.Combine("Cauhinhcot", "FDangKyLichSu_ugDanhSach.xml"), () => shown = FromMainWindow((main, panel) =>
                {
                    main.ChonChucNang("728736567");
                    FDangKyLichSu history = panel.Controls.OfType<FDangKyLichSu>().Single();
                    history.LoadLichSuDangKy(); // its "Tải lại" button
                    captions = VisibleCaptions(history.ugDanhSach);
                    // Reads the second row's values for the five columns after stt, by key;
                    // "email=Email - 5", for example, gives the key email.
                    row = captions.Skip(1).Take(5).Select(c => Convert.ToString(history.ugDanhSach.Rows[1].Cells[c.Split('=')[0]].Value)).ToList();
                    // the user clicks the second row's "Chi tiết" button
                    DataGridView view = history.ugDanhSach.Controls.OfType<DataGridView>().First();
                    // The grid contains a DataGridView; its protected OnCellContentClick is raised
                    // for the chi_tiet column at index 1, the second row, as clicking that cell's
                    // content would raise it.
                    typeof(DataGridView).GetMethod("OnCellContentClick", Private).Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns["chi_tiet"].Index, 1) });
                }, form =>
                {
                    if (!(form is JALRERO.Frm.ModuleGiaoDichDienTu.FDangKyLichSu_ChiTiet))
                        return;
                    // The detail's five labels are read in the same order as the row's five
                    // columns, so the two lists can be compared whole.
                    detail = new[] { "lblThoiGianGui", "lblCoQuanQuanLy", "lblTenChuThe", "lblEmail", "lblTenLoi" }.Select(name => Field<Label>(form, name).Text).ToList();
                    form.Close();
                }));

                Assert.Equal(new[]
                {
                    "stt=STT - 1", "thoi_gian_gui_jalrero=Thời gian gửi - 2", "ten_co_quan_ql=Cơ quan JALRERO quản lý - 3",
                    "ten_chu_the_cts=Tên chủ thể chứng thư số - 4", "email=Email - 5", "ten_loi=Trạng thái - 6", "chi_tiet=Chi tiết - 7"
                }, captions);
                Assert.Equal(new[] { "Bảo hiểm xã hội quận Ba Đình", "CONG TY THU NGHIEM", "a@b.vn", "Đã tiếp nhận: đang sử dụng dịch vụ" }, row.Skip(1));
                // The detail must show exactly the values of the row whose button was clicked,
                // including its time sent.
                Assert.Equal(row, detail);
                Assert.Empty(shown);
            });
        }
    }
}
