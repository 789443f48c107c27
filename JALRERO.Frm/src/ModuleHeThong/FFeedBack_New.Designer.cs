namespace JALRERO.Frm.ModuleHeThong
{
    partial class FFeedBack_New
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFeedBack_New));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlHeader = new Infragistics.Win.Misc.UltraPanel();
            this.exitBTN = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlContent = new Infragistics.Win.Misc.UltraPanel();
            this.lblYKien = new Infragistics.Win.Misc.UltraLabel();
            this.yKientxt = new System.Windows.Forms.RichTextBox();
            this.img5 = new System.Windows.Forms.PictureBox();
            this.img4 = new System.Windows.Forms.PictureBox();
            this.img3 = new System.Windows.Forms.PictureBox();
            this.img2 = new System.Windows.Forms.PictureBox();
            this.img1 = new System.Windows.Forms.PictureBox();
            this.emailtxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEmail = new System.Windows.Forms.Label();
            this.huyBTN = new System.Windows.Forms.Button();
            this.guiBTN = new System.Windows.Forms.Button();
            this.sdttxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.hoTentxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSdt = new System.Windows.Forms.Label();
            this.lblHoTen = new System.Windows.Forms.Label();
            this.lblMucDo = new System.Windows.Forms.Label();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlHeader.ClientArea.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlContent.ClientArea.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailtxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sdttxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoTentxt)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            // 
            // pnlHeader.ClientArea
            // 
            this.pnlHeader.ClientArea.Controls.Add(this.exitBTN);
            this.pnlHeader.ClientArea.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(3, 3);
            this.pnlHeader.Name = "vrw77OcwMC";
            this.pnlHeader.Size = new System.Drawing.Size(547, 31);
            this.pnlHeader.TabIndex = 1;
            // 
            // exitBTN
            // 
            this.exitBTN.BackColor = System.Drawing.Color.Transparent;
            this.exitBTN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IDRz3TRbrf.Image")));
            this.exitBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.exitBTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitBTN.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(158)))));
            this.exitBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitBTN.ForeColor = System.Drawing.Color.Transparent;
            this.exitBTN.Location = new System.Drawing.Point(520, 4);
            this.exitBTN.Margin = new System.Windows.Forms.Padding(0);
            this.exitBTN.Name = "IDRz3TRbrf";
            this.exitBTN.Size = new System.Drawing.Size(20, 20);
            this.exitBTN.TabIndex = 25;
            this.exitBTN.UseVisualStyleBackColor = false;
            this.exitBTN.Click += new System.EventHandler(this.exitBTN_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(158)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "TUNzwNPM9W";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(12, 0, 0, 5);
            this.lblTitle.Size = new System.Drawing.Size(547, 31);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "ĐÁNH GIÁ CHẤT LƯỢNG PHẦN MỀM IVAN";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlContent
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            appearance1.BorderColor = System.Drawing.SystemColors.HotTrack;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Appearance = appearance1;
            this.pnlContent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // pnlContent.ClientArea
            // 
            this.pnlContent.ClientArea.Controls.Add(this.lblYKien);
            this.pnlContent.ClientArea.Controls.Add(this.yKientxt);
            this.pnlContent.ClientArea.Controls.Add(this.img5);
            this.pnlContent.ClientArea.Controls.Add(this.img4);
            this.pnlContent.ClientArea.Controls.Add(this.img3);
            this.pnlContent.ClientArea.Controls.Add(this.img2);
            this.pnlContent.ClientArea.Controls.Add(this.img1);
            this.pnlContent.ClientArea.Controls.Add(this.emailtxt);
            this.pnlContent.ClientArea.Controls.Add(this.lblEmail);
            this.pnlContent.ClientArea.Controls.Add(this.huyBTN);
            this.pnlContent.ClientArea.Controls.Add(this.guiBTN);
            this.pnlContent.ClientArea.Controls.Add(this.sdttxt);
            this.pnlContent.ClientArea.Controls.Add(this.hoTentxt);
            this.pnlContent.ClientArea.Controls.Add(this.lblSdt);
            this.pnlContent.ClientArea.Controls.Add(this.lblHoTen);
            this.pnlContent.ClientArea.Controls.Add(this.lblMucDo);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(3, 34);
            this.pnlContent.Name = "puH7zjmDw5";
            this.pnlContent.Size = new System.Drawing.Size(547, 307);
            this.pnlContent.TabIndex = 2;
            // 
            // lblYKien
            // 
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.lblYKien.Appearance = appearance2;
            this.lblYKien.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYKien.Location = new System.Drawing.Point(11, 105);
            this.lblYKien.Name = "yrVzMwpU7W";
            this.lblYKien.Size = new System.Drawing.Size(256, 21);
            this.lblYKien.TabIndex = 57;
            this.lblYKien.Text = "Ýù kieán cuûa baïn veà caùc phaàn meàm IVAN:";
            // 
            // yKientxt
            // 
            this.yKientxt.AcceptsTab = true;
            this.yKientxt.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.yKientxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yKientxt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yKientxt.Location = new System.Drawing.Point(14, 128);
            this.yKientxt.MaxLength = 500;
            this.yKientxt.Name = "AI9ziMRL6J";
            this.yKientxt.Size = new System.Drawing.Size(513, 117);
            this.yKientxt.TabIndex = 56;
            this.yKientxt.Text = "";
            // 
            // img5
            // 
            this.img5.Location = new System.Drawing.Point(293, 75);
            this.img5.MaximumSize = new System.Drawing.Size(16, 16);
            this.img5.MinimumSize = new System.Drawing.Size(16, 16);
            this.img5.Name = "E5izDK2XYu";
            this.img5.Size = new System.Drawing.Size(16, 16);
            this.img5.TabIndex = 55;
            this.img5.TabStop = false;
            this.img5.Click += new System.EventHandler(this.img5_Click);
            this.img5.MouseEnter += new System.EventHandler(this.img5_MouseEnter);
            this.img5.MouseLeave += new System.EventHandler(this.img5_MouseLeave);
            // 
            // img4
            // 
            this.img4.Location = new System.Drawing.Point(271, 75);
            this.img4.MaximumSize = new System.Drawing.Size(16, 16);
            this.img4.MinimumSize = new System.Drawing.Size(16, 16);
            this.img4.Name = "Rdwzt92nNO";
            this.img4.Size = new System.Drawing.Size(16, 16);
            this.img4.TabIndex = 55;
            this.img4.TabStop = false;
            this.img4.Click += new System.EventHandler(this.img4_Click);
            this.img4.MouseEnter += new System.EventHandler(this.img4_MouseEnter);
            this.img4.MouseLeave += new System.EventHandler(this.img4_MouseLeave);
            // 
            // img3
            // 
            this.img3.Location = new System.Drawing.Point(249, 75);
            this.img3.MaximumSize = new System.Drawing.Size(16, 16);
            this.img3.MinimumSize = new System.Drawing.Size(16, 16);
            this.img3.Name = "Sg4za1qQmi";
            this.img3.Size = new System.Drawing.Size(16, 16);
            this.img3.TabIndex = 55;
            this.img3.TabStop = false;
            this.img3.Click += new System.EventHandler(this.img3_Click);
            this.img3.MouseEnter += new System.EventHandler(this.img3_MouseEnter);
            this.img3.MouseLeave += new System.EventHandler(this.img3_MouseLeave);
            // 
            // img2
            // 
            this.img2.Location = new System.Drawing.Point(227, 75);
            this.img2.MaximumSize = new System.Drawing.Size(16, 16);
            this.img2.MinimumSize = new System.Drawing.Size(16, 16);
            this.img2.Name = "CrLzkXPkw7";
            this.img2.Size = new System.Drawing.Size(16, 16);
            this.img2.TabIndex = 55;
            this.img2.TabStop = false;
            this.img2.Click += new System.EventHandler(this.img2_Click);
            this.img2.MouseEnter += new System.EventHandler(this.img2_MouseEnter);
            this.img2.MouseLeave += new System.EventHandler(this.img2_MouseLeave);
            // 
            // img1
            // 
            this.img1.Location = new System.Drawing.Point(205, 75);
            this.img1.MaximumSize = new System.Drawing.Size(16, 16);
            this.img1.MinimumSize = new System.Drawing.Size(16, 16);
            this.img1.Name = "jqozbaPokO";
            this.img1.Size = new System.Drawing.Size(16, 16);
            this.img1.TabIndex = 55;
            this.img1.TabStop = false;
            this.img1.Click += new System.EventHandler(this.img1_Click);
            this.img1.MouseEnter += new System.EventHandler(this.img1_MouseEnter);
            this.img1.MouseLeave += new System.EventHandler(this.img1_MouseLeave);
            // 
            // emailtxt
            // 
            this.emailtxt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailtxt.Location = new System.Drawing.Point(354, 38);
            this.emailtxt.MaxLength = 50;
            this.emailtxt.Name = "Djvz5jVgS8";
            this.emailtxt.Size = new System.Drawing.Size(173, 26);
            this.emailtxt.TabIndex = 52;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(302, 42);
            this.lblEmail.Name = "yJPzVFi2Hq";
            this.lblEmail.Size = new System.Drawing.Size(46, 17);
            this.lblEmail.TabIndex = 53;
            this.lblEmail.Text = "Email:";
            // 
            // huyBTN
            // 
            this.huyBTN.BackColor = System.Drawing.Color.OrangeRed;
            this.huyBTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.huyBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.huyBTN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.huyBTN.ForeColor = System.Drawing.Color.White;
            this.huyBTN.Image = global::JALRERO.Frm.Properties.Resources.FwikYV9bli();
            this.huyBTN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.huyBTN.Location = new System.Drawing.Point(276, 261);
            this.huyBTN.Name = "IUuzsR2aIK";
            this.huyBTN.Size = new System.Drawing.Size(118, 30);
            this.huyBTN.TabIndex = 10;
            this.huyBTN.Text = "Huỷ";
            this.huyBTN.UseVisualStyleBackColor = false;
            this.huyBTN.Click += new System.EventHandler(this.Close_Click);
            // 
            // guiBTN
            // 
            this.guiBTN.BackColor = System.Drawing.SystemColors.HotTrack;
            this.guiBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.guiBTN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guiBTN.ForeColor = System.Drawing.Color.White;
            this.guiBTN.Image = global::JALRERO.Frm.Properties.Resources.RIBbsUyl2c();
            this.guiBTN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.guiBTN.Location = new System.Drawing.Point(152, 261);
            this.guiBTN.Name = "VkGz0j4JMe";
            this.guiBTN.Size = new System.Drawing.Size(118, 30);
            this.guiBTN.TabIndex = 9;
            this.guiBTN.Text = "   Gửi";
            this.guiBTN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.guiBTN.UseVisualStyleBackColor = false;
            this.guiBTN.Click += new System.EventHandler(this.guiBTN_Click);
            // 
            // sdttxt
            // 
            this.sdttxt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdttxt.Location = new System.Drawing.Point(111, 38);
            this.sdttxt.MaxLength = 11;
            this.sdttxt.Name = "bTszRBLljS";
            this.sdttxt.Size = new System.Drawing.Size(156, 26);
            this.sdttxt.TabIndex = 1;
            // 
            // hoTentxt
            // 
            this.hoTentxt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hoTentxt.Location = new System.Drawing.Point(111, 4);
            this.hoTentxt.MaxLength = 50;
            this.hoTentxt.Name = "fuVzxPXMmV";
            this.hoTentxt.Size = new System.Drawing.Size(416, 26);
            this.hoTentxt.TabIndex = 0;
            // 
            // lblSdt
            // 
            this.lblSdt.AutoSize = true;
            this.lblSdt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSdt.ForeColor = System.Drawing.Color.Black;
            this.lblSdt.Location = new System.Drawing.Point(11, 42);
            this.lblSdt.Name = "WYBzcF1Fey";
            this.lblSdt.Size = new System.Drawing.Size(94, 17);
            this.lblSdt.TabIndex = 23;
            this.lblSdt.Text = "Điện thoại(*):";
            // 
            // lblHoTen
            // 
            this.lblHoTen.AutoSize = true;
            this.lblHoTen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoTen.ForeColor = System.Drawing.Color.Black;
            this.lblHoTen.Location = new System.Drawing.Point(11, 7);
            this.lblHoTen.Name = "fEWzKX3uZg";
            this.lblHoTen.Size = new System.Drawing.Size(97, 17);
            this.lblHoTen.TabIndex = 22;
            this.lblHoTen.Text = "Họ và tên(*):";
            // 
            // lblMucDo
            // 
            this.lblMucDo.AutoSize = true;
            this.lblMucDo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMucDo.ForeColor = System.Drawing.Color.Black;
            this.lblMucDo.Location = new System.Drawing.Point(11, 75);
            this.lblMucDo.Name = "KOGzuEjTZ0";
            this.lblMucDo.Size = new System.Drawing.Size(188, 17);
            this.lblMucDo.TabIndex = 16;
            this.lblMucDo.Text = "Mức độ hài lòng của bạn:";
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pYCz6HwhjA.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "hw_star_colors_vector-icon.jpg");
            this.imgList.Images.SetKeyName(1, "rate-star.png");
            // 
            // FFeedBack_New
            // 
            this.AcceptButton = this.guiBTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(158)))));
            this.CancelButton = this.huyBTN;
            this.ClientSize = new System.Drawing.Size(553, 344);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FFeedBack_New";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FFeedBack_New";
            this.Load += new System.EventHandler(this.FeedBack_Load);
            this.pnlHeader.ClientArea.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlContent.ClientArea.ResumeLayout(false);
            this.pnlContent.ClientArea.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailtxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sdttxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoTentxt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlHeader;
        private Infragistics.Win.Misc.UltraPanel pnlContent;
        private System.Windows.Forms.Label lblMucDo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSdt;
        private System.Windows.Forms.Label lblHoTen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor hoTentxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor sdttxt;
        private System.Windows.Forms.Button guiBTN;
        private System.Windows.Forms.Button huyBTN;
        private System.Windows.Forms.Button exitBTN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor emailtxt;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.PictureBox img5;
        private System.Windows.Forms.PictureBox img4;
        private System.Windows.Forms.PictureBox img3;
        private System.Windows.Forms.PictureBox img2;
        private System.Windows.Forms.PictureBox img1;
        private System.Windows.Forms.ImageList imgList;
        private Infragistics.Win.Misc.UltraLabel lblYKien;
        private System.Windows.Forms.RichTextBox yKientxt;
    }
}
