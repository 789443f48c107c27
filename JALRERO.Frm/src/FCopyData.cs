/*
 * Shows a borderless, fixed-size dialog for choosing another declaration period (đợt) with the
 * same ma_quy_trinh as the current one, to copy data from. The constructor loads the unit's other
 * periods, reduces them to distinct month/year pairs and fills the year combo. Choosing a year
 * fills the month combo, and choosing a month reloads the period combo from the service.
 * Confirming stores the chosen period's ID in id_dot_sao_chep, sets AddNew from the option set and
 * returns DialogResult.OK. Cancelling clears the ID and returns Cancel, so callers read these
 * properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using System.Drawing.Drawing2D;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm
{
    public class FCopyData : Form
    {
        #region Khai báo

        /// <summary>
        /// Stays empty until a confirm succeeds; the constructor and the cancel button both reset
        /// it to empty.
        /// </summary>
        private string _id_dot_sao_chep = "";
        public string id_dot_sao_chep
        {
            get { return _id_dot_sao_chep; }
            set { _id_dot_sao_chep = value; }
        }

        /// <summary>
        /// True only when option index 0 ("Thêm mới") is checked at confirm; otherwise, including
        /// on cancel, it stays false.
        /// </summary>
        private bool _AddNew = false;
        public bool AddNew
        {
            get { return _AddNew; }
            set { _AddNew = value; }
        }

        /// <summary>
        /// Resolved from the IoC container in the constructor and used for both the month/year list
        /// and the per-month period list.
        /// </summary>
        private readonly ItkDotKeKhaiService tkDotKeKhaiService;

        private System.ComponentModel.IContainer components;
        private UltraButton btnLapMoi;
        private UltraButton btnGhiDuLieu;
        private UltraGroupBox groupBox1;
        private UltraOptionSet optDotKeKhai;
        private UltraLabel lblThang;
        private UltraComboEditor cbThang;
        private UltraLabel lblNam;
        private UltraComboEditor cbNam;
        private UltraLabel lblDot;
        private UltraComboEditor cbDot;
        #endregion

        #region Khởi tạo
        private tkDotKeKhai dotKeKhaiHienTai;
        /// <summary>
        /// Each entry carries only thang and nam, one per distinct pair, and its other fields keep
        /// their defaults; the year and month combos are built from this list.
        /// </summary>
        List<tkDotKeKhai> tkDotKeKhais = new List<tkDotKeKhai>();
        public FCopyData(tkDotKeKhai _dotKeKhaiHienTai)
        {
            InitializeComponent();
            // The handlers are attached before cbNam gets its data source, so that selecting a
            // year below cascades into the month and period combos.
            cbNam.SelectionChanged += cbNam_SelectionChanged;
            cbThang.SelectionChanged += cbThang_SelectionChanged;
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            UIControls.MoveObj(groupBox1, this);

            tkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();
            id_dot_sao_chep = "";
            dotKeKhaiHienTai = _dotKeKhaiHienTai;
            // Example: other periods at (3,2024), (3,2024) and (5,2024) become two entries,
            // (3,2024) and (5,2024).
            tkDotKeKhais = tkDotKeKhaiService.LayDotKeKhai(CurrentContext.ThongTinChung.IdDonVi, _dotKeKhaiHienTai.ma_quy_trinh)
                .Where(x => x.ID != _dotKeKhaiHienTai.ID)
                .GroupBy(x => new { x.thang, x.nam })
                .Select(g => new tkDotKeKhai { thang = g.Key.thang, nam = g.Key.nam })
                .ToList();
            // Distinct years in first-seen order, not sorted.
            cbNam.DataSource = tkDotKeKhais.GroupBy(x => x.nam).Select(x => x.Key).ToList();
            // If the current year is absent, the first year is selected; if the list is empty,
            // nothing is selected and every combo stays empty.
            if(!tkDotKeKhais.Any(c => c.nam == DateTime.Now.Year))
            {
                if (tkDotKeKhais.Any())
                {
                    cbNam.SelectedIndex = 0;
                }
            }
            else
            {
                // The index is taken from the same distinct-year sequence bound as DataSource, so
                // it matches the combo position.
                cbNam.SelectedIndex = tkDotKeKhais.GroupBy(x => x.nam).Select(x => x.Key).ToList().IndexOf(DateTime.Now.Year);
            }
        }
        #endregion 

        #region Xử lý giao diện
        private void cbNam_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbNam.SelectedItem == null)
                {
                    return;
                }
                var valueListItem = (ValueListItem)cbNam.SelectedItem;
                // Months for the selected year, sorted ascending; the cast requires DataValue to
                // be a boxed int.
                var dsdGroup = tkDotKeKhais.Where(c => c.nam == (int)valueListItem.DataValue).GroupBy(c => c.thang).OrderBy(c => c.Key).Select(c => c.Key).ToList();
                // With no months, cbThang keeps its previous data source.
                if (dsdGroup.Count > 0)
                {
                    cbThang.DataSource = dsdGroup;

                    // Example: if months 3 and 5 exist and it is May, 5 is chosen; otherwise the
                    // smallest month is selected.
                    if (dsdGroup.Any(c => c == DateTime.Now.Month))
                    {
                        cbThang.Value = DateTime.Now.Month;
                    }
                    else
                    {
                        cbThang.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }

        }
        private void cbThang_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                LoadCboDot();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }

        }
        /// <summary>
        /// Load danh sách đợt theo năm, tháng đã chọn
        /// </summary>
        private void LoadCboDot()
        {
            if (cbNam.SelectedItem == null)
            {
                return;
            }
            if (cbThang.SelectedItem == null)
            {
                return;
            }
            int nam = (int)((ValueListItem)cbNam.SelectedItem).DataValue;
            int thang = (int)((ValueListItem)cbThang.SelectedItem).DataValue;
            // This overload fetches the full periods for the chosen month and year, and also
            // passes TaiKhoan.
            var dsDot = tkDotKeKhaiService.LayDotKeKhai(CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.IdDonVi, dotKeKhaiHienTai.ma_quy_trinh, thang, nam, "", false);
            // Cleared first, so a period from the previous month cannot stay selected when the new
            // result is null or empty.
            cbDot.DataSource = null;
            cbDot.Value = null;
            if (dsDot != null)
            {
                if (dsDot.Count > 0)
                {
                    // This query is not filtered by ID, so the current period is removed here.
                    // That can leave the list empty, in which case the combo binds to an empty
                    // list and nothing is selected.
                    dsDot = dsDot.ToList().Where(x => x.ID != dotKeKhaiHienTai.ID).ToList();
                    var propertyDefault = new PropertyDefault<tkDotKeKhai>();
                    // Sorted by amnd_date, so the period preselected below is the one with the
                    // lowest amnd_date.
                    cbDot.DataSource = dsDot.OrderBy(a => a.amnd_date).ToList();
                    cbDot.DisplayMember = propertyDefault.NameProperty(x => x.ten);
                    cbDot.ValueMember = propertyDefault.NameProperty(x => x.ID);
                    if (dsDot.Count > 0)
                    {
                        cbDot.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Hủy trạng thái
        /// </summary>
        private void btnLapMoi_Click(object sender, EventArgs e)
        {
            try
            {
                id_dot_sao_chep = "";
                DialogResult = DialogResult.Cancel;

            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Có sao chép dữ liệu
        /// </summary>
        private void btnGhiDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                // All three combos need a selection; otherwise the user is warned and focus moves
                // to the period combo.
                if (cbThang.SelectedItem == null || cbNam.SelectedItem == null || cbDot.SelectedItem == null)
                {
                    ZMessageNotify.OkWarning("Vui lòng chọn đợt.", "Thông báo");
                    cbDot.Focus();
                    return;
                }

                if (!string.IsNullOrEmpty(cbDot.Value.ToString()))
                {
                    // Setting DialogResult on a modal form closes it after this handler returns,
                    // so the ID and AddNew set next are in place before the caller reads them.
                    DialogResult = DialogResult.OK;
                    id_dot_sao_chep = cbDot.Value.ToString();
                    // Index 0 is the "ThemMoi" item and index 1 is "GhiDe".
                    AddNew = optDotKeKhai.CheckedIndex == 0;
                }
                else
                {
                    ZMessageNotify.OkWarning("Vui lòng chọn đợt.", "Thông báo");
                    cbDot.Focus();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #endregion

        #region System
        /// <summary>
        /// Enter triggers confirm and Escape triggers cancel, and the base result is still
        /// returned, so the key is not marked as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Enter)
                {
                    btnGhiDuLieu.PerformClick();
                }
                else if (keyData == Keys.Escape)
                {
                    btnLapMoi.PerformClick();
                }

                

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }

            // Reached only after an exception has been shown.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The designer layout docks the group box to fill the form, and optDotKeKhai starts at
        /// index 0, so AddNew is true unless the user switches to "Ghi đè".
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCopyData));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.btnLapMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnGhiDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbDot = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblThang = new Infragistics.Win.Misc.UltraLabel();
            this.cbThang = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblNam = new Infragistics.Win.Misc.UltraLabel();
            this.cbNam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDot = new Infragistics.Win.Misc.UltraLabel();
            this.optDotKeKhai = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDotKeKhai)).BeginInit();
            this.SuspendLayout();

            appearance1.Image = resources.GetObject("appearance1.Image");
            this.btnLapMoi.Appearance = appearance1;
            this.btnLapMoi.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLapMoi.Location = new System.Drawing.Point(172, 148);
            this.btnLapMoi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLapMoi.Name = "btnLapMoi";
            this.btnLapMoi.Size = new System.Drawing.Size(124, 31);
            this.btnLapMoi.TabIndex = 6;
            this.btnLapMoi.Text = "Hủy bỏ";
            this.btnLapMoi.Click += new System.EventHandler(this.btnLapMoi_Click);

            appearance2.Image = resources.GetObject("appearance2.Image");
            this.btnGhiDuLieu.Appearance = appearance2;
            this.btnGhiDuLieu.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGhiDuLieu.Location = new System.Drawing.Point(40, 148);
            this.btnGhiDuLieu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGhiDuLieu.Name = "btnGhiDuLieu";
            this.btnGhiDuLieu.Size = new System.Drawing.Size(124, 31);
            this.btnGhiDuLieu.TabIndex = 5;
            this.btnGhiDuLieu.Text = "Đồng ý";
            this.btnGhiDuLieu.Click += new System.EventHandler(this.btnGhiDuLieu_Click);

            appearance3.FontData.SizeInPoints = 14F;
            this.groupBox1.Appearance = appearance3;
            this.groupBox1.Controls.Add(this.cbDot);
            this.groupBox1.Controls.Add(this.lblThang);
            this.groupBox1.Controls.Add(this.cbThang);
            this.groupBox1.Controls.Add(this.lblNam);
            this.groupBox1.Controls.Add(this.cbNam);
            this.groupBox1.Controls.Add(this.lblDot);
            this.groupBox1.Controls.Add(this.btnLapMoi);
            this.groupBox1.Controls.Add(this.btnGhiDuLieu);
            this.groupBox1.Controls.Add(this.optDotKeKhai);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance4.BackColor = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance4.ForeColor = System.Drawing.Color.White;
            this.groupBox1.HeaderAppearance = appearance4;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 193);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.Text = "Sao chép dữ liệu";
            this.groupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;

            this.cbDot.Location = new System.Drawing.Point(113, 67);
            this.cbDot.Name = "cbDot";
            this.cbDot.Size = new System.Drawing.Size(183, 26);
            this.cbDot.TabIndex = 17;

            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.lblThang.Appearance = appearance5;
            this.lblThang.Location = new System.Drawing.Point(40, 39);
            this.lblThang.Name = "lblThang";
            this.lblThang.Size = new System.Drawing.Size(67, 22);
            this.lblThang.TabIndex = 11;
            this.lblThang.Text = "Tháng";

            this.cbThang.AutoSize = false;
            this.cbThang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbThang.Location = new System.Drawing.Point(113, 39);
            this.cbThang.Name = "cbThang";
            this.cbThang.Size = new System.Drawing.Size(45, 22);
            this.cbThang.TabIndex = 12;

            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.lblNam.Appearance = appearance6;
            this.lblNam.Location = new System.Drawing.Point(164, 39);
            this.lblNam.Name = "lblNam";
            this.lblNam.Size = new System.Drawing.Size(58, 22);
            this.lblNam.TabIndex = 14;
            this.lblNam.Text = "Năm";

            this.cbNam.AutoSize = false;
            this.cbNam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbNam.Location = new System.Drawing.Point(228, 39);
            this.cbNam.Name = "cbNam";
            this.cbNam.Size = new System.Drawing.Size(68, 22);
            this.cbNam.TabIndex = 13;

            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.lblDot.Appearance = appearance7;
            this.lblDot.Location = new System.Drawing.Point(40, 67);
            this.lblDot.Name = "lblDot";
            this.lblDot.Size = new System.Drawing.Size(67, 22);
            this.lblDot.TabIndex = 15;
            this.lblDot.Text = "Đợt";

            this.optDotKeKhai.BackColor = System.Drawing.Color.Transparent;
            this.optDotKeKhai.BackColorInternal = System.Drawing.Color.Transparent;
            this.optDotKeKhai.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "ThemMoi";
            valueListItem1.DisplayText = "Thêm mới";
            valueListItem2.DataValue = "GhiDe";
            valueListItem2.DisplayText = "Ghi đè";
            this.optDotKeKhai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optDotKeKhai.Location = new System.Drawing.Point(40, 99);
            this.optDotKeKhai.Name = "optDotKeKhai";
            this.optDotKeKhai.Size = new System.Drawing.Size(256, 42);
            this.optDotKeKhai.TabIndex = 6;
            this.optDotKeKhai.Text = "Thêm mới";

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 193);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(337, 193);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(337, 193);
            this.Name = "FCopyData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sao chép dữ liệu";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDotKeKhai)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
