using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Phục hồi dữ liệu từ một bản sao lưu (GuiResInfoMng.DoRestore), chọn trong thư mục sao lưu hoặc từ file.
    /// </summary>
    public class FRestore : Form
    {
        private Label lblThuMuc;
        private TextBox txtThuMuc;
        private Button btnChonThuMuc;
        private DataGridView grdFileBackup;
        private Button btnChonFile;
        private Button btnSaoLuu;
        private Button btnPhucHoi;
        private Button btnDong;

        public FRestore()
        {
            InitializeComponent();
            string thuMuc;
            GuiResInfoMng.Instance.ReadFromRegistry(GuiResInfoMng.Instance.REGISTRY_BACKUP_FOLDER_KEY, out thuMuc);
            txtThuMuc.Text = string.IsNullOrEmpty(thuMuc) ? Path.Combine(Application.StartupPath, GuiResInfoMng.Instance.DEFAULT_FOLDER) : thuMuc;
            HienThiNutSaoLuuTheoLan = false;
            LoadDanhSachFile();
        }

        /// <summary>
        /// Hiện nút sao lưu ngay (sao lưu theo lần) trên form phục hồi
        /// </summary>
        public bool HienThiNutSaoLuuTheoLan
        {
            get { return btnSaoLuu.Visible; }
            set { btnSaoLuu.Visible = value; }
        }

        /// <summary>
        /// Khởi động lại chương trình sau khi phục hồi thành công
        /// </summary>
        public bool IsRestartAfterRestore { get; set; }

        public void LoadDanhSachFile()
        {
            DataTable dtFileBackup;
            string thongBao;
            try
            {
                thongBao = GuiResInfoMng.Instance.GetListFileBackup(txtThuMuc.Text, out dtFileBackup);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                return;
            }
            grdFileBackup.DataSource = dtFileBackup;
            btnPhucHoi.Enabled = string.IsNullOrEmpty(thongBao) && dtFileBackup.Rows.Count > 0;
        }

        /// <summary>
        /// Phục hồi từ file sao lưu; trả về thông báo lỗi, rỗng khi thành công
        /// </summary>
        public string PhucHoi(string fileBackup)
        {
            string thongBao = GuiResInfoMng.Instance.DoRestore(Application.StartupPath, fileBackup);
            if (thongBao.Length > 0)
            {
                ZMessageNotify.OkError(thongBao, "Thông báo");
                return thongBao;
            }
            ZMessageNotify.OkInformation("Phục hồi dữ liệu thành công!", "Thông báo");
            DialogResult = DialogResult.OK;
            if (IsRestartAfterRestore)
            {
                Application.Restart();
            }
            return thongBao;
        }

        private void btnPhucHoi_Click(object sender, EventArgs e)
        {
            if (grdFileBackup.CurrentRow == null)
                return;
            string fileName = Convert.ToString(grdFileBackup.CurrentRow.Cells["FileName"].Value);
            if (ZMessageNotify.YesNoQuestion("Dữ liệu hiện tại sẽ bị thay thế bởi bản sao lưu " + fileName + ". Bạn có muốn phục hồi không?", "Xác nhận") != DialogResult.Yes)
                return;
            PhucHoi(Path.Combine(txtThuMuc.Text.Trim(), fileName));
        }

        private void btnChonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "File sao lưu (*.soldalix;*.db;*.rar)|*.soldalix;*.db;*.rar";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                PhucHoi(dialog.FileName);
            }
        }

        private void btnChonThuMuc_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = txtThuMuc.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtThuMuc.Text = dialog.SelectedPath;
                LoadDanhSachFile();
            }
        }

        private void btnSaoLuu_Click(object sender, EventArgs e)
        {
            string maDonVi = CurrentContext.ThongTinChung != null ? CurrentContext.ThongTinChung.MaDonVi : "";
            string thongBao = GuiResInfoMng.Instance.DoBackup(Application.StartupPath, txtThuMuc.Text.Trim(), maDonVi);
            if (thongBao.Length > 0)
            {
                ZMessageNotify.OkError(thongBao, "Thông báo");
            }
            else
            {
                ZMessageNotify.OkInformation("Sao lưu dữ liệu thành công!", "Thông báo");
            }
            LoadDanhSachFile();
        }

        private void InitializeComponent()
        {
            lblThuMuc = new Label();
            txtThuMuc = new TextBox();
            btnChonThuMuc = new Button();
            grdFileBackup = new DataGridView();
            btnChonFile = new Button();
            btnSaoLuu = new Button();
            btnPhucHoi = new Button();
            btnDong = new Button();
            ((System.ComponentModel.ISupportInitialize)grdFileBackup).BeginInit();
            SuspendLayout();
            lblThuMuc.Location = new Point(12, 15);
            lblThuMuc.Size = new Size(110, 20);
            lblThuMuc.Text = "Thư mục sao lưu:";
            txtThuMuc.Location = new Point(124, 12);
            txtThuMuc.Size = new Size(380, 20);
            btnChonThuMuc.Location = new Point(510, 10);
            btnChonThuMuc.Size = new Size(60, 24);
            btnChonThuMuc.Text = "...";
            btnChonThuMuc.Click += btnChonThuMuc_Click;
            grdFileBackup.Location = new Point(12, 42);
            grdFileBackup.Size = new Size(558, 240);
            grdFileBackup.ReadOnly = true;
            grdFileBackup.AllowUserToAddRows = false;
            grdFileBackup.AllowUserToDeleteRows = false;
            grdFileBackup.MultiSelect = false;
            grdFileBackup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdFileBackup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            btnChonFile.Location = new Point(12, 292);
            btnChonFile.Size = new Size(120, 25);
            btnChonFile.Text = "Chọn file khác...";
            btnChonFile.Click += btnChonFile_Click;
            btnSaoLuu.Location = new Point(238, 292);
            btnSaoLuu.Size = new Size(100, 25);
            btnSaoLuu.Text = "Sao lưu ngay";
            btnSaoLuu.Click += btnSaoLuu_Click;
            btnPhucHoi.Location = new Point(364, 292);
            btnPhucHoi.Size = new Size(100, 25);
            btnPhucHoi.Text = "Phục hồi";
            btnPhucHoi.Click += btnPhucHoi_Click;
            btnDong.Location = new Point(470, 292);
            btnDong.Size = new Size(100, 25);
            btnDong.Text = "Đóng";
            btnDong.DialogResult = DialogResult.Cancel;
            CancelButton = btnDong;
            ClientSize = new Size(582, 328);
            Controls.Add(lblThuMuc);
            Controls.Add(txtThuMuc);
            Controls.Add(btnChonThuMuc);
            Controls.Add(grdFileBackup);
            Controls.Add(btnChonFile);
            Controls.Add(btnSaoLuu);
            Controls.Add(btnPhucHoi);
            Controls.Add(btnDong);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Phục hồi dữ liệu";
            Name = "FRestore";
            ((System.ComponentModel.ISupportInitialize)grdFileBackup).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
