using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>
    /// The attachments form's layout (no piece holds it) and the constants its pieces name.
    /// </summary>
    public partial class tkDinhKem : UcBase595
    {
        private UltraValidator ultraValidator1;

        private const string NgayHienThi = "dd/MM/yyyy";
        private const string FilterDoc = "PDF Files (*.pdf)|*.pdf|Image Files (*.jpg;*.jpeg;*.png)|*.jpg;*.jpeg;*.png|";

        /// <summary>File kinds of an attachment, shown by the "xem" cell's image.</summary>
        private static class Constant595
        {
            internal const string TK06 = ".pdf";
            internal const string TK07 = ".docx";
            internal const string BBGNSDHD = ".xlsx";
            internal const string ListFile = ".doc|.xls|.jpg|.jpeg|.png|.bmp|.gif|.tif";
        }

        private static Image GetChonImage() { return Properties.Resources.FileIcon1; }
        private static Image GetEditorButtonImage() { return Properties.Resources.search; }
        private static Image C6Xem() { return Properties.Resources.FileIcon1; }
        private static Image C7Xem() { return Properties.Resources.FileIcon2; }
        private static Image BBGNSDHDXem() { return Properties.Resources.FileIcon3; }
        private static Image XXem2() { return Properties.Resources.FileIcon4; }
        private static Image C6DeleteX() { return Properties.Resources.DeleteIcon; }

        /// <summary>Old marks go once the validator passed; the rows are checked next.</summary>
        private void HighlightValidator(UltraGrid grid)
        {
            Highlight.ClearAllHighlight();
        }

        private void UpdateDataGridView()
        {
            ugDanhSach.UpdateData();
        }

        private void InitializeComponent()
        {
            _mapping = new System.PropertyDefault<D01TS_ThongTin_595_Model>();
            components = new Container();
            ultraValidator1 = new UltraValidator(components);
            ultraLabel1 = new UltraLabel();
            ugDanhSach = new UltraGrid();
            label1 = new Label();
            ((ISupportInitialize)ugDanhSach).BeginInit();
            SuspendLayout();

            ultraLabel1.Dock = DockStyle.Top;
            ultraLabel1.Location = new Point(0, 0);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(800, 24);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "Danh sách tài liệu đính kèm";

            ugDanhSach.Dock = DockStyle.Fill;
            ugDanhSach.Location = new Point(0, 24);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new Size(800, 380);
            ugDanhSach.TabIndex = 1;
            ugDanhSach.ClickCellButton += new CellEventHandler(OnClickCellButton);
            ugDanhSach.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(UgDanhSach_BeforePerformAction);

            label1.Dock = DockStyle.Bottom;
            label1.Location = new Point(0, 404);
            label1.Name = "label1";
            label1.Size = new Size(800, 20);
            label1.TabIndex = 2;
            label1.Text = "Tổng dung lượng file đính kèm không quá 5MB.";

            Controls.Add(ugDanhSach);
            Controls.Add(label1);
            Controls.Add(ultraLabel1);
            Name = "tkDinhKem";
            Size = new Size(800, 424);
            ((ISupportInitialize)ugDanhSach).EndInit();
            ResumeLayout(false);
        }
    }
}
