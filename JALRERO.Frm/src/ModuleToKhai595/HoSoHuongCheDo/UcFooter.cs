/*
 * Builds a fixed 671×63 bar whose right-to-left flow panel places Đóng at the right edge, then
 * Xóa, then Đồng ý. Tab order runs the other way, starting at Đồng ý.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    /// <summary>
    /// Button bar at the foot of a supporting-dossier dialog: accept (save), delete and close.
    /// FormDialogBase.AddButton wires the three buttons to the dialog's Save, Xoa and Close.
    /// </summary>
    public class UcFooter : UserControl
    {
        public Button btnDongY;
        public Button btnXoa;
        public Button btnDong;
        private FlowLayoutPanel pnlButtons;

        public UcFooter()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pnlButtons = new FlowLayoutPanel();
            btnDong = new Button();
            btnXoa = new Button();
            btnDongY = new Button();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Padding = new Padding(8);
            pnlButtons.Controls.Add(btnDong);
            pnlButtons.Controls.Add(btnXoa);
            pnlButtons.Controls.Add(btnDongY);
            btnDong.Name = "btnDong";
            btnDong.Size = new Size(100, 32);
            btnDong.Text = "Đóng";
            btnDong.TabIndex = 2;
            btnXoa.Name = "btnXoa";
            btnXoa.Size = new Size(100, 32);
            btnXoa.Text = "Xóa";
            btnXoa.TabIndex = 1;
            btnDongY.Name = "btnDongY";
            btnDongY.Size = new Size(100, 32);
            btnDongY.Text = "Đồng ý";
            btnDongY.TabIndex = 0;
            Controls.Add(pnlButtons);
            Name = "UcFooter";
            Size = new Size(671, 63);
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
