namespace JALRERO.Frm.ModuleToKhai595
{
    using System.Windows.Forms;
    public partial class tkC70aHD : UcBase595
    {
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tkC70aHD));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.pnlThongTin = new System.Windows.Forms.Panel();
            this.lblThongTin1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.flowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.flowLayoutManager2 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.pnlTieuDe = new Infragistics.Win.Misc.UltraPanel();
            this.lblTieuDe1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTieuDe2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTieuDe3 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlDanhSach = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlLuaChon = new Infragistics.Win.Misc.UltraPanel();
            this.optLuaChon = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager2)).BeginInit();
            this.pnlTieuDe.ClientArea.SuspendLayout();
            this.pnlTieuDe.SuspendLayout();
            this.pnlDanhSach.ClientArea.SuspendLayout();
            this.pnlDanhSach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.pnlLuaChon.ClientArea.SuspendLayout();
            this.pnlLuaChon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optLuaChon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlThongTin
            // 
            this.pnlThongTin.AutoScroll = true;
            this.pnlThongTin.AutoSize = true;
            this.pnlThongTin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlThongTin.Location = new System.Drawing.Point(0, 0);
            this.pnlThongTin.Name = "pnlThongTin";
            this.pnlThongTin.Size = new System.Drawing.Size(986, 0);
            this.pnlThongTin.TabIndex = 73;
            // 
            // lblThongTin1
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThongTin1.Appearance = appearance1;
            this.lblThongTin1.AutoSize = true;
            this.lblThongTin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin1.Location = new System.Drawing.Point(296, 3);
            this.lblThongTin1.Name = "lblThongTin1";
            this.lblThongTin1.Size = new System.Drawing.Size(80, 18);
            this.lblThongTin1.TabIndex = 91;
            this.lblThongTin1.Text = "§Õn:";
            // 
            // txtThongTin1
            // 
            this.txtThongTin1.Location = new System.Drawing.Point(382, 3);
            this.txtThongTin1.Name = "txtThongTin1";
            this.txtThongTin1.ReadOnly = true;
            this.txtThongTin1.Size = new System.Drawing.Size(159, 21);
            this.txtThongTin1.TabIndex = 88;
            // 
            // lblThongTin2
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThongTin2.Appearance = appearance2;
            this.lblThongTin2.AutoSize = true;
            this.lblThongTin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin2.Location = new System.Drawing.Point(22, 30);
            this.lblThongTin2.Name = "lblThongTin2";
            this.lblThongTin2.Size = new System.Drawing.Size(66, 18);
            this.lblThongTin2.TabIndex = 95;
            this.lblThongTin2.Text = "Năm sinh:";
            // 
            // txtThongTin2
            // 
            this.txtThongTin2.Location = new System.Drawing.Point(94, 30);
            this.txtThongTin2.Name = "txtThongTin2";
            this.txtThongTin2.ReadOnly = true;
            this.txtThongTin2.Size = new System.Drawing.Size(159, 21);
            this.txtThongTin2.TabIndex = 94;
            // 
            // lblThongTin3
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThongTin3.Appearance = appearance3;
            this.lblThongTin3.AutoSize = true;
            this.lblThongTin3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin3.Location = new System.Drawing.Point(330, 30);
            this.lblThongTin3.Name = "lblThongTin3";
            this.lblThongTin3.Size = new System.Drawing.Size(46, 18);
            this.lblThongTin3.TabIndex = 93;
            this.lblThongTin3.Text = "Từ năm:";
            // 
            // txtThongTin3
            // 
            this.txtThongTin3.Location = new System.Drawing.Point(382, 30);
            this.txtThongTin3.Name = "txtThongTin3";
            this.txtThongTin3.ReadOnly = true;
            this.txtThongTin3.Size = new System.Drawing.Size(159, 21);
            this.txtThongTin3.TabIndex = 92;
            // 
            // lblThongTin4
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThongTin4.Appearance = appearance4;
            this.lblThongTin4.AutoSize = true;
            this.lblThongTin4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin4.Location = new System.Drawing.Point(3, 3);
            this.lblThongTin4.Name = "lblThongTin4";
            this.lblThongTin4.Size = new System.Drawing.Size(85, 18);
            this.lblThongTin4.TabIndex = 89;
            this.lblThongTin4.Text = "vµ lý do:";
            // 
            // txtThongTin4
            // 
            this.txtThongTin4.Location = new System.Drawing.Point(94, 3);
            this.txtThongTin4.Name = "txtThongTin4";
            this.txtThongTin4.ReadOnly = true;
            this.txtThongTin4.Size = new System.Drawing.Size(159, 21);
            this.txtThongTin4.TabIndex = 90;
            // 
            // pnlTieuDe
            // 
            this.pnlTieuDe.AutoScroll = true;
            this.pnlTieuDe.AutoSize = true;
            // 
            // pnlTieuDe.ClientArea
            // 
            this.pnlTieuDe.ClientArea.Controls.Add(this.lblTieuDe1);
            this.pnlTieuDe.ClientArea.Controls.Add(this.lblTieuDe2);
            this.pnlTieuDe.ClientArea.Controls.Add(this.lblTieuDe3);
            this.pnlTieuDe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTieuDe.Location = new System.Drawing.Point(0, 438);
            this.pnlTieuDe.Name = "pnlTieuDe";
            this.pnlTieuDe.Size = new System.Drawing.Size(986, 74);
            this.pnlTieuDe.TabIndex = 77;
            // 
            // lblTieuDe1
            // 
            appearance5.ForeColor = System.Drawing.Color.Blue;
            this.lblTieuDe1.Appearance = appearance5;
            this.lblTieuDe1.AutoSize = true;
            this.lblTieuDe1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDe1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe1.Location = new System.Drawing.Point(0, 19);
            this.lblTieuDe1.Name = "lblTieuDe1";
            this.lblTieuDe1.Size = new System.Drawing.Size(986, 19);
            this.lblTieuDe1.TabIndex = 89;
            this.lblTieuDe1.Text = "";
            // 
            // lblTieuDe2
            // 
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTieuDe2.Appearance = appearance6;
            this.lblTieuDe2.AutoSize = true;
            this.lblTieuDe2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDe2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe2.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDe2.Name = "lblTieuDe2";
            this.lblTieuDe2.Size = new System.Drawing.Size(986, 19);
            this.lblTieuDe2.TabIndex = 88;
            this.lblTieuDe2.Text = "PHẦN I: QUY ĐỔI BẢN GHI QUYẾT TOÁN THỜI GIAN ĐÓNG JALRERO C¶NH B¸O";
            // 
            // lblTieuDe3
            // 
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTieuDe3.Appearance = appearance7;
            this.lblTieuDe3.AutoSize = true;
            this.lblTieuDe3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTieuDe3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe3.Location = new System.Drawing.Point(0, 38);
            this.lblTieuDe3.Name = "lblTieuDe3";
            this.lblTieuDe3.Size = new System.Drawing.Size(986, 36);
            this.lblTieuDe3.TabIndex = 87;
            this.lblTieuDe3.Text = resources.GetString("lblTieuDe3.Text");
            // 
            // pnlDanhSach
            // 
            // 
            // pnlDanhSach.ClientArea
            // 
            this.pnlDanhSach.ClientArea.Controls.Add(this.ugDanhSach);
            this.pnlDanhSach.ClientArea.Controls.Add(this.pnlLuaChon);
            this.pnlDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDanhSach.Location = new System.Drawing.Point(0, 0);
            this.pnlDanhSach.Name = "pnlDanhSach";
            this.pnlDanhSach.Size = new System.Drawing.Size(986, 438);
            this.pnlDanhSach.TabIndex = 78;
            // 
            // ugDanhSach
            // 
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ugDanhSach.DisplayLayout.Appearance = appearance8;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance9;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedBackColor = System.Drawing.SystemColors.Window;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BorderColor = System.Drawing.SystemColors.Control;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 100);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(986, 338);
            this.ugDanhSach.TabIndex = 79;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            // 
            // pnlLuaChon
            // 
            // 
            // pnlLuaChon.ClientArea
            // 
            this.pnlLuaChon.ClientArea.Controls.Add(this.optLuaChon);
            this.pnlLuaChon.ClientArea.Controls.Add(this.lblThongTin1);
            this.pnlLuaChon.ClientArea.Controls.Add(this.txtThongTin1);
            this.pnlLuaChon.ClientArea.Controls.Add(this.txtThongTin4);
            this.pnlLuaChon.ClientArea.Controls.Add(this.lblThongTin2);
            this.pnlLuaChon.ClientArea.Controls.Add(this.lblThongTin4);
            this.pnlLuaChon.ClientArea.Controls.Add(this.txtThongTin2);
            this.pnlLuaChon.ClientArea.Controls.Add(this.txtThongTin3);
            this.pnlLuaChon.ClientArea.Controls.Add(this.lblThongTin3);
            this.pnlLuaChon.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLuaChon.Location = new System.Drawing.Point(0, 0);
            this.pnlLuaChon.Name = "pnlLuaChon";
            this.pnlLuaChon.Size = new System.Drawing.Size(986, 100);
            this.pnlLuaChon.TabIndex = 80;
            // 
            // optLuaChon
            // 
            this.optLuaChon.Appearance = appearance11;
            this.optLuaChon.Dock = System.Windows.Forms.DockStyle.Bottom;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "";
            this.optLuaChon.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optLuaChon.Location = new System.Drawing.Point(0, 68);
            this.optLuaChon.Name = "optLuaChon";
            this.optLuaChon.Size = new System.Drawing.Size(986, 32);
            this.optLuaChon.TabIndex = 96;
            this.optLuaChon.ValueChanged += new System.EventHandler(this.optLuaChon_ValueChanged);
            // 
            // tkC70aHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDanhSach);
            this.Controls.Add(this.pnlTieuDe);
            this.Controls.Add(this.pnlThongTin);
            this.Name = "tkC70aHD";
            this.Size = new System.Drawing.Size(986, 512);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager2)).EndInit();
            this.pnlTieuDe.ClientArea.ResumeLayout(false);
            this.pnlTieuDe.ClientArea.PerformLayout();
            this.pnlTieuDe.ResumeLayout(false);
            this.pnlTieuDe.PerformLayout();
            this.pnlDanhSach.ClientArea.ResumeLayout(false);
            this.pnlDanhSach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.pnlLuaChon.ClientArea.ResumeLayout(false);
            this.pnlLuaChon.ClientArea.PerformLayout();
            this.pnlLuaChon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optLuaChon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
