/*
 * Shows, adds and deletes the nsQuaTrinhDong595 records of one nhanSuId in an Infragistics grid,
 * without saving them itself. The constructor builds the controls, hooks the grid error events and
 * calls RefreshData, which loads the records from the service into a list bound to the grid
 * through a BindingSource. The add link inserts a new record at the top of that same list. The
 * delete link removes grid rows and collects their key values in a separate list, which every
 * reload clears. A caller can check the rows with ValidateData, then read the edited list and the
 * deleted keys through the two getters.
 */
#region
using JALRERO.Core595.Domain;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Web;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Web.Script.Serialization;
using JALRERO.Core595;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using FX.Core;
#endregion

namespace JALRERO.Frm.ModuleNhanSu
{
    public class UcQuaTrinhDong595 : UserControl
    {
        /// <summary>
        /// While this is Guid.Empty, the add link refuses to insert rows, and RefreshData loads by
        /// this value.
        /// </summary>
        private Guid _nhanSuId = Guid.Empty;
        /// <summary>
        /// Key values of rows removed through DeleteRow, with duplicates skipped. A row whose key
        /// cell is null adds Guid.Empty once.
        /// </summary>
        private List<Guid> _qtdDeleted = new List<Guid>();
        /// <summary>
        /// GetQuaTrinhDong and the add handler cast this DataSource back to
        /// List&lt;nsQuaTrinhDong595&gt;, so anything assigned here must stay that type.
        /// </summary>
        private BindingSource _qtdBinding = new BindingSource();
        private List<nsQuaTrinhDong595> _qtdList = new List<nsQuaTrinhDong595>();
        /// <summary>
        /// Resolved from the IoC container when the field is initialised, before the constructor
        /// body runs.
        /// </summary>
        private InsQuaTrinhDong595Service _qtdService = IoC.Resolve<InsQuaTrinhDong595Service>();

        protected ValidateHighlight _Highlight;

        public Guid nhanSuId
        {
            get { return _nhanSuId; }
            set { _nhanSuId = value; }
        }

        /// <summary>
        /// Created on first use rather than at construction, because it needs grdData, which only
        /// exists once InitializeComponent has run.
        /// </summary>
        protected ValidateHighlight Highlight
        {
            get
            {
                if (_Highlight == null)
                {
                    _Highlight = new ValidateHighlight(this, grdData);
                }
                return _Highlight;
            }
            set { _Highlight = value; }
        }

        public UcQuaTrinhDong595(Guid nhanSuId)
        {
            // Must come first: the handler wiring and RefreshData below both use grdData. The id
            // is set before RefreshData because the load filters by it.
            InitializeComponent();
            this.nhanSuId = nhanSuId;
            grdData.Error += new ErrorEventHandler(grdData_Error);
            grdData.CellDataError += new CellDataErrorEventHandler(grdData_CellDataError);
            RefreshData();
        }

