/*
 * A borderless, screen-centered progress dialog with a loader image and a message label; callers
 * set the maximum, then step or reset the bar, and each change pumps pending window messages so
 * the bar repaints between steps.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleDungChung
{
	public class FWaitingExportExcel : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.PictureBox pictureBoxLoader;

		public FWaitingExportExcel()
		{
			InitializeComponent();
		}

		public void SetMaxProgressBar(int val)
		{
			progressBar.Maximum = val;
		}

		/// <summary>
		/// Adds one step, so the maximum must first be set to at least the number of steps; a value
		/// past Maximum makes ProgressBar throw.
		/// </summary>
		public void IncreaseProgressBar()
		{
			int value = progressBar.Value;
			progressBar.Value = value + 1;
			Application.DoEvents();
		}

		public void ResetProgressBar()
		{
			progressBar.Value = 0;
			Application.DoEvents();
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = default(System.ComponentModel.ComponentResourceManager);
			componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FWaitingExportExcel));
			progressBar = new System.Windows.Forms.ProgressBar();
			labelMessage = new System.Windows.Forms.Label();
			panelMain = new System.Windows.Forms.Panel();
			pictureBoxLoader = new System.Windows.Forms.PictureBox();
			panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxLoader).BeginInit();
			SuspendLayout();
			progressBar.Location = new System.Drawing.Point(43, 12);
			progressBar.Margin = new System.Windows.Forms.Padding(4);
			progressBar.Name = "progressBar1";
			progressBar.Size = new System.Drawing.Size(341, 27);
			progressBar.TabIndex = 3;
			labelMessage.AutoSize = true;
			labelMessage.ForeColor = System.Drawing.Color.White;
			labelMessage.Location = new System.Drawing.Point(109, 44);
			labelMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelMessage.Name = "labelDongBoMaThe";
			labelMessage.Size = new System.Drawing.Size(180, 16);
			labelMessage.TabIndex = 4;
			labelMessage.Text = "";
			panelMain.BackColor = System.Drawing.Color.FromArgb(0, 79, 158);
			panelMain.Controls.Add(labelMessage);
			panelMain.Controls.Add(pictureBoxLoader);
			panelMain.Controls.Add(progressBar);
			panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			panelMain.Location = new System.Drawing.Point(3, 3);
			panelMain.Name = "panel1";
			panelMain.Size = new System.Drawing.Size(395, 66);
			panelMain.TabIndex = 5;
			pictureBoxLoader.Image = (System.Drawing.Image)componentResourceManager.GetObject("loader");
			pictureBoxLoader.Location = new System.Drawing.Point(3, 9);
			pictureBoxLoader.Name = "pictureBox1";
			pictureBoxLoader.Size = new System.Drawing.Size(32, 32);
			pictureBoxLoader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBoxLoader.TabIndex = 5;
			pictureBoxLoader.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			base.ClientSize = new System.Drawing.Size(401, 72);
			Controls.Add(panelMain);
			Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			Margin = new System.Windows.Forms.Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FWaitingExportExcel";
			Padding = new System.Windows.Forms.Padding(3);
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Xử lý dữ liệu";
			panelMain.ResumeLayout(false);
			panelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxLoader).EndInit();
			ResumeLayout(false);
		}
	}
}
