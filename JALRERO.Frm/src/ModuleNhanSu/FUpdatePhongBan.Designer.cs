using System.Windows.Forms;

#region FUpdatePhongBan

namespace JALRERO.Frm.ModuleNhanSu
{
	partial class FUpdatePhongBan
	{
		private System.ComponentModel.IContainer components;
		private Label lblTen;
		private Infragistics.Win.Misc.UltraButton ubThoat;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTen;
		private Label lbError;
		private Label lblLine;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
            Infragistics.Win.Appearance _Selected = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUpdatePhongBan));
            this.ubThoat = new Infragistics.Win.Misc.UltraButton();
            this.txtTen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTen = new System.Windows.Forms.Label();
            this.lbError = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen)).BeginInit();
            this.SuspendLayout();
            // 
            // ubThoat
            // 
            this.ubThoat.Location = new System.Drawing.Point(325, 62);
            this.ubThoat.Name = "ubThoat";
            this.ubThoat.Size = new System.Drawing.Size(90, 29);
            this.ubThoat.TabIndex = 4;
            this.ubThoat.Text = "&Thoát";
            _Selected.Image = ((object)(resources.GetObject("_Selected.Image")));
            _Selected.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.ubThoat.Appearance = _Selected;
            this.ubThoat.Click += new System.EventHandler(this.UpdateBtnClick);
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(149, 32);
            this.txtTen.Name = "txtTen";
            this.txtTen.NullText = "khoa phòng, ban, ...";
            this.txtTen.Size = new System.Drawing.Size(266, 24);
            this.txtTen.TabIndex = 3;
            // 
            // lblTen
            // 
            this.lblTen.AutoSize = true;
            this.lblTen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTen.Location = new System.Drawing.Point(1, 36);
            this.lblTen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new System.Drawing.Size(141, 16);
            this.lblTen.TabIndex = 2;
            this.lblTen.Text = "Tên phòng phao, ban: ";
            // 
            // lbError
            // 
            this.lbError.AutoSize = true;
            this.lbError.Location = new System.Drawing.Point(146, 9);
            this.lbError.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(22, 16);
            this.lbError.TabIndex = 1;
            this.lbError.Text = "***";
            this.lbError.ForeColor = System.Drawing.Color.FromArgb(192,0,0);
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLine.Location = new System.Drawing.Point(1, 8);
            this.lblLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(145, 16);
            this.lblLine.TabIndex = 0;
            this.lblLine.Text = "-------------------------------------------------------";
            // 
            // FUpdatePhongBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(420, 95);
            this.Controls.Add(this.ubThoat);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.lblLine);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.AcceptButton = this.ubThoat;
            this.Name = "FUpdatePhongBan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cập nhật phòng ban xã/phường";
            ((System.ComponentModel.ISupportInitialize)(this.txtTen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
#endregion
