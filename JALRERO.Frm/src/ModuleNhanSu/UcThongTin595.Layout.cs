/*
 * Adds a row of extra fields to the employee panel at runtime, fills it from _nsLaoDongModel, and
 * joins or splits names using the two name boxes. InitializeThongTinKhac must run before
 * BindThongTinKhac and before anything reads the new fields, because those fields are null until
 * it creates them. Static helpers are also defined here: the signed-in unit code read from
 * CurrentContext, and drop-down item lists built from the ECCNS enum and from the positions stored
 * on the unit's employees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleNhanSu
{
    // The parts of the employee's general panel that its pieces call and none holds: the controls GetNsLaoDong and the
    // address and bank cascades read (.2) beside the layout of .3, their binding, and the name split of the two name boxes.
    public partial class UcThongTin595
    {
        private UltraTextEditor txtNgaySinh;
        private UltraComboEditor cboTinhHKTT;
        private UltraComboEditor cboHuyenHKTT;
        private UltraComboEditor cboXaHKTT;
        private UltraComboEditor cboXaNoiO;
        private UltraComboEditor cboTinh;
        private UltraComboEditor cboNganHang;
        private UltraTextEditor txtTaiKhoan;

        /// <summary>Full name from the family-name and given-name boxes.</summary>
        private string HoTen
        {
            // Each part is trimmed and the joined result is trimmed again, so an empty family name
            // gives just the given name: "" and "B" give "B".
            get { return (txtHo.Text.Trim() + " " + txtTen.Text.Trim()).Trim(); }
        }

        /// <summary>
        /// Returns the family part, meaning everything before the last space: "A B C" gives "A B".
        /// A single word or null gives "".
        /// </summary>
        private static string TachHo(string hoTen)
        {
            hoTen = (hoTen ?? string.Empty).Trim();
            int i = hoTen.LastIndexOf(' ');
            return i < 0 ? string.Empty : hoTen.Substring(0, i);
        }

        /// <summary>
        /// Returns the given part, meaning everything after the last space: "A B C" gives "C". With
        /// no space, LastIndexOf returns -1, so the whole trimmed text is returned.
        /// </summary>
        private static string TachTen(string hoTen)
        {
            hoTen = (hoTen ?? string.Empty).Trim();
            return hoTen.Substring(hoTen.LastIndexOf(' ') + 1);
        }

        private void InitializeThongTinKhac()
        {
            txtNgaySinh = new UltraTextEditor { Name = "txtNgaySinh", Width = 150 };
            cboTinhHKTT = new UltraComboEditor { Name = "cboTinhHKTT", Width = 150 };
            cboHuyenHKTT = new UltraComboEditor { Name = "cboHuyenHKTT", Width = 150 };
            cboXaHKTT = new UltraComboEditor { Name = "cboXaHKTT", Width = 150 };
            cboXaNoiO = new UltraComboEditor { Name = "cboXaNoiO", Width = 150 };
            cboTinh = new UltraComboEditor { Name = "cboTinh", Width = 150 };
            cboNganHang = new UltraComboEditor { Name = "cboNganHang", Width = 150 };
            txtTaiKhoan = new UltraTextEditor { Name = "txtTaiKhoan", Width = 150 };
            // Label and box pairs flow left to right in a strip docked at the bottom. The
            // control's Height grows by the strip's 64 pixels, so the strip adds space instead of
            // taking it from the rest of the panel.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            AddField(panel, "Ngày sinh", txtNgaySinh);
            AddField(panel, "Xã nơi ở", cboXaNoiO);
            AddField(panel, "Hộ khẩu: tỉnh", cboTinhHKTT);
            AddField(panel, "huyện", cboHuyenHKTT);
            AddField(panel, "xã", cboXaHKTT);
            AddField(panel, "Ngân hàng: tỉnh", cboTinh);
            AddField(panel, "ngân hàng", cboNganHang);
            AddField(panel, "Số tài khoản", txtTaiKhoan);
            Controls.Add(panel);
            Height += panel.Height;

            // Each address level uses one handler for both the household and the contact boxes,
            // and the handler tells them apart by sender. cboTinhLienHe and cboHuyenLienHe must
            // already exist when this runs.
            cboTinh.ValueChanged += cboTinh_EditValueChanged;
            cboTinhHKTT.ValueChanged += cboTinhDiaChi_EditValueChanged;
            cboTinhLienHe.ValueChanged += cboTinhDiaChi_EditValueChanged;
            cboHuyenHKTT.ValueChanged += cboHuyenDiaChi_EditValueChanged;
            cboHuyenLienHe.ValueChanged += cboHuyenDiaChi_EditValueChanged;
        }

        private static void AddField(FlowLayoutPanel panel, string text, Control control)
        {
            panel.Controls.Add(new Label { Text = text, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            panel.Controls.Add(control);
        }

        /// <summary>
        /// Order matters here, because each Value assignment fires the cascade handlers. Setting a
        /// province clears and reloads its district list, so the province must be set before the
        /// district and the district before the commune. Likewise cboTinh must be set before
        /// cboNganHang, whose list is loaded by cboTinh's handler. _nsLaoDongModel must be assigned
        /// before this method is called.
        /// </summary>
        private void BindThongTinKhac()
        {
            try
            {
                // Both province boxes receive the full province list; the lower levels are filled
                // by the handlers.
                UICombo.SetDataSource(cboTinhHKTT, IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboTinh, IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
                txtNgaySinh.Text = _nsLaoDongModel.NgaySinh;
                // Through cboTinhDiaChi_EditValueChanged, this also copies the province into
                // cboTinhLienHe when that box is empty.
                cboTinhHKTT.Value = _nsLaoDongModel.Matinh_HK;
                cboHuyenHKTT.Value = _nsLaoDongModel.Mahuyen_HK;
                cboXaHKTT.Value = _nsLaoDongModel.Maxa_HK;
                cboXaNoiO.Value = _nsLaoDongModel.Maxa_NN;
                cboTinh.Value = _nsLaoDongModel.MaTinhNganHang;
                cboNganHang.Value = _nsLaoDongModel.MaNganHang;
                txtTaiKhoan.Text = _nsLaoDongModel.SoTaiKhoan;
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the later boxes unset and is shown in a message
                // box.
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
    }
}

namespace JALRERO.Frm
{
    /// <summary>The signed-in unit's settings the employee panels read: the unit and its default department.</summary>
    internal static class SessionObject
    {
        internal static class ConfigObject
        {
            internal static string MaJALRERO
            {
                // Null when no shared information is loaded; otherwise the unit's IdDonVi.
                get { return CurrentContext.ThongTinChung == null ? null : CurrentContext.ThongTinChung.IdDonVi; }
            }

            internal static string MaPhongBan
            {
                get { return null; }
            }
        }
    }
}

namespace FX.Core.Common
{
    /// <summary>
    /// Drop-down lists of the employee panel: ViTriLamViec holds the birth-date kinds of CCNS (the value its box is
    /// bound to), ChucVu the positions already written on the unit's employees (ChucVu, the value its box is bound to).
    /// </summary>
    internal static class EnumDropDown
    {
        internal sealed class Item
        {
            public object id { get; set; }
            public string ten { get; set; }
        }

        internal static class ViTriLamViec
        {
            internal static IEnumerable<Item> _DropDown()
            {
                // Creates one item per ECCNS value. id is the value boxed as int?, and ten is its
                // Description attribute text, or the member name when there is no attribute.
                return System.Enum.GetValues(typeof(ECCNS)).Cast<ECCNS>().Select(x => new Item
                {
                    id = (int?)(int)x,
                    ten = typeof(ECCNS).GetField(x.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().Select(a => a.Description).FirstOrDefault() ?? x.ToString()
                });
            }
        }

        internal static class ChucVu
        {
            internal static IEnumerable<Item> _DropDown()
            {
                string unit = JALRERO.Frm.SessionObject.ConfigObject.MaJALRERO;
                // Collects the distinct non-empty ChucVu values of employees whose ToChucID equals
                // the current unit code.
                var positions = IoC.Resolve<InsLaoDongService>().Query.Where(x => x.ToChucID == unit && x.ChucVu != null && x.ChucVu != "")
                    .Select(x => x.ChucVu).Distinct().ToList();
                // An empty-string item comes first, followed by the positions in sorted order.
                // Each item uses the same text as both id and ten.
                return new[] { string.Empty }.Concat(positions.OrderBy(x => x)).Select(x => new Item { id = x, ten = x });
            }
        }
    }
}
