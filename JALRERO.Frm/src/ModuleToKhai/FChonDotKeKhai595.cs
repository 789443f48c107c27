using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleToKhai
{
    /// <summary>
    /// Chọn đợt kê khai (tháng/năm) của một thủ tục trước khi mở danh sách tờ khai;
    /// chọn một đợt đã có, hoặc lấy/tạo đợt của tháng/năm đã chọn.
    /// </summary>
    public class FChonDotKeKhai595 : Form
    {
        private readonly string _maQuyTrinh;
        private List<tkDotKeKhai> _danhSachDot = new List<tkDotKeKhai>();

        private Label lblThang;
        private NumericUpDown numThang;
        private Label lblNam;
        private NumericUpDown numNam;
        private ListBox lstDotKeKhai;
        private Button btnDongY;
        private Button btnHuy;

        public FChonDotKeKhai595(string maQuyTrinh, tkDotKeKhai dotKeKhai)
        {
            InitializeComponent();
            _maQuyTrinh = maQuyTrinh;
            DotKeKhai = dotKeKhai;
            DateTime ngay = DateTime.Now;
            numThang.Value = dotKeKhai != null && dotKeKhai.thang >= 1 && dotKeKhai.thang <= 12 ? dotKeKhai.thang : ngay.Month;
            numNam.Value = dotKeKhai != null && dotKeKhai.nam >= numNam.Minimum && dotKeKhai.nam <= numNam.Maximum ? dotKeKhai.nam : ngay.Year;
        }

        /// <summary>
        /// Đợt kê khai đã chọn
        /// </summary>
        public tkDotKeKhai DotKeKhai { get; set; }

        public string MaQuyTrinh => _maQuyTrinh;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                _danhSachDot = IoC.Resolve<ItkDotKeKhaiService>().LayDotKeKhai(CurrentContext.ThongTinChung.IdDonVi, _maQuyTrinh)
                    .OrderByDescending(x => x.nam).ThenByDescending(x => x.thang).ToList();
                lstDotKeKhai.DataSource = _danhSachDot.Select(x => string.Format("Tháng {0:00}/{1} - {2}", x.thang, x.nam, x.ten)).ToList();
                if (DotKeKhai != null)
                {
                    int index = _danhSachDot.FindIndex(x => x.ID == DotKeKhai.ID);
                    lstDotKeKhai.SelectedIndex = index;
                }
                else
                {
                    lstDotKeKhai.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Lấy đợt kê khai của tháng/năm; tạo đợt mới khi chưa có
        /// </summary>
        public tkDotKeKhai LayDotKeKhai(int thang, int nam)
        {
            var thongTin = CurrentContext.ThongTinChung;
            return IoC.Resolve<ItkDotKeKhaiService>()
                .LayDotKeKhai(thongTin.TaiKhoan, thongTin.IdDonVi, _maQuyTrinh, thang, nam, "1", thongTin.DiaBanHN)
                .FirstOrDefault();
        }

        private void lstDotKeKhai_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lstDotKeKhai.SelectedIndex;
            if (index >= 0 && index < _danhSachDot.Count)
            {
                numThang.Value = _danhSachDot[index].thang;
                numNam.Value = _danhSachDot[index].nam;
            }
        }

        private void btnDongY_Click(object sender, EventArgs e)
        {
            try
            {
                int index = lstDotKeKhai.SelectedIndex;
                tkDotKeKhai dot = index >= 0 && index < _danhSachDot.Count
                    && _danhSachDot[index].thang == (int)numThang.Value && _danhSachDot[index].nam == (int)numNam.Value
                    ? _danhSachDot[index]
                    : LayDotKeKhai((int)numThang.Value, (int)numNam.Value);
                if (dot == null)
                {
                    ZMessageNotify.OkError("Không lấy được đợt kê khai!", "Thông báo");
                    return;
                }
                DotKeKhai = dot;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, true, "");
            }
        }

        private void InitializeComponent()
        {
            lblThang = new Label();
            numThang = new NumericUpDown();
            lblNam = new Label();
            numNam = new NumericUpDown();
            lstDotKeKhai = new ListBox();
            btnDongY = new Button();
            btnHuy = new Button();
            ((System.ComponentModel.ISupportInitialize)numThang).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numNam).BeginInit();
            SuspendLayout();
            lblThang.Location = new Point(12, 14);
            lblThang.Size = new Size(50, 20);
            lblThang.Text = "Tháng:";
            numThang.Location = new Point(64, 12);
            numThang.Size = new Size(60, 20);
            numThang.Minimum = 1;
            numThang.Maximum = 12;
            lblNam.Location = new Point(140, 14);
            lblNam.Size = new Size(40, 20);
            lblNam.Text = "Năm:";
            numNam.Location = new Point(182, 12);
            numNam.Size = new Size(80, 20);
            numNam.Minimum = 2000;
            numNam.Maximum = 2100;
            lstDotKeKhai.Location = new Point(12, 42);
            lstDotKeKhai.Size = new Size(340, 160);
            lstDotKeKhai.SelectedIndexChanged += lstDotKeKhai_SelectedIndexChanged;
            lstDotKeKhai.DoubleClick += btnDongY_Click;
            btnDongY.Location = new Point(186, 210);
            btnDongY.Size = new Size(80, 25);
            btnDongY.Text = "Đồng ý";
            btnDongY.Click += btnDongY_Click;
            btnHuy.Location = new Point(272, 210);
            btnHuy.Size = new Size(80, 25);
            btnHuy.Text = "Hủy";
            btnHuy.DialogResult = DialogResult.Cancel;
            AcceptButton = btnDongY;
            CancelButton = btnHuy;
            ClientSize = new Size(364, 246);
            Controls.Add(lblThang);
            Controls.Add(numThang);
            Controls.Add(lblNam);
            Controls.Add(numNam);
            Controls.Add(lstDotKeKhai);
            Controls.Add(btnDongY);
            Controls.Add(btnHuy);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Chọn đợt kê khai";
            Name = "FChonDotKeKhai595";
            ((System.ComponentModel.ISupportInitialize)numThang).EndInit();
            ((System.ComponentModel.ISupportInitialize)numNam).EndInit();
            ResumeLayout(false);
        }
    }
}