        /// <summary>
        /// Wired to the grid's InitializeLayout event in InitializeComponent, so it runs when the
        /// grid binds. Column settings come from CauHinh.ini in the startup folder. Failures are
        /// shown in a message box and are not rethrown out of the grid event.
        /// </summary>
        public void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UIGrid.FixGrid(grdData, false, false);
                Dictionary<string, CauHinhCotGrid> dicCauHinhCotGrid =
                    GetList.LoadCauHinhGrid(Application.StartupPath + "\\CauHinh.ini");
                string strTungay;
                UIGrid.FixGridInTeamplate(grdData, dicCauHinhCotGrid, out strTungay, true);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        private void grdData_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                UltraGrid grd = (UltraGrid)sender;
                grd.Focus();
                // String cast errors are cancelled silently, with no message shown.
                if (e.ErrorText.StartsWith("Unable to cast object of type System.String"))
                {
                    e.Cancel = true;
                    return;
                }
                if (e.ErrorText == "DataError")
                {
                    e.ErrorText = "Lỗi dữ liệu";
                }
                if (e.ErrorText == "System Error")
                {
                    e.ErrorText = "Lỗi dữ liệu";
                }
                if (e.ErrorText == "Unable to cast object")
                {
                    e.ErrorText = " Loại dữ liệu không đúng với định dạng.";
                }
                // Uses Contains and Replace rather than equality, so the rest of the grid's text
                // is kept and only this phrase is swapped.
                if (e.ErrorText.Contains("Input string was not in a correct format"))
                {
                    e.ErrorText = e.ErrorText.Replace("Input string was not in a correct format", "không đúng định dạng!");
                    e.Cancel = true;
                    ZMessageNotify.OkError(e.ErrorText, @"Thông báo lỗi");
                }
                else if (e.ErrorText != "DataError")
                {
                    e.Cancel = true;
                    ZMessageNotify.OkError(e.ErrorText, @"Thông báo lỗi");
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        private void grdData_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Passes the bad cell value on to grdData_Error for the message and takes the cell
                // out of edit mode.
                e.RaiseErrorEvent = true;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        private void RefreshData()
        {
            // Clearing first means a reload drops any deletions that are still pending.
            _qtdDeleted.Clear();
            _qtdList = _qtdService.GetAll_ByNhanSuID(nhanSuId);
            _qtdBinding.DataSource = _qtdList;
            grdData.DataSource = _qtdBinding;
            grdData.DataBind();
        }

        /// <summary>
        /// Picks its target in a fixed order: selected rows, then the active row, then the row of
        /// the active cell. Only when none of these exists does it show a warning. Each branch asks
        /// for confirmation first, and the key cell must hold a Guid or null.
        /// </summary>
        private void DeleteRow(string keyColumn = "ID")
        {
            Guid id = Guid.Empty;
            int minIndex = -1;
            if (grdData.Selected.Rows.Count > 0)
            {
                if (System.Windows.Forms.DialogResult.Yes !=
                    ZMessageNotify.YesNoQuestion(@"Bạn có chắc chắn muốn xóa những dòng dữ liệu đang chọn?"))
                {
                    return;
                }
                foreach (UltraGridRow row in grdData.Selected.Rows)
                {
                    if (row.Cells[keyColumn].Value != null)
                    {
                        id = (Guid)row.Cells[keyColumn].Value;
                    }
                    else
                    {
                        id = Guid.Empty;
                    }
                    if (!_qtdDeleted.Contains(id))
                    {
                        _qtdDeleted.Add(id);
                    }
                    // Keeps the smallest index. For example, selecting rows 5, 2 and 7 leaves
                    // minIndex at 2.
                    if (minIndex > row.Index || minIndex == -1)
                    {
                        minIndex = row.Index;
                    }
                }
                // false turns off the grid's own delete prompt, because the user has already
                // confirmed.
                grdData.DeleteSelectedRows(false);
            }
            else if (grdData.ActiveRow != null)
            {
                if (System.Windows.Forms.DialogResult.Yes !=
                    ZMessageNotify.YesNoQuestion(@"Bạn có chắc chắn muốn xóa những dòng dữ liệu đang chọn?"))
                {
                    return;
                }
                UltraGridRow activeRow = grdData.Rows[grdData.ActiveRow.Index];
                if (activeRow.Cells[keyColumn].Value != null)
                {
                    id = (Guid)activeRow.Cells[keyColumn].Value;
                }
                else
                {
                    id = Guid.Empty;
                }
                minIndex = grdData.ActiveRow.Index;
                if (!_qtdDeleted.Contains(id))
                {
                    _qtdDeleted.Add(id);
                }
                grdData.Rows[grdData.ActiveRow.Index].Delete(false);
            }
            else if (grdData.ActiveCell == null)
            {
                ZMessageNotify.OkWarning(@"Không có dòng dữ liệu nào được chọn để xóa.", @"Thông báo");
            }
            else
            {
                if (System.Windows.Forms.DialogResult.Yes !=
                    ZMessageNotify.YesNoQuestion(@"Bạn có chắc chắn muốn xóa những dòng dữ liệu đang chọn?"))
                {
                    return;
                }
                UltraGridRow cellRow = grdData.ActiveCell.Row;
                if (cellRow.Cells[keyColumn].Value != null)
                {
                    id = (Guid)cellRow.Cells[keyColumn].Value;
                }
                else
                {
                    id = Guid.Empty;
                }
                minIndex = grdData.ActiveCell.Row.Index;
                if (!_qtdDeleted.Contains(id))
                {
                    _qtdDeleted.Add(id);
                }
                grdData.Rows[grdData.ActiveCell.Row.Index].Delete(false);
            }
            // Activates the row that moved up into the first deleted position, in the first
            // column. Nothing is activated when minIndex is 0, or -1 when nothing was deleted. For
            // example, deleting rows 2 and 3 of 6 leaves 4 rows, so row 2 is activated.
            if (minIndex > 0 && grdData.Rows.Count >= minIndex)
            {
                UIGrid.ChiToiDong(grdData, minIndex, grdData.DisplayLayout.Bands[0].Columns[0].Index);
            }
        }

        /// <summary>
        /// Returns the live bound list, not a copy. It holds added and edited records and no longer
        /// holds deleted ones.
        /// </summary>
        public List<nsQuaTrinhDong595> GetQuaTrinhDong()
        {
            return (List<nsQuaTrinhDong595>)_qtdBinding.DataSource;
        }

        public List<Guid> GetQuaTrinhDongDeleted()
        {
            // Returns the internal list itself, so changes the caller makes show up here until the
            // next RefreshData.
            return _qtdDeleted;
        }

        public bool ValidateData()
        {
            try
            {
                var allValid = true;
                // Checks every row instead of stopping at the first failure, so all bad cells are
                // marked, then shows one summary message.
                foreach (UltraGridRow row in grdData.Rows)
                {
                    var model = (nsQuaTrinhDong595)row.ListObject;

                    // Clears the row's marks from any earlier run before checking it again.
                    Highlight.HighlightGrid_RowClear(grdData, row);
                    if (!CheckTuThangDenThangValid(model.TuThang))
                    {
                        Highlight.HighlightGrid_Cell(grdData, row.Cells["TuThang"], @"Sai định dạng");

                        allValid = false;
                    }
                    if (!CheckTuThangDenThangValid(model.DenThang))
                    {
                        Highlight.HighlightGrid_Cell(grdData, row.Cells["DenThang"], @"Sai định dạng");

                        allValid = false;
                    }
                }
                if (!allValid)
                {
                    ZMessageNotify.OkError(@"Vui lòng kiểm tra lại các dòng dữ liệu!!", @"Thông báo");
                }
                return allValid;
            }
            catch (Exception ex)
            {
                // An exception, such as a row whose ListObject is not an nsQuaTrinhDong595, is
                // logged and reported as invalid data instead of being thrown.
                LogFile.LogExceptionToFile(ex, LogFileType.SystemLog);
                ZMessageNotify.OkError(@"Vui lòng kiểm tra lại các dòng dữ liệu!!", @"Thông báo");
                return false;
            }
        }

        /// <summary>
        /// An empty or null value passes. Otherwise the value needs exactly two parts around one
        /// '/', each accepted by int.TryParse. Ranges are not checked: "03/2020" and "99/-5" pass,
        /// while "2020", "3/x" and "1/2/3" fail.
        /// </summary>
        private bool CheckTuThangDenThangValid(string content)
        {
            if (string.IsNullOrEmpty(content))
                return true;
            var split = content.Split('/');
            if (split.Length == 2)
            {
                int year;
                if (!int.TryParse(split[0], out year))
                    return false;
                int nam;
                if (!int.TryParse(split[1], out nam))
                    return false;
                return true;
            }
            return false;
        }

        private void linkThemQuaTrinhDongBH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (nhanSuId == Guid.Empty)
            {
                ZMessageNotify.OkWarning(@"Vui lòng lưu thông tin nhân sự trước khi thêm quá trình đóng!", @"Thông báo");
                return;
            }
            var _qtdInsert = new nsQuaTrinhDong595();
            _qtdInsert.NgayBatDau = DateTime.Now;
            _qtdInsert.NhanSuID = nhanSuId;
            // Reads the list again from the binding, so the new record goes into the exact list
            // the grid shows.
            _qtdList = (List<nsQuaTrinhDong595>)_qtdBinding.DataSource;
            // Index 0 puts the new record at the top. ChiToiDong then activates that row in the ID
            // column.
            _qtdList.Insert(0, _qtdInsert);
            UIGrid.RefreshData(grdData, true);
            UIGrid.ChiToiDong(grdData, 0, grdData.DisplayLayout.Bands[0].Columns["ID"].Index);
        }
        private void linkGhiQuaTrinhDongBH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The delete link always uses the "ID" column as the key.
            DeleteRow("ID");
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
        /// Designer layout: the grid fills the control above a bottom panel that holds the add and
        /// delete links with their icons. It wires InitializeLayout and both link handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcQuaTrinhDong595));
            this.grdData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.picXoa = new System.Windows.Forms.PictureBox();
            this.picThem = new System.Windows.Forms.PictureBox();
            this.linkGhiQuaTrinhDongBH = new System.Windows.Forms.LinkLabel();
            this.linkThemQuaTrinhDongBH = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picXoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThem)).BeginInit();
            this.SuspendLayout();
            // 
            // grdData
            // 
            this.grdData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdData.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.grdData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grdData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grdData.Location = new System.Drawing.Point(0, 0);
            this.grdData.Margin = new System.Windows.Forms.Padding(4);
            this.grdData.Name = "grdData";
            this.grdData.Size = new System.Drawing.Size(843, 340);
            this.grdData.TabIndex = 37;
            this.grdData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.InitializeLayout);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.picXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.picThem);
            this.ultraPanel1.ClientArea.Controls.Add(this.linkGhiQuaTrinhDongBH);
            this.ultraPanel1.ClientArea.Controls.Add(this.linkThemQuaTrinhDongBH);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 340);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(843, 39);
            this.ultraPanel1.TabIndex = 38;
            // 
            // picXoa
            // 
            this.picXoa.Image = ((System.Drawing.Image)(resources.GetObject("picXoa.Image")));
            this.picXoa.Location = new System.Drawing.Point(132, 13);
            this.picXoa.Margin = new System.Windows.Forms.Padding(4);
            this.picXoa.Name = "picXoa";
            this.picXoa.Size = new System.Drawing.Size(16, 16);
            this.picXoa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picXoa.TabIndex = 9;
            this.picXoa.TabStop = false;
            // 
            // picThem
            // 
            this.picThem.Image = ((System.Drawing.Image)(resources.GetObject("picThem.Image")));
            this.picThem.Location = new System.Drawing.Point(7, 13);
            this.picThem.Margin = new System.Windows.Forms.Padding(4);
            this.picThem.Name = "picThem";
            this.picThem.Size = new System.Drawing.Size(16, 16);
            this.picThem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picThem.TabIndex = 8;
            this.picThem.TabStop = false;
            // 
            // linkGhiQuaTrinhDongBH
            // 
            this.linkGhiQuaTrinhDongBH.AutoSize = true;
            this.linkGhiQuaTrinhDongBH.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.linkGhiQuaTrinhDongBH.Location = new System.Drawing.Point(153, 13);
            this.linkGhiQuaTrinhDongBH.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkGhiQuaTrinhDongBH.Name = "linkGhiQuaTrinhDongBH";
            this.linkGhiQuaTrinhDongBH.Size = new System.Drawing.Size(132, 16);
            this.linkGhiQuaTrinhDongBH.TabIndex = 7;
            this.linkGhiQuaTrinhDongBH.TabStop = true;
            this.linkGhiQuaTrinhDongBH.Text = "Xóa dòng đang chọn";
            this.linkGhiQuaTrinhDongBH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGhiQuaTrinhDongBH_LinkClicked);
            // 
            // linkThemQuaTrinhDongBH
            // 
            this.linkThemQuaTrinhDongBH.AutoSize = true;
            this.linkThemQuaTrinhDongBH.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.linkThemQuaTrinhDongBH.Location = new System.Drawing.Point(29, 13);
            this.linkThemQuaTrinhDongBH.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkThemQuaTrinhDongBH.Name = "linkThemQuaTrinhDongBH";
            this.linkThemQuaTrinhDongBH.Size = new System.Drawing.Size(92, 16);
            this.linkThemQuaTrinhDongBH.TabIndex = 6;
            this.linkThemQuaTrinhDongBH.TabStop = true;
            this.linkThemQuaTrinhDongBH.Text = "Thêm dòng";
            this.linkThemQuaTrinhDongBH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkThemQuaTrinhDongBH_LinkClicked);
            // 
            // UcQuaTrinhDong595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcQuaTrinhDong595";
            this.Size = new System.Drawing.Size(843, 379);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picXoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThem)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdData;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.PictureBox picXoa;
        private System.Windows.Forms.PictureBox picThem;
        private System.Windows.Forms.LinkLabel linkGhiQuaTrinhDongBH;
        private System.Windows.Forms.LinkLabel linkThemQuaTrinhDongBH;
    }
}
