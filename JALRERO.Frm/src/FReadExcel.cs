/*
 * A modal dialog of fixed size lets the user pick one .xls or .xlsx file and read it into a
 * DataTable, plus a DataSet of named sheets when a name table is given. The open button only fills
 * the read-only path box. Reading happens on accept: a worker thread reads while a loading form is
 * shown modally, and the worker closes that form when it finishes. If reading fails, the error is
 * shown and the dialog stays open. Otherwise AddNew is set from the option set and the dialog
 * closes with OK, and the caller reads dt and dtSetAllSheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Utils;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm
{
    /// <summary>
    ///     Class Form dùng để chọn file excel và đọc dữ liệu
    /// </summary>
    public class FReadExcel : FGiaoDienMau
    {
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnAccept;
        private Infragistics.Win.Misc.UltraButton btnChooseExcel;
        private UltraTextEditor tbxPathExcel;
        private UltraLabel ultraLabel1;
        private IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox guidanceBox;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;

        /// <summary>
        /// True only when the second option item (index 1) is checked at the moment accept
        /// succeeds.
        /// </summary>
        public bool AddNew { get; private set; }

        /// <summary>
        /// Header row index passed to ExcelToDataTable for the single-table read.
        /// </summary>
        private int _startRowIndexHeader;
        /// <summary>
        /// Assigned on the worker thread; keeps its earlier value, null at first, if reading throws
        /// before the assignment.
        /// </summary>
        public DataTable dt;

        /// <summary>
        /// Starts empty and is replaced only when _nameTable has entries, so callers that give no
        /// name table get an empty set.
        /// </summary>
        public DataSet dtSetAllSheet;

        /// <summary>
        /// Maps each sheet name to its header row index; each entry becomes one ExcelSheet whose
        /// sheet name and table name are both the key.
        /// </summary>
        private Dictionary<String, Int32> _nameTable;

        /// <summary>
        ///     Khởi tạo
        /// </summary>
        public FReadExcel(int startRowIndexHeader, Dictionary<String, Int32> nameTable = null)
        {
            dtSetAllSheet = new DataSet();
            InitializeComponent();
            _nameTable = nameTable;
            _startRowIndexHeader = startRowIndexHeader;
            // Runs after InitializeComponent so the controls it orders already exist.
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
        }

        /// <summary>
        ///     Thực hiện chọn file khi nhấn nút mở file excel
        /// </summary>
        private void btnChooseExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "Microsoft Office Excel|*.xls;*.xlsx";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = (string) UnicodeConverter.ShouldConvertUnicodeToTCVN("Chọn file excel cần nhập", SystemFonts.CaptionFont.SystemFontName);
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Limit is 25,000,000 bytes; a 30,000,000-byte file gets the warning and leaves the
            // path box unchanged.
            if (new FileInfo(openFileDialog.FileName).Length > Convert.ToInt64(25000000))
            {
                ZMessageNotify.OkWarning("Dung lượng file quá lớn, hãy chia nhỏ ra.", "Thông Báo");
                return;
            }

            String extension = Path.GetExtension(openFileDialog.FileName);
            if (extension == null)
            {
                return;
            }

            // Lower-casing first lets ".XLSX" pass, since Contains is case-sensitive.
            if (!extension.ToLower().Contains("xls"))
            {
                return;
            }

            // The path box is read-only, so this is the only way a path reaches it.
            tbxPathExcel.Text = openFileDialog.FileName;
        }

        /// <summary>
        ///     Đọc file excel trong luồng riêng, trả về true nếu có lỗi
        /// </summary>
        private Boolean ReadExcel(String pathexcel)
        {
            // checkRead and exLog are written by the worker and read only after Join, so their
            // final values are seen.
            bool checkRead = false;
            Exception exLog = null;
            FLoading1 waitingForm = new FLoading1();

            Thread thread = new Thread(() =>
            {
                try
                {
                    ExcelProcess excelProcess = new ExcelProcess(tbxPathExcel.Text);
                    // Reading is raised on the worker, so each progress message goes through
                    // ThreadProcess.MyInvoke with this form instead of touching the loading form
                    // directly.
                    excelProcess.Reading += (sender, e) =>
                    {
                        ThreadProcess.MyInvoke(this, () => waitingForm.Update(e.Message));
                    };
                    dt = excelProcess.ExcelToDataTable(pathexcel, _startRowIndexHeader, false, 0, "");
                    if (_nameTable != null && _nameTable.Count > 0)
                    {
                        List<ExcelSheet> sheets = new List<ExcelSheet>();
                        foreach (KeyValuePair<String, Int32> item in _nameTable)
                        {
                            ExcelSheet sheet = new ExcelSheet();
                            sheet.SheetName = item.Key;
                            sheet.StartRowIndexHeader = item.Value;
                            sheet.NameDataTable = item.Key;
                            sheets.Add(sheet);
                        }
                        dtSetAllSheet = excelProcess.ExcelToDataTableMutilSheet(pathexcel, sheets);
                    }
                }
                catch (Exception ex)
                {
                    checkRead = true;
                    exLog = ex;
                }
                finally
                {
                    // Closing in finally ends the ShowDialog below on success and failure alike;
                    // without it the dialog would never return.
                    ThreadProcess.MyInvoke(this, () => waitingForm.Close());
                }
            });
            thread.Start();
            // Blocks this method until the worker closes the loading form, while still pumping
            // messages so the invoked updates can run.
            waitingForm.ShowDialog(this);
            thread.Join();
            waitingForm.Dispose();

            if (exLog != null)
            {
                ShowLogWinForm.ShowException_MessageBox(exLog, false, "");
            }
            // True means failure, and the error has already been shown.
            return checkRead;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbxPathExcel.Text))
            {
                ZMessageNotify.OkWarning("Tên Sheet không được để trống", "Thông Báo");
                return;
            }

            // On failure the dialog stays open so the user can pick another file and retry.
            if (ReadExcel(tbxPathExcel.Text))
            {
                return;
            }

            this.AddNew = ultraOptionSet1.CheckedIndex == 1;
            // Setting DialogResult on a modal form closes it and tells the caller to read dt and
            // dtSetAllSheet.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enter, Escape and F3 press accept, cancel and open. The key is still passed to the base
        /// handler, whose result is returned. An exception from a button handler is shown instead
        /// of being thrown.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Return)
                {
                    btnAccept.PerformClick();
                }
                else if (keyData == Keys.Escape)
                {
                    btnCancel.PerformClick();
                }
                else if (keyData == Keys.F3)
                {
                    btnChooseExcel.PerformClick();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form's minimum and maximum size are both 422 by 194, so it cannot be resized, and
        /// the option set starts with index 0 checked, which leaves AddNew false unless the user
        /// changes it.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FReadExcel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnAccept = new Infragistics.Win.Misc.UltraButton();
            this.btnChooseExcel = new Infragistics.Win.Misc.UltraButton();
            this.tbxPathExcel = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.guidanceBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((ISupportInitialize)(this.tbxPathExcel)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((ISupportInitialize)(this.guidanceBox)).BeginInit();
            this.guidanceBox.SuspendLayout();
            ((ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            this.SuspendLayout();
            //
            // btnCancel
            //
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(214, 153);
            this.btnCancel.Margin = new Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(144, 31);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Huỷ bỏ";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnAccept
            //
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.btnAccept.Appearance = appearance2;
            this.btnAccept.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAccept.Location = new Point(64, 153);
            this.btnAccept.Margin = new Padding(3, 4, 3, 4);
            this.btnAccept.Name = "btnAccept4";
            this.btnAccept.Size = new Size(144, 31);
            this.btnAccept.TabIndex = 12;
            this.btnAccept.Text = "Đồng ý";
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            //
            // btnChooseExcel
            //
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.btnChooseExcel.Appearance = appearance3;
            this.btnChooseExcel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseExcel.Location = new Point(274, 66);
            this.btnChooseExcel.Margin = new Padding(3, 4, 3, 4);
            this.btnChooseExcel.Name = "btnChooseExcel";
            this.btnChooseExcel.Size = new Size(122, 26);
            this.btnChooseExcel.TabIndex = 11;
            this.btnChooseExcel.Text = "Mở file";
            this.btnChooseExcel.Click += new EventHandler(this.btnChooseExcel_Click);
            //
            // tbxPathExcel
            //
            this.tbxPathExcel.Location = new Point(26, 67);
            this.tbxPathExcel.Margin = new Padding(3, 4, 3, 4);
            this.tbxPathExcel.Name = "tbxPathExcel";
            this.tbxPathExcel.ReadOnly = true;
            this.tbxPathExcel.Size = new Size(242, 26);
            this.tbxPathExcel.TabIndex = 10;
            //
            // ultraLabel1
            //
            appearance4.BackColor = Color.Transparent;
            appearance4.BackColor2 = Color.Transparent;
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new Point(5, 36);
            this.ultraLabel1.Margin = new Padding(3, 4, 3, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(237, 22);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Tên sheet, chỉ số dòng bắt đầu đọc:";
            //
            // ultraPanel1
            //
            this.ultraPanel1.ClientArea.Controls.Add(this.guidanceBox);
            this.ultraPanel1.Cursor = Cursors.Default;
            this.ultraPanel1.Dock = DockStyle.Fill;
            this.ultraPanel1.Font = new Font("Tahoma", 9.75F);
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Margin = new Padding(3, 4, 3, 4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(422, 194);
            this.ultraPanel1.TabIndex = 24;
            //
            // guidanceBox
            //
            appearance5.FontData.SizeInPoints = 14F;
            this.guidanceBox.Appearance = appearance5;
            this.guidanceBox.Controls.Add(this.btnAccept);
            this.guidanceBox.Controls.Add(this.ultraOptionSet1);
            this.guidanceBox.Controls.Add(this.btnCancel);
            this.guidanceBox.Controls.Add(this.tbxPathExcel);
            this.guidanceBox.Controls.Add(this.ultraLabel1);
            this.guidanceBox.Controls.Add(this.btnChooseExcel);
            this.guidanceBox.Dock = DockStyle.Fill;
            this.guidanceBox.Location = new Point(0, 0);
            this.guidanceBox.Margin = new Padding(3, 5, 3, 5);
            this.guidanceBox.Name = "guidanceBox";
            this.guidanceBox.Size = new Size(422, 194);
            this.guidanceBox.TabIndex = 17;
            this.guidanceBox.Text = "Chọn file Excel cần nhập";
            this.guidanceBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.XP;
            //
            // ultraOptionSet1
            //
            this.ultraOptionSet1.BackColor = Color.Transparent;
            this.ultraOptionSet1.BackColorInternal = Color.Transparent;
            this.ultraOptionSet1.CheckedIndex = 0;
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = "bt1";
            valueListItem1.DisplayText = "Cập nhật";
            valueListItem2.DataValue = "bt2";
            valueListItem2.DisplayText = "Thêm mới";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                valueListItem1,
                valueListItem2});
            this.ultraOptionSet1.Location = new Point(26, 101);
            this.ultraOptionSet1.Margin = new Padding(3, 5, 3, 5);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new Size(370, 43);
            this.ultraOptionSet1.TabIndex = 6;
            this.ultraOptionSet1.Text = "Cập nhật";
            //
            // FReadExcel
            //
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(422, 194);
            this.Controls.Add(this.ultraPanel1);
            this.Cursor = Cursors.Default;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("ReadExcelForm.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(422, 194);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(422, 194);
            this.Name = "ReadExcelForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Đọc file Excel";
            ((ISupportInitialize)(this.tbxPathExcel)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.guidanceBox)).EndInit();
            this.guidanceBox.ResumeLayout(false);
            this.guidanceBox.PerformLayout();
            ((ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
