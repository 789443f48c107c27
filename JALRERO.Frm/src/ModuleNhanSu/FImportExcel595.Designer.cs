using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (lqZqqyCwlE != null))
            {
                lqZqqyCwlE.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FImportExcel595));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.qNkqZTo62Z = new System.Windows.Forms.Panel();
            this.CJ2q2ooanO = new Infragistics.Win.Misc.UltraGroupBox();
            this.zUQqjpJ31L = new System.Windows.Forms.Button();
            this.gNyq17c6q8 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.T8pqYeea2D = new System.Windows.Forms.Panel();
            this.GFqqXn75qA = new System.Windows.Forms.RadioButton();
            this.HJqqBwYxjd = new Infragistics.Win.Misc.UltraButton();
            this.SOVqpC3oQl = new System.Windows.Forms.RadioButton();
            this.qNkqZTo62Z.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CJ2q2ooanO)).BeginInit();
            this.CJ2q2ooanO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gNyq17c6q8)).BeginInit();
            this.T8pqYeea2D.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.qNkqZTo62Z.Controls.Add(this.CJ2q2ooanO);
            this.qNkqZTo62Z.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qNkqZTo62Z.Location = new System.Drawing.Point(0, 0);
            this.qNkqZTo62Z.Name = "panel1";
            this.qNkqZTo62Z.Size = new System.Drawing.Size(832, 480);
            this.qNkqZTo62Z.TabIndex = 41;
            // 
            // ultraGroupBox1
            // 
            appearance1.FontData.SizeInPoints = 14F;
            this.CJ2q2ooanO.Appearance = appearance1;
            this.CJ2q2ooanO.Controls.Add(this.zUQqjpJ31L);
            this.CJ2q2ooanO.Controls.Add(this.gNyq17c6q8);
            this.CJ2q2ooanO.Controls.Add(this.T8pqYeea2D);
            this.CJ2q2ooanO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CJ2q2ooanO.Location = new System.Drawing.Point(0, 0);
            this.CJ2q2ooanO.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CJ2q2ooanO.Name = "ultraGroupBox1";
            this.CJ2q2ooanO.Size = new System.Drawing.Size(832, 480);
            this.CJ2q2ooanO.TabIndex = 37;
            this.CJ2q2ooanO.Text = "NHẬP HỆ SỐ LƯƠNG TỪ EXCEL";
            this.CJ2q2ooanO.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.XP;
            // 
            // btnImport
            // 
            this.zUQqjpJ31L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zUQqjpJ31L.BackColor = System.Drawing.Color.White;
            this.zUQqjpJ31L.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImport.BackgroundImage")));
            this.zUQqjpJ31L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.zUQqjpJ31L.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zUQqjpJ31L.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.zUQqjpJ31L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zUQqjpJ31L.Location = new System.Drawing.Point(805, 4);
            this.zUQqjpJ31L.Margin = new System.Windows.Forms.Padding(0);
            this.zUQqjpJ31L.Name = "btnImport";
            this.zUQqjpJ31L.Size = new System.Drawing.Size(20, 20);
            this.zUQqjpJ31L.TabIndex = 25;
            this.zUQqjpJ31L.UseVisualStyleBackColor = false;
            this.zUQqjpJ31L.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // ultraGrid1
            // 
            this.gNyq17c6q8.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gNyq17c6q8.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gNyq17c6q8.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gNyq17c6q8.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gNyq17c6q8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gNyq17c6q8.Enabled = false;
            this.gNyq17c6q8.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gNyq17c6q8.Location = new System.Drawing.Point(2, 117);
            this.gNyq17c6q8.Name = "ultraGrid1";
            this.gNyq17c6q8.Size = new System.Drawing.Size(828, 361);
            this.gNyq17c6q8.TabIndex = 42;
            this.gNyq17c6q8.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // panel2
            // 
            this.T8pqYeea2D.BackColor = System.Drawing.Color.Transparent;
            this.T8pqYeea2D.Controls.Add(this.GFqqXn75qA);
            this.T8pqYeea2D.Controls.Add(this.HJqqBwYxjd);
            this.T8pqYeea2D.Controls.Add(this.SOVqpC3oQl);
            this.T8pqYeea2D.Dock = System.Windows.Forms.DockStyle.Top;
            this.T8pqYeea2D.Location = new System.Drawing.Point(2, 28);
            this.T8pqYeea2D.Name = "panel2";
            this.T8pqYeea2D.Size = new System.Drawing.Size(828, 89);
            this.T8pqYeea2D.TabIndex = 41;
            // 
            // rd_import
            // 
            this.GFqqXn75qA.AutoSize = true;
            this.GFqqXn75qA.BackColor = System.Drawing.Color.Transparent;
            this.GFqqXn75qA.Checked = true;
            this.GFqqXn75qA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.GFqqXn75qA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GFqqXn75qA.Location = new System.Drawing.Point(7, 5);
            this.GFqqXn75qA.Name = "rd_import";
            this.GFqqXn75qA.Size = new System.Drawing.Size(275, 19);
            this.GFqqXn75qA.TabIndex = 3;
            this.GFqqXn75qA.TabStop = true;
            this.GFqqXn75qA.Text = "Nhập thông tin nghỉ thai sản từ file Excel";
            this.GFqqXn75qA.UseVisualStyleBackColor = false;
            // 
            // btnDownload
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.HJqqBwYxjd.Appearance = appearance2;
            this.HJqqBwYxjd.Location = new System.Drawing.Point(7, 51);
            this.HJqqBwYxjd.Name = "btnDownload";
            this.HJqqBwYxjd.Size = new System.Drawing.Size(164, 34);
            this.HJqqBwYxjd.TabIndex = 0;
            this.HJqqBwYxjd.Text = "Tải file mẫu";
            this.HJqqBwYxjd.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // rd_ocr
            // 
            this.SOVqpC3oQl.AutoSize = true;
            this.SOVqpC3oQl.BackColor = System.Drawing.Color.Transparent;
            this.SOVqpC3oQl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.SOVqpC3oQl.ForeColor = System.Drawing.Color.Blue;
            this.SOVqpC3oQl.Location = new System.Drawing.Point(7, 28);
            this.SOVqpC3oQl.Name = "rd_ocr";
            this.SOVqpC3oQl.Size = new System.Drawing.Size(533, 19);
            this.SOVqpC3oQl.TabIndex = 2;
            this.SOVqpC3oQl.Text = "Nhập hệ số lương từ trường MOU NAME và SALARY CLASS (Với hợp đồng OCR - International Mệt lắm)";
            this.SOVqpC3oQl.UseVisualStyleBackColor = false;
            // 
            // FImportExcel595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 480);
            this.Controls.Add(this.qNkqZTo62Z);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FImportExcel595";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nhập dữ liệu từ Excel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FImportExcel595_Load);
            this.qNkqZTo62Z.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CJ2q2ooanO)).EndInit();
            this.CJ2q2ooanO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gNyq17c6q8)).EndInit();
            this.T8pqYeea2D.ResumeLayout(false);
            this.T8pqYeea2D.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private void UpdateWaitingForm(FLoading1 waitingForm, string info)
        {
            if (waitingForm.InvokeRequired)
            {
                Invoke(new ActionWaitingForm(() => UpdateWaitingForm(waitingForm, info)));
            }
            else
            {
                WaitingFormClose(waitingForm, info);
            }
        }
    }
}
