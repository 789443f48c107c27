using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Service595.Model;

namespace JALRERO.Frm.ModuleNhanSu
{
    /// <summary>
    /// The employee detail form: opened by the employee list with null (add) or the row's NsLaoDongModel (edit); it
    /// hosts the detail panels of that one employee (general, insurance, contribution history; the household appendix
    /// panel UcPhuLuc595 is not built, its rows are kept as loaded) and saves them together (NsLaoDongModel_Service.UpdateAll).
    /// DialogResult.OK tells the caller that the employee was saved.
    /// </summary>
    public partial class FNhanSuChiTiet595 : Form
    {
        private readonly NsLaoDongModel_Service service = new NsLaoDongModel_Service();
        private readonly NsLaoDongModel nsLaoDongModel;
        private TabControl tabChiTiet;
        private UcThongTin595 ucThongTin;
        private UcThongTinJALRERO ucThongTinJALRERO;
        private UcQuaTrinhDong595 ucQuaTrinhDong;
        private Button btnGhi;
        private Button btnDong;

        public FNhanSuChiTiet595(NsLaoDongModel nsLaoDong)
        {
            // The list shows the department's name in MaPhongBan: an employee is edited as stored.
            if (nsLaoDong != null && nsLaoDong.ID != Guid.Empty)
                nsLaoDongModel = service.LayThongTinLaoDongVaPhuLuc(nsLaoDong.ID);
            nsLaoDongModel = nsLaoDongModel ?? nsLaoDong ?? new NsLaoDongModel { ToChucID = CurrentContext.ThongTinChung.IdDonVi };
            InitializeComponent();
        }

        /// <summary>The employee the form shows and saves.</summary>
        public NsLaoDongModel NsLaoDong
        {
            get { return nsLaoDongModel; }
        }

        private void InitializeComponent()
        {
            ucThongTin = new UcThongTin595(nsLaoDongModel) { Dock = DockStyle.Fill };
            ucThongTinJALRERO = new UcThongTinJALRERO(nsLaoDongModel) { Dock = DockStyle.Fill };
            ucQuaTrinhDong = new UcQuaTrinhDong595(nsLaoDongModel.ID) { Dock = DockStyle.Fill };
            tabChiTiet = new TabControl { Dock = DockStyle.Fill };
            AddTab("Thông tin chung", ucThongTin);
            AddTab("Thông tin bảo hiểm", ucThongTinJALRERO);
            AddTab("Quá trình đóng", ucQuaTrinhDong);

            btnGhi = new Button { Name = "btnGhi", Text = "Ghi", Width = 90 };
            btnDong = new Button { Name = "btnDong", Text = "Đóng", Width = 90, DialogResult = DialogResult.Cancel };
            btnGhi.Click += btnGhi_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnDong);
            buttons.Controls.Add(btnGhi);

            Controls.Add(tabChiTiet);
            Controls.Add(buttons);
            CancelButton = btnDong;
            ClientSize = new Size(900, 480);
            StartPosition = FormStartPosition.CenterParent;
            Text = nsLaoDongModel.ID == Guid.Empty ? "Thêm mới lao động" : "Thông tin lao động";
        }

        private void AddTab(string text, Control panel)
        {
            var page = new TabPage(text);
            page.Controls.Add(panel);
            tabChiTiet.TabPages.Add(page);
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            if (Ghi())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>Checks every panel, reads them back into the employee and saves it with its appendix and contribution history.</summary>
        private bool Ghi()
        {
            try
            {
                if (!ucThongTin.ValidateData() || !ucThongTin.ValidateNgayThangNamSinh())
                {
                    tabChiTiet.SelectedIndex = 0;
                    return false;
                }
                if (!ucThongTinJALRERO.ValidateTuThangNamDenThangNam())
                {
                    tabChiTiet.SelectedIndex = 1;
                    return false;
                }
                if (!ucQuaTrinhDong.ValidateData())
                {
                    tabChiTiet.SelectedIndex = 2;
                    return false;
                }
                ucThongTin.GetNsLaoDong();
                ucThongTinJALRERO.GetNsLaoDong();
                if (!service.UpdateAll(nsLaoDongModel, new List<Guid>(), ucQuaTrinhDong.GetQuaTrinhDong(), ucQuaTrinhDong.GetQuaTrinhDongDeleted()))
                {
                    ZMessageNotify.OkError("Ghi thông tin lao động không thành công", "Thông báo");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }
    }
}
