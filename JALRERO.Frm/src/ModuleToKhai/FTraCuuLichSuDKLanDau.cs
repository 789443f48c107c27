/*
 * A small lookup window: the user types a tax code and presses the button, and the grid below is
 * filled with that code's first-registration history from the gateway. The form builds its
 * controls in code, and its only state is the text box and the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.ModuleToKhai
{
    /// <summary>
    /// History of the Hà Nội first registrations (opened from FDangKyLanDauHN_595): the gateway lists those of a tax code
    /// (ConnectGateway.GetListTraCuuDKLanDau), one LichSuDKLanDau row each.
    /// </summary>
    public class FTraCuuLichSuDKLanDau : Form
    {
        private readonly UltraTextEditor txtMaSoThue = new UltraTextEditor();
        private readonly DataGridView grdLichSu = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public FTraCuuLichSuDKLanDau()
        {
            var lblMaSoThue = new UltraLabel { Text = "Mã số thuế", Location = new Point(12, 15), Size = new Size(90, 20) };
            var btnTraCuu = new UltraButton { Text = "Tra cứu", Location = new Point(330, 10), Size = new Size(90, 26) };
            txtMaSoThue.SetBounds(105, 12, 215, 22);
            grdLichSu.SetBounds(12, 46, 660, 300);
            grdLichSu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The text is trimmed before the query, so "  0101  " is looked up as "0101". The
            // gateway call runs on the UI thread, so the window stays unresponsive until it
            // returns.
            btnTraCuu.Click += (s, e) => grdLichSu.DataSource = TraCuu(txtMaSoThue.Text.Trim());
            Controls.AddRange(new Control[] { lblMaSoThue, txtMaSoThue, btnTraCuu, grdLichSu });
            ClientSize = new Size(684, 358);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tra cứu lịch sử đăng ký lần đầu";
        }

        /// <summary>The first registrations of a tax code, as the history shows them.</summary>
        public static List<LichSuDKLanDau> TraCuu(string maSoThue)
        {
            // When a record has no filing number (so_ho_so is null), the gateway record's ID is
            // shown in its place. Each gateway record becomes exactly one row, in the order the
            // gateway returned them.
            return ConnectGateway.GetListTraCuuDKLanDau(maSoThue).Select(d => new LichSuDKLanDau
            {
                Ngay = d.ngay_dang_ky,
                SoHoSo = d.so_ho_so ?? d.ID,
                Email = d.email,
                TrangThai = d.amnd_state,
                KQXuLy = d.mo_ta_ket_qua
            }).ToList();
        }
    }
}
