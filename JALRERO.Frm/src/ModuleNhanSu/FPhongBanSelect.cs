/*
 * Modal dialog for picking one department from a UcPhongBan tree. Chọn copies the tree's selected
 * id into MaPhongBan and closes with OK only when that id is not empty; otherwise it warns and
 * stays open. Hủy, which is also the CancelButton, closes with Cancel, so callers should read
 * MaPhongBan or its alias PhongBanID only after an OK result.
 */
using System;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    /// <summary>
    /// Chọn một phòng ban trong cây phòng ban (UcPhongBan) của đơn vị, ví dụ phòng ban nhận các lao động nhập từ excel.
    /// </summary>
    public class FPhongBanSelect : FGiaoDienMau
    {
        private UcPhongBan ucPhongBan;
        private Panel pnlBottom;
        private Button btnChon;
        private Button btnHuy;

        public FPhongBanSelect(string title)
        {
            InitializeComponent();
            Text = title;
        }

        /// <summary>ID của phòng ban được chọn.</summary>
        public string MaPhongBan { get; private set; }

        public string PhongBanID { get { return MaPhongBan; } }

        private void btnChon_Click(object sender, EventArgs e)
        {
            MaPhongBan = ucPhongBan.GetPhongBanSelectId();
            if (string.IsNullOrEmpty(MaPhongBan))
            {
                ZMessageNotify.OkWarning("Chưa chọn phòng ban.", "Thông báo");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            ucPhongBan = new UcPhongBan { Dock = DockStyle.Fill };
            pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnChon = new Button { Text = "Chọn", Width = 80, Location = new System.Drawing.Point(220, 8) };
            btnHuy = new Button { Text = "Hủy", Width = 80, Location = new System.Drawing.Point(310, 8), DialogResult = DialogResult.Cancel };
            btnChon.Click += btnChon_Click;
            pnlBottom.Controls.AddRange(new Control[] { btnChon, btnHuy });
            Controls.Add(ucPhongBan);
            Controls.Add(pnlBottom);
            CancelButton = btnHuy;
            ClientSize = new System.Drawing.Size(400, 420);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
