namespace JALRERO.Frm.ModuleToKhai595
{
    using System.Windows.Forms;
    public partial class tkC70aHD : UcBase595
    {
        public void InitializeComponent()
        {
            this.eRDlSwXtbn = new System.ComponentModel.Container();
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
            this.rWvldVZTJV = new System.Windows.Forms.Panel();
            this.cn1lTV6HrL = new Infragistics.Win.Misc.UltraLabel();
            this.a5flONHetQ = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.aCwlEJJ5f4 = new Infragistics.Win.Misc.UltraLabel();
            this.xEUlh0SK9d = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.jrMlAnIL2Q = new Infragistics.Win.Misc.UltraLabel();
            this.HCjlrDyVxl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.yqTlgRuOGO = new Infragistics.Win.Misc.UltraLabel();
            this.JHwlF3FE81 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LuZlIAgNHb = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.eRDlSwXtbn);
            this.aIJl7Ts23e = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.eRDlSwXtbn);
            this.vYtlzk1MWN = new Infragistics.Win.Misc.UltraPanel();
            this.snlScDnr9D = new Infragistics.Win.Misc.UltraLabel();
            this.WHNSuGypKZ = new Infragistics.Win.Misc.UltraLabel();
            this.c0uSwFA5mv = new Infragistics.Win.Misc.UltraLabel();
            this.IQdSKbmBpL = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.MXwSxtRkIj = new Infragistics.Win.Misc.UltraPanel();
            this.tTHSRTUKuS = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a5flONHetQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xEUlh0SK9d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HCjlrDyVxl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JHwlF3FE81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LuZlIAgNHb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aIJl7Ts23e)).BeginInit();
            this.vYtlzk1MWN.ClientArea.SuspendLayout();
            this.vYtlzk1MWN.SuspendLayout();
            this.IQdSKbmBpL.ClientArea.SuspendLayout();
            this.IQdSKbmBpL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.MXwSxtRkIj.ClientArea.SuspendLayout();
            this.MXwSxtRkIj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tTHSRTUKuS)).BeginInit();
            this.SuspendLayout();
            // 
            // rWvldVZTJV
            // 
            this.rWvldVZTJV.AutoScroll = true;
            this.rWvldVZTJV.AutoSize = true;
            this.rWvldVZTJV.Dock = System.Windows.Forms.DockStyle.Top;
            this.rWvldVZTJV.Location = new System.Drawing.Point(0, 0);
            this.rWvldVZTJV.Name = "rWvldVZTJV";
            this.rWvldVZTJV.Size = new System.Drawing.Size(986, 0);
            this.rWvldVZTJV.TabIndex = 73;
            // 
            // cn1lTV6HrL
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cn1lTV6HrL.Appearance = appearance1;
            this.cn1lTV6HrL.AutoSize = true;
            this.cn1lTV6HrL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.cn1lTV6HrL.Location = new System.Drawing.Point(296, 3);
            this.cn1lTV6HrL.Name = "cn1lTV6HrL";
            this.cn1lTV6HrL.Size = new System.Drawing.Size(80, 18);
            this.cn1lTV6HrL.TabIndex = 91;
            this.cn1lTV6HrL.Text = "§Õn:";
            // 
            // a5flONHetQ
            // 
            this.a5flONHetQ.Location = new System.Drawing.Point(382, 3);
            this.a5flONHetQ.Name = "a5flONHetQ";
            this.a5flONHetQ.ReadOnly = true;
            this.a5flONHetQ.Size = new System.Drawing.Size(159, 21);
            this.a5flONHetQ.TabIndex = 88;
            // 
            // aCwlEJJ5f4
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.aCwlEJJ5f4.Appearance = appearance2;
            this.aCwlEJJ5f4.AutoSize = true;
            this.aCwlEJJ5f4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.aCwlEJJ5f4.Location = new System.Drawing.Point(22, 30);
            this.aCwlEJJ5f4.Name = "aCwlEJJ5f4";
            this.aCwlEJJ5f4.Size = new System.Drawing.Size(66, 18);
            this.aCwlEJJ5f4.TabIndex = 95;
            this.aCwlEJJ5f4.Text = "Năm sinh:";
            // 
            // xEUlh0SK9d
            // 
            this.xEUlh0SK9d.Location = new System.Drawing.Point(94, 30);
            this.xEUlh0SK9d.Name = "xEUlh0SK9d";
            this.xEUlh0SK9d.ReadOnly = true;
            this.xEUlh0SK9d.Size = new System.Drawing.Size(159, 21);
            this.xEUlh0SK9d.TabIndex = 94;
            // 
            // jrMlAnIL2Q
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.jrMlAnIL2Q.Appearance = appearance3;
            this.jrMlAnIL2Q.AutoSize = true;
            this.jrMlAnIL2Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.jrMlAnIL2Q.Location = new System.Drawing.Point(330, 30);
            this.jrMlAnIL2Q.Name = "jrMlAnIL2Q";
            this.jrMlAnIL2Q.Size = new System.Drawing.Size(46, 18);
            this.jrMlAnIL2Q.TabIndex = 93;
            this.jrMlAnIL2Q.Text = "Từ năm:";
            // 
            // HCjlrDyVxl
            // 
            this.HCjlrDyVxl.Location = new System.Drawing.Point(382, 30);
            this.HCjlrDyVxl.Name = "HCjlrDyVxl";
            this.HCjlrDyVxl.ReadOnly = true;
            this.HCjlrDyVxl.Size = new System.Drawing.Size(159, 21);
            this.HCjlrDyVxl.TabIndex = 92;
            // 
            // yqTlgRuOGO
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.yqTlgRuOGO.Appearance = appearance4;
            this.yqTlgRuOGO.AutoSize = true;
            this.yqTlgRuOGO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.yqTlgRuOGO.Location = new System.Drawing.Point(3, 3);
            this.yqTlgRuOGO.Name = "yqTlgRuOGO";
            this.yqTlgRuOGO.Size = new System.Drawing.Size(85, 18);
            this.yqTlgRuOGO.TabIndex = 89;
            this.yqTlgRuOGO.Text = "vµ lý do:";
            // 
            // JHwlF3FE81
            // 
            this.JHwlF3FE81.Location = new System.Drawing.Point(94, 3);
            this.JHwlF3FE81.Name = "JHwlF3FE81";
            this.JHwlF3FE81.ReadOnly = true;
            this.JHwlF3FE81.Size = new System.Drawing.Size(159, 21);
            this.JHwlF3FE81.TabIndex = 90;
            // 
            // vYtlzk1MWN
            // 
            this.vYtlzk1MWN.AutoScroll = true;
            this.vYtlzk1MWN.AutoSize = true;
            // 
            // vYtlzk1MWN.ClientArea
            // 
            this.vYtlzk1MWN.ClientArea.Controls.Add(this.snlScDnr9D);
            this.vYtlzk1MWN.ClientArea.Controls.Add(this.WHNSuGypKZ);
            this.vYtlzk1MWN.ClientArea.Controls.Add(this.c0uSwFA5mv);
            this.vYtlzk1MWN.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.vYtlzk1MWN.Location = new System.Drawing.Point(0, 438);
            this.vYtlzk1MWN.Name = "vYtlzk1MWN";
            this.vYtlzk1MWN.Size = new System.Drawing.Size(986, 74);
            this.vYtlzk1MWN.TabIndex = 77;
            // 
            // snlScDnr9D
            // 
            appearance5.ForeColor = System.Drawing.Color.Blue;
            this.snlScDnr9D.Appearance = appearance5;
            this.snlScDnr9D.AutoSize = true;
            this.snlScDnr9D.Dock = System.Windows.Forms.DockStyle.Top;
            this.snlScDnr9D.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.snlScDnr9D.Location = new System.Drawing.Point(0, 19);
            this.snlScDnr9D.Name = "snlScDnr9D";
            this.snlScDnr9D.Size = new System.Drawing.Size(986, 19);
            this.snlScDnr9D.TabIndex = 89;
            this.snlScDnr9D.Text = "";
            // 
            // WHNSuGypKZ
            // 
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.WHNSuGypKZ.Appearance = appearance6;
            this.WHNSuGypKZ.AutoSize = true;
            this.WHNSuGypKZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.WHNSuGypKZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WHNSuGypKZ.Location = new System.Drawing.Point(0, 0);
            this.WHNSuGypKZ.Name = "WHNSuGypKZ";
            this.WHNSuGypKZ.Size = new System.Drawing.Size(986, 19);
            this.WHNSuGypKZ.TabIndex = 88;
            this.WHNSuGypKZ.Text = "PHẦN I: QUY ĐỔI BẢN GHI QUYẾT TOÁN THỜI GIAN ĐÓNG JALRERO C¶NH B¸O";
            // 
            // c0uSwFA5mv
            // 
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.c0uSwFA5mv.Appearance = appearance7;
            this.c0uSwFA5mv.AutoSize = true;
            this.c0uSwFA5mv.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.c0uSwFA5mv.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c0uSwFA5mv.Location = new System.Drawing.Point(0, 38);
            this.c0uSwFA5mv.Name = "c0uSwFA5mv";
            this.c0uSwFA5mv.Size = new System.Drawing.Size(986, 36);
            this.c0uSwFA5mv.TabIndex = 87;
            this.c0uSwFA5mv.Text = resources.GetString("c0uSwFA5mv.Text");
            // 
            // IQdSKbmBpL
            // 
            // 
            // IQdSKbmBpL.ClientArea
            // 
            this.IQdSKbmBpL.ClientArea.Controls.Add(this.ugDanhSach);
            this.IQdSKbmBpL.ClientArea.Controls.Add(this.MXwSxtRkIj);
            this.IQdSKbmBpL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IQdSKbmBpL.Location = new System.Drawing.Point(0, 0);
            this.IQdSKbmBpL.Name = "IQdSKbmBpL";
            this.IQdSKbmBpL.Size = new System.Drawing.Size(986, 438);
            this.IQdSKbmBpL.TabIndex = 78;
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
            // MXwSxtRkIj
            // 
            // 
            // MXwSxtRkIj.ClientArea
            // 
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.tTHSRTUKuS);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.cn1lTV6HrL);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.a5flONHetQ);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.JHwlF3FE81);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.aCwlEJJ5f4);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.yqTlgRuOGO);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.xEUlh0SK9d);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.HCjlrDyVxl);
            this.MXwSxtRkIj.ClientArea.Controls.Add(this.jrMlAnIL2Q);
            this.MXwSxtRkIj.Dock = System.Windows.Forms.DockStyle.Top;
            this.MXwSxtRkIj.Location = new System.Drawing.Point(0, 0);
            this.MXwSxtRkIj.Name = "MXwSxtRkIj";
            this.MXwSxtRkIj.Size = new System.Drawing.Size(986, 100);
            this.MXwSxtRkIj.TabIndex = 80;
            // 
            // tTHSRTUKuS
            // 
            this.tTHSRTUKuS.Appearance = appearance11;
            this.tTHSRTUKuS.Dock = System.Windows.Forms.DockStyle.Bottom;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "";
            this.tTHSRTUKuS.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.tTHSRTUKuS.Location = new System.Drawing.Point(0, 68);
            this.tTHSRTUKuS.Name = "tTHSRTUKuS";
            this.tTHSRTUKuS.Size = new System.Drawing.Size(986, 32);
            this.tTHSRTUKuS.TabIndex = 96;
            this.tTHSRTUKuS.ValueChanged += new System.EventHandler(this.qERlLxtMsh);
            // 
            // tkC70aHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IQdSKbmBpL);
            this.Controls.Add(this.vYtlzk1MWN);
            this.Controls.Add(this.rWvldVZTJV);
            this.Name = "tkC70aHD";
            this.Size = new System.Drawing.Size(986, 512);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a5flONHetQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xEUlh0SK9d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HCjlrDyVxl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JHwlF3FE81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LuZlIAgNHb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aIJl7Ts23e)).EndInit();
            this.vYtlzk1MWN.ClientArea.ResumeLayout(false);
            this.vYtlzk1MWN.ClientArea.PerformLayout();
            this.vYtlzk1MWN.ResumeLayout(false);
            this.vYtlzk1MWN.PerformLayout();
            this.IQdSKbmBpL.ClientArea.ResumeLayout(false);
            this.IQdSKbmBpL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.MXwSxtRkIj.ClientArea.ResumeLayout(false);
            this.MXwSxtRkIj.ClientArea.PerformLayout();
            this.MXwSxtRkIj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tTHSRTUKuS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
