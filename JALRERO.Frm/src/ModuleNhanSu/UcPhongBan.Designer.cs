namespace JALRERO.Frm.ModuleNhanSu
{
    partial class UcPhongBan
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPhongBan));
            this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._labelTitle = new System.Windows.Forms.Label();
            this.contextMenuPhongBan = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuThemPhongBan = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCapNhatPhongBan = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuXoaPhongBan = new System.Windows.Forms.ToolStripMenuItem();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.treePhongBan = new System.Windows.Forms.TreeView();
            this.ultraPanel.SuspendLayout();
            this.contextMenuPhongBan.SuspendLayout();
            this.SuspendLayout();
            //
            // ultraPanel
            //
            this.ultraPanel.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel.Name = "UTrH94PudI";
            this.ultraPanel.Size = new System.Drawing.Size(200, 100);
            this.ultraPanel.TabIndex = 0;
            //
            // _labelTitle
            //
            this._labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(206)))));
            this._labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this._labelTitle.ForeColor = System.Drawing.Color.White;
            this._labelTitle.Location = new System.Drawing.Point(0, 0);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(546, 35);
            this._labelTitle.TabIndex = 46;
            this._labelTitle.Text = "Phòng ban";
            this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // contextMenuPhongBan
            //
            this.contextMenuPhongBan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuThemPhongBan,
            this.separator1,
            this.menuCapNhatPhongBan,
            this.separator2,
            this.menuXoaPhongBan,
            this.separator3});
            this.contextMenuPhongBan.Name = "contextMenuStrip1";
            this.contextMenuPhongBan.Size = new System.Drawing.Size(186, 88);
            //
            // menuThemPhongBan
            //
            this.menuThemPhongBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.menuThemPhongBan.Image = ((System.Drawing.Image)(resources.GetObject("tnJJ4bHnuH.Image")));
            this.menuThemPhongBan.Name = "AddToolStripMenuItem";
            this.menuThemPhongBan.Size = new System.Drawing.Size(185, 22);
            this.menuThemPhongBan.Text = "Thêm phòng ban con";
            this.menuThemPhongBan.Click += new System.EventHandler(this.menuThemPhongBan_Click);
            //
            // separator1
            //
            this.separator1.Name = "toolStripMenuItem3";
            this.separator1.Size = new System.Drawing.Size(182, 6);
            //
            // menuCapNhatPhongBan
            //
            this.menuCapNhatPhongBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.menuCapNhatPhongBan.Image = ((System.Drawing.Image)(resources.GetObject("TVPBBlTr6M.Image")));
            this.menuCapNhatPhongBan.Name = "UpdateToolStripMenuItem";
            this.menuCapNhatPhongBan.Size = new System.Drawing.Size(185, 22);
            this.menuCapNhatPhongBan.Text = "Cập nhật phòng ban";
            this.menuCapNhatPhongBan.Click += new System.EventHandler(this.menuCapNhatPhongBan_Click);
            //
            // separator2
            //
            this.separator2.Name = "toolStripMenuItem1";
            this.separator2.Size = new System.Drawing.Size(182, 6);
            //
            // menuXoaPhongBan
            //
            this.menuXoaPhongBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.menuXoaPhongBan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.menuXoaPhongBan.Image = ((System.Drawing.Image)(resources.GetObject("tkxvZvOYrg.Image")));
            this.menuXoaPhongBan.Name = "XoaPhongBan";
            this.menuXoaPhongBan.Size = new System.Drawing.Size(185, 22);
            this.menuXoaPhongBan.Text = "Xóa phòng ban";
            this.menuXoaPhongBan.Click += new System.EventHandler(this.menuXoaPhongBan_Click);
            //
            // separator3
            //
            this.separator3.Name = "toolStripMenuItem2";
            this.separator3.Size = new System.Drawing.Size(182, 6);
            //
            // treePhongBan
            //
            this.treePhongBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePhongBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.treePhongBan.Location = new System.Drawing.Point(0, 35);
            this.treePhongBan.Name = "treeView1";
            this.treePhongBan.Size = new System.Drawing.Size(546, 312);
            this.treePhongBan.TabIndex = 49;
            //
            // UcPhongBan
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treePhongBan);
            this.Controls.Add(this._labelTitle);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UcPhongBan";
            this.Size = new System.Drawing.Size(546, 347);
            this.ultraPanel.ResumeLayout(false);
            this.contextMenuPhongBan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel;
        private System.Windows.Forms.ContextMenuStrip contextMenuPhongBan;
        private System.Windows.Forms.ToolStripMenuItem menuThemPhongBan;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripMenuItem menuCapNhatPhongBan;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripMenuItem menuXoaPhongBan;
        private System.Windows.Forms.TreeView treePhongBan;
        private System.Windows.Forms.ToolStripSeparator separator3;
        public System.Windows.Forms.Label _labelTitle;
    }
}
