/*
 * A dialog that lets the user tick people from one or more binding sources. The constructor starts
 * a background thread that converts every item of each given BindingSource into an NsLaoDongModel
 * and keeps only those whose HoTen passes IsNotNull. It then hands the binding of that list to
 * bsNhanSu and the grid back through ThreadProcess.MyInvoke. The grid's layout handler shows only
 * the tick column, the name and the JALRERO code. After Đồng ý sets DialogResult.OK, the caller
 * reads GetNhanSuDaChon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.Core595.Model;
using System.Threading;

namespace JALRERO.Frm
{
    public class frmChonNhanSuToKhai : Form
    {
        /// <summary>
        /// Builds a new list of the rows whose chon is true on each call; before the worker has
        /// bound data, DataSource is null, so the result is an empty list.
        /// </summary>
        public List<NsLaoDongModel> GetNhanSuDaChon => ((List<NsLaoDongModel>)bsNhanSu.DataSource)?.Where(e => e.chon).ToList() ?? new List<NsLaoDongModel>();

        public frmChonNhanSuToKhai(List<BindingSource> _bindingSource)
        {
            InitializeComponent();
            // Subscribed before any data exists, so the handler runs when DoWork assigns the
            // grid's DataSource.
            ugDanhSach.InitializeLayout += UgDanhSach_InitializeLayout;
            Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(Text, SystemFonts.CaptionFont.SystemFontName);
            InitializeFormAsyn(_bindingSource);
        }

        void InitializeFormAsyn(List<BindingSource> _bindingSource)
        {
            try
            {
                // Runs the conversion off the UI thread so the constructor returns without
                // waiting; a background thread does not keep the process alive.
                new Thread(() => DoWork(_bindingSource)) { IsBackground = true, Priority = ThreadPriority.Highest }.Start();
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
        }
        void DoWork(List<BindingSource> _bindingSource)
        {
            // Sources are flattened in order, e.g. sources of 3 and 2 items where one item has no
            // name give 4 rows.
            var lstLaoDong = new List<NsLaoDongModel>();
            foreach (BindingSource Bs in _bindingSource)
            {
                foreach (var item in Bs)
                {
                    var model = new NsLaoDongModel();
                    item.ConvertOneParent(model);
                    if (model.HoTen.IsNotNull())
                    {
                        lstLaoDong.Add(model);
                    }
                }
            }

            // Grid and BindingSource changes are handed to ThreadProcess.MyInvoke with this form
            // instead of being made on the worker thread.
            ThreadProcess.MyInvoke(this, () =>
            {
                bsNhanSu.DataSource = lstLaoDong;
                // Setting the grid's DataSource here is what raises InitializeLayout.
                ugDanhSach.DataSource = bsNhanSu;
                ugDanhSach.Refresh();
            });
        }

        private void UgDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                ugDanhSach.FixGrid(false, true);
                var band = ugDanhSach.DisplayLayout.Bands[0];
                var pro = new PropertyDefault<NsLaoDongModel>();
                // Every column starts hidden, and only the three configured below are shown again.
                foreach (var col in band.Columns)
                {
                    col.Hidden = true;
                }
                ugDanhSach.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
                ugDanhSach.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
                ugDanhSach.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
                // Column keys come from pro.NameProperty over model property expressions, not from
                // literal strings.
                var chon = band.Columns[pro.NameProperty((NsLaoDongModel x) => x.chon)];
                chon.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                chon.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
                // Synchronising with the rows collection lets the header box tick or clear the
                // chon cell of all rows.
                chon.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;
                chon.Header.Fixed = true;
                chon.MinWidth = 50;
                chon.MaxWidth = 50;
                chon.Width = 50;
                chon.Header.VisiblePosition = 0;
                chon.Hidden = false;
                chon.Header.Caption = "";
                e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

                var hoTen = band.Columns[pro.NameProperty((NsLaoDongModel x) => x.HoTen)];
                hoTen.Header.Caption = "Họ tên";
                hoTen.Hidden = false;

                var maJalrero = band.Columns[pro.NameProperty((NsLaoDongModel x) => x.MasoJALRERO)];
                maJalrero.Header.Caption = "Mã JALRERO";
                maJalrero.Hidden = false;
                ugDanhSach.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            }
            catch (Exception exception)
            {
                exception.LogExceptionToFile();
            }
        }

        private void BtnDongY_Click(object sender, EventArgs e)
        {
            // Only this button yields OK, so a caller that checks DialogResult ignores the
            // selection after Hủy bỏ or closing the window.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnHuyBo_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmChonNhanSuToKhai_Load(object sender, EventArgs e)
        {
        }

        private void chkChonTatCa_CheckedChanged(object sender, EventArgs e)
        {
            bool _checked = chkChonTatCa.Checked;
            var lst = (List<NsLaoDongModel>)bsNhanSu.DataSource;
            // The list is null until DoWork has bound it, so toggling early changes nothing.
            if (lst == null)
            {
                return;
            }
            foreach (var o in lst)
            {
                o.chon = _checked;
            }
            // A plain List raises no change notifications, so the source is reassigned and the
            // grid data refreshed to show the new chon values.
            bsNhanSu.DataSource = lst;
            ugDanhSach.RefreshData(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChonNhanSuToKhai));
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlBottom = new Infragistics.Win.Misc.UltraPanel();
            this.btnHuyBo = new Infragistics.Win.Misc.UltraButton();
            this.btnDongY = new Infragistics.Win.Misc.UltraButton();
            this.chkChonTatCa = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.pnlBottom.ClientArea.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ugDanhSach.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 14, 3, 14);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(371, 403);
            this.ugDanhSach.TabIndex = 29;
            // 
            // pnlBottom
            // 
            // 
            // pnlBottom.ClientArea
            // 
            this.pnlBottom.ClientArea.Controls.Add(this.chkChonTatCa);
            this.pnlBottom.ClientArea.Controls.Add(this.btnHuyBo);
            this.pnlBottom.ClientArea.Controls.Add(this.btnDongY);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 403);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(371, 38);
            this.pnlBottom.TabIndex = 30;
            // 
            // btnHuyBo
            // 
            this.btnHuyBo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHuyBo.Location = new System.Drawing.Point(284, 3);
            this.btnHuyBo.Name = "btnHuyBo";
            this.btnHuyBo.Size = new System.Drawing.Size(84, 29);
            this.btnHuyBo.TabIndex = 0;
            this.btnHuyBo.Text = "Hủy bỏ";
            this.btnHuyBo.Click += new System.EventHandler(this.BtnHuyBo_Click);
            // 
            // btnDongY
            // 
            this.btnDongY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDongY.Location = new System.Drawing.Point(190, 3);
            this.btnDongY.Name = "btnDongY";
            this.btnDongY.Size = new System.Drawing.Size(84, 29);
            this.btnDongY.TabIndex = 0;
            this.btnDongY.Text = "Đồng ý";
            this.btnDongY.Click += new System.EventHandler(this.BtnDongY_Click);
            // 
            // chkChonTatCa
            // 
            this.chkChonTatCa.AutoSize = true;
            this.chkChonTatCa.Location = new System.Drawing.Point(12, 9);
            this.chkChonTatCa.Name = "chkChonTatCa";
            this.chkChonTatCa.Size = new System.Drawing.Size(144, 17);
            this.chkChonTatCa.TabIndex = 1;
            this.chkChonTatCa.Text = "Chọn/bỏ chọn tất cả(F5)";
            this.chkChonTatCa.UseVisualStyleBackColor = true;
            this.chkChonTatCa.CheckedChanged += new System.EventHandler(this.chkChonTatCa_CheckedChanged);
            // 
            // frmChonNhanSuToKhai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 441);
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmChonNhanSuToKhai";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chọn nhân sự";
            this.Load += new System.EventHandler(this.frmChonNhanSuToKhai_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.pnlBottom.ClientArea.ResumeLayout(false);
            this.pnlBottom.ClientArea.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds the list built by DoWork and is the only store that GetNhanSuDaChon and the
        /// select-all handler read.
        /// </summary>
        private BindingSource bsNhanSu = new BindingSource();
        private IContainer components = null;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel pnlBottom;
        private Infragistics.Win.Misc.UltraButton btnHuyBo;
        private Infragistics.Win.Misc.UltraButton btnDongY;
        private CheckBox chkChonTatCa;
    }

}
