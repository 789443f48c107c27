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
    /// The transaction history (main-window entry "718", FLichSuGiaoDich), opened from the main window on the stand-in
    /// gateway's records of the logged-in unit. Runs in the gateway client's domain under Xvfb; message boxes are answered OK.
    /// </summary>
    [Collection("Gateway")]
    public class TransactionHistoryTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly GatewayFixture gateway;

        public TransactionHistoryTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>The program's database and reference lists, the logged-in unit's context; sends <paramref name="dossiers"/> dossiers.</summary>
        private static void OpenProgram(int dossiers)
        {
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            string password = (string)AppDomain.CurrentDomain.GetData("password");
            AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            string db = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6");
            DataServicesTests.OpenProgramDatabase(db);
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(db);
            var message = new MessageReturn();
            string unit = ConnectGateway.DangNhap(GatewayFixture.User, password, ref message).to_chuc_id;
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = unit, MaDonVi = "TA0001A", MaSoThue = "0100000000", currentVersion = 1.0 });
            string file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Hoso/>");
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
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible).ToList())
                {
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (ok != null)
                    {
                        // Mono's message box paints its text itself (field msgbox_text)
                        FieldInfo text = box.GetType().GetField("msgbox_text", Private);
                        shown.Add(text != null ? (string)text.GetValue(box) : box.Text);
                        ok.PerformClick();
                    }
                    else if (onOtherForm != null && !(box is FMainNew) && !(box is FLoading1))
                    {
                        onOtherForm(box);
                    }
                }
            };
            timer.Start();
            try
            {
                using (var main = new FMainNew())
                {
                    step(main, ((UltraPanel)typeof(FMainNew).GetField("splitContainer2", Private).GetValue(main)).ClientArea);
                }
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>Presses a button of a screen (its handler: the main window is not shown, so the buttons can't take a click).</summary>
        private static void Press(object screen, string handler)
        {
            screen.GetType().GetMethod(handler, Private).Invoke(screen, new object[] { screen, EventArgs.Empty });
        }

        private static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, Private).GetValue(screen);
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
                    Press(history, "uciLast_Click");
                    lastPage = Field<Label>(history, "lblTrang").Text;
                    Press(history, "uciNext_Click");
                    pageShown = Field<Label>(history, "lblTrang").Text;
                    rows = history.DanhSachGiaoDich.Count;
                });

                string[] page = lastPage.Split('/');
                Assert.True(int.Parse(page[1]) >= 2, lastPage);
                Assert.Equal(page[1], page[0]);
                Assert.Equal(lastPage, pageShown);
                Assert.True(rows > 0);
                Assert.DoesNotContain("Không tìm thấy dữ liệu", shown);
            });
        }
    }
}
