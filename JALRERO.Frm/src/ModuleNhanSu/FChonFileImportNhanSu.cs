/*
 * A modal dialog for choosing a staff Excel file and picking either the 595 template or the older
 * one. After the dialog returns OK, callers read FilePath and IsExcel595, or one of their
 * forwarding aliases.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    /// <summary>
    /// Chọn file Excel nhân sự và mẫu của file trước khi nhập (FImportExcel595).
    /// Mẫu 595 (file tải từ màn hình nhân sự, cột theo MappingFiles) hoặc mẫu cũ (Template_30..240).
    /// </summary>
    public class FChonFileImportNhanSu : FGiaoDienMau
    {
        private TextBox txtFile;
        private Button btnChonFile;
        private RadioButton rdoMau595;
        private RadioButton rdoMauCu;
        private Button btnDongY;
        private Button btnHuy;

        public FChonFileImportNhanSu()
        {
            InitializeComponent();
        }

        /// <summary>Đường dẫn file excel được chọn.</summary>
        public string FilePath
        {
            get { return txtFile.Text.Trim(); }
            set { txtFile.Text = value; }
        }

        /// <summary>File theo mẫu 595.</summary>
        public bool IsExcel595
        {
            get { return rdoMau595.Checked; }
            set { rdoMau595.Checked = value; rdoMauCu.Checked = !value; }
        }

        /// <summary>
        /// These four properties only forward to FilePath or IsExcel595 and keep no state of their
        /// own.
        /// </summary>
        public string FileImportNhanSu { get { return FilePath; } }
        public string FilePathImport { get { return FilePath; } }
        public bool m_SqlConfig { get { return IsExcel595; } }
        public bool ChuyenMaNhomThanhMaTimKiemJALRERO { get { return IsExcel595; } }

        private void btnChonFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx|Tất cả (*.*)|*.*";
                // The path changes only on OK, so cancelling the picker keeps whatever was already
                // typed.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    FilePath = dialog.FileName;
            }
        }

        private void btnDongY_Click(object sender, EventArgs e)
        {
            // An empty or wrong path shows a warning and leaves the dialog open instead of
            // returning OK.
            if (!File.Exists(FilePath))
            {
                ZMessageNotify.OkWarning("Chưa chọn file excel hoặc file không tồn tại.", "Thông báo");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The 595 radio starts checked. Enter runs the OK check through AcceptButton, and Esc or
        /// Hủy closes with Cancel because btnHuy carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            txtFile = new TextBox { Location = new System.Drawing.Point(12, 15), Width = 360 };
            btnChonFile = new Button { Location = new System.Drawing.Point(380, 13), Width = 80, Text = "Chọn file" };
            rdoMau595 = new RadioButton { Location = new System.Drawing.Point(12, 48), AutoSize = true, Checked = true, Text = "File theo mẫu nhân sự 595" };
            rdoMauCu = new RadioButton { Location = new System.Drawing.Point(12, 72), AutoSize = true, Text = "File theo mẫu cũ" };
            btnDongY = new Button { Location = new System.Drawing.Point(300, 105), Width = 75, Text = "Đồng ý" };
            btnHuy = new Button { Location = new System.Drawing.Point(385, 105), Width = 75, Text = "Hủy", DialogResult = DialogResult.Cancel };
            btnChonFile.Click += btnChonFile_Click;
            btnDongY.Click += btnDongY_Click;
            Controls.AddRange(new Control[] { txtFile, btnChonFile, rdoMau595, rdoMauCu, btnDongY, btnHuy });
            AcceptButton = btnDongY;
            CancelButton = btnHuy;
            ClientSize = new System.Drawing.Size(472, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Chọn file excel nhân sự";
        }
    }
}
