using System;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm;
using JALRERO.Frm.ModuleNhanSu;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    [Collection("NHibernateSessionManager")]
    public class EmployeeDetailDebugTmp
    {
        static object F(object o, string n) => o.GetType().GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        static void IoC_Fill(FNhanSuChiTiet595 form, UcThongTin595 panel)
        {
            ((Control)F(panel, "txtHo")).Text = "Nguyễn Văn"; ((Control)F(panel, "txtTen")).Text = "An"; ((Control)F(panel, "txtDienThoai")).Text = "0912345678";
            foreach (var n in new[]{"cboQuocTich","cboDanToc","cboVung","cboPhongBan"}) ((global::Infragistics.Win.UltraWinEditors.UltraComboEditor)F(panel, n)).SelectedIndex = 0;
            ((Control)F(panel, "txtNgaySinh")).Text = "1990"; ((global::Infragistics.Win.UltraWinEditors.UltraComboEditor)F(panel, "cboViTriLamViec")).Value = 2;
        }
        [Fact]
        public void Dbg()
        {
            using (var db = new DataServicesTests())
            {
                FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsPhongBan595Service>().TaoPhongBanTheoTen("DV-01", "admin", "Kế toán");
                CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A" });
                AppDomain.CurrentDomain.FirstChanceException += (s, e) => System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", e.Exception.ToString() + "\n----\n");
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { var b = f.Controls.OfType<Button>().FirstOrDefault(); if (b != null && !(f is FNhanSuChiTiet595)) b.PerformClick(); } };
                timer.Start();
                System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "START\n");
                using (var form = new FNhanSuChiTiet595(null)) { form.Show(); Application.DoEvents();
                    var panel = (UcThongTin595)typeof(FNhanSuChiTiet595).GetField("ucThongTin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    foreach (var n in new[]{"cboQuocTich","cboDanToc","cboVung","cboPhongBan","cboGioiTinh","cboViTriLamViec","cboChucDanh"}) {
                        var c = (global::Infragistics.Win.UltraWinEditors.UltraComboEditor)typeof(UcThongTin595).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                        System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", n + " items=" + c.Items.Count + " value=" + c.Value + "\n");
                    }
                    IoC_Fill(form, panel);
                    System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "V1=" + panel.ValidateData() + " V2=" + panel.ValidateNgayThangNamSinh() + "\n");
                    var ep = (ErrorProvider)typeof(UcThongTin595).GetField("errorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                    foreach (Control c in panel.Controls) if (!string.IsNullOrEmpty(ep.GetError(c))) System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "ERR " + c.GetType().Name + " " + c.Location + " " + ep.GetError(c) + "\n");
                    try {
                      var j = (JALRERO.Frm.ModuleNhanSu595.UcThongTinJALRERO)F(form, "ucThongTinJALRERO");
                      var q = (UcQuaTrinhDong595)F(form, "ucQuaTrinhDong");
                      System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "J=" + j.ValidateTuThangNamDenThangNam() + " Q=" + q.ValidateData() + "\n");
                      panel.GetNsLaoDong(); j.GetNsLaoDong();
                      System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "got\n");
                      var m = form.NsLaoDong;
                      var ok = new JALRERO.Service595.Model.NsLaoDongModel_Service().UpdateAll(m, new System.Collections.Generic.List<Guid>(), q.GetQuaTrinhDong(), q.GetQuaTrinhDongDeleted());
                      System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "saved=" + ok + "\n");
                    } catch (Exception ex) { System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", ex.ToString()); }
                    System.IO.File.AppendAllText("/tmp/pers-dbg/ex.txt", "SAVE\n");
                    ((Button)typeof(FNhanSuChiTiet595).GetField("btnGhi", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick();
                }
                timer.Dispose();
                CurrentContext.Clear();
            }
        }
    }
}
