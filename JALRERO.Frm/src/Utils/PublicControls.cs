/*
 * Shows or removes a yellow notice panel at the top of a container, with a bold title, a
 * description and an optional image. Any earlier notice with the same name is replaced.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Control dùng chung của màn hình chính
    /// </summary>
    public static class PublicControls
    {
        private const string TenPanelThongBao = "pnlThongBaoTrenFormChinh";

        /// <summary>
        /// Hiện (hoặc gỡ) khung thông báo có tiêu đề và mô tả ở đầu vùng làm việc của màn hình chính
        /// </summary>
        public static void ShowThongBaoTrenFormChinh(Control panel, bool hienThi, string tieuDe, string moTa, Image hinh)
        {
            // For an UltraPanel the notice goes into its ClientArea, where that panel keeps its
            // child controls.
            Control vungChua = panel is UltraPanel ultraPanel ? ultraPanel.ClientArea : panel;
            // Earlier notices are looked up by name among direct children only, then removed and
            // disposed, so a call with hienThi false just clears them.
            Control[] daCo = vungChua.Controls.Find(TenPanelThongBao, false);
            foreach (Control control in daCo)
            {
                vungChua.Controls.Remove(control);
                control.Dispose();
            }
            if (!hienThi)
            {
                return;
            }
            Panel pnlThongBao = new Panel { Name = TenPanelThongBao, Dock = DockStyle.Top, Height = 64, BackColor = Color.LightYellow };
            Label lblTieuDe = new Label { Text = tieuDe, Dock = DockStyle.Top, Height = 24, Font = new Font(pnlThongBao.Font, FontStyle.Bold), ForeColor = Color.Navy };
            Label lblMoTa = new Label { Text = moTa, Dock = DockStyle.Fill };
            // The fill label is added first, so the title docked at the top and the image docked
            // at the left are laid out before it, and it takes the space that is left.
            pnlThongBao.Controls.Add(lblMoTa);
            pnlThongBao.Controls.Add(lblTieuDe);
            if (hinh != null)
            {
                pnlThongBao.Controls.Add(new PictureBox { Image = hinh, Dock = DockStyle.Left, Width = 64, SizeMode = PictureBoxSizeMode.Zoom });
            }
            vungChua.Controls.Add(pnlThongBao);
            // BringToFront puts the new panel in front of the container's other controls, and
            // DoEvents lets pending messages, including painting, run before the method returns.
            pnlThongBao.BringToFront();
            Application.DoEvents();
        }
    }
}
