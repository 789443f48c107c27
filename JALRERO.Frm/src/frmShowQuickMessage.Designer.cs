using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    partial class frmShowQuickMessage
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
        private void InitializeComponent() {
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmShowQuickMessage));
			label1 = new global::System.Windows.Forms.Label();
			timer1 = new global::System.Windows.Forms.Timer(this.components);
			pictureBox1 = new global::System.Windows.Forms.PictureBox();
			((global::System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			// 
			// label1
			// 
			label1.BackColor = global::System.Drawing.Color.FromArgb(0, 79, 158);
			label1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			label1.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)163);
			label1.ForeColor = global::System.Drawing.Color.White;
			label1.Location = new global::System.Drawing.Point(3, 2);
			label1.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Padding = new global::System.Windows.Forms.Padding(40, 0, 0, 0);
			label1.Size = new global::System.Drawing.Size(346, 75);
			label1.TabIndex = 0;
			label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			label1.Click += new global::System.EventHandler(label1_Click);
			// 
			// timer1
			// 
			timer1.Interval = 500;
			timer1.Tick += new global::System.EventHandler(timer1_Tick);
			// 
			// pictureBox1
			// 
			pictureBox1.BackColor = global::System.Drawing.Color.FromArgb(0, 82, 138);
			pictureBox1.Image = (global::System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			pictureBox1.Location = new global::System.Drawing.Point(8, 21);
			pictureBox1.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new global::System.Drawing.Size(32, 32);
			pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			// 
			// frmShowQuickMessage
			// 
			AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 16F);
			AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			BackColor = global::System.Drawing.Color.Silver;
			ClientSize = new global::System.Drawing.Size(352, 79);
			Controls.Add(pictureBox1);
			Controls.Add(label1);
			FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
			Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmShowQuickMessage";
			Padding = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			ShowInTaskbar = false;
			StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "";
			((global::System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
    }
}
