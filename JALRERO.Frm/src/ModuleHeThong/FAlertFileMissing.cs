/*
 * Shows a borderless dialog listing missing files, one row control per entry, with a help link and
 * two buttons that close it. The constructor numbers each row from 1 and docks it to the top of
 * the scrolling panel. An enabled timer also closes the dialog on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleHeThong
{
    public class FAlertFileMissing : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Label lblHeader;
        private Panel pnAlerts;
        private Panel pnBottom;
        private Label lblMessage;
        private Button btnCancel;
        private LinkLabel llbHd;
        private Timer timerHan;
        private Panel pnLine;

        public FAlertFileMissing(List<FileMissing> lt)
        {
            InitializeComponent();
            UIControls.MoveObj(lblHeader, this);
            // A null or empty list leaves the alert panel blank, but the dialog still shows.
            if (lt != null)
            {
                if (lt.Count > 0)
                {
                    int no = 1;
                    List<UserControl> alerts = new List<UserControl>();
                    foreach (var item in lt)
                    {
                        UcAlertFileMissing alert = new UcAlertFileMissing(no, item.FileName, item.Description, item.Download);
                        alert.Dock = DockStyle.Top;
                        alerts.Add(alert);
                        no++;
                    }
                    // Top-docked controls stack with the last one in the collection on top, so
                    // reversing keeps row 1 at the top and row N at the bottom.
                    alerts.Reverse();
                    pnAlerts.Controls.AddRange(alerts.ToArray());
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void llbHd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://docs.example:8099/Guide.pdf");
        }

        /// <summary>
        /// The interval is 20000 ms, so the dialog closes after about 20 seconds unless the user
        /// closes it first.
        /// </summary>
        private void timerHan_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a later tick from calling Close again while the form is
            // closing.
            timerHan.Stop();
            Close();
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAlertFileMissing));
            btnClose = new Button();
            lblHeader = new Label();
            pnAlerts = new Panel();
            pnBottom = new Panel();
            llbHd = new LinkLabel();
            lblMessage = new Label();
            btnCancel = new Button();
            timerHan = new Timer(components);
            pnLine = new Panel();
            pnBottom.SuspendLayout();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.BackColor = Color.Transparent;
            btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Location = new Point(511, 2);
            btnClose.Margin = new Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(20, 20);
            btnClose.TabIndex = 3;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // lblHeader
            // 
            lblHeader.BackColor = Color.FromArgb(0, 79, 158);
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 163);
            lblHeader.ForeColor = Color.White;
            lblHeader.Location = new Point(3, 0);
            lblHeader.Name = "lblHeader";
            lblHeader.Padding = new Padding(8, 0, 0, 0);
            lblHeader.Size = new Size(530, 25);
            lblHeader.TabIndex = 2;
            lblHeader.Text = "Thông báo thiếu tệp";
            lblHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnAlerts
            // 
            pnAlerts.AutoScroll = true;
            pnAlerts.BackColor = Color.White;
            pnAlerts.Dock = DockStyle.Fill;
            pnAlerts.Location = new Point(3, 25);
            pnAlerts.Name = "pnAlerts";
            pnAlerts.Size = new Size(530, 360);
            pnAlerts.TabIndex = 4;
            // 
            // pnBottom
            // 
            pnBottom.BackColor = Color.White;
            pnBottom.Controls.Add(pnLine);
            pnBottom.Controls.Add(llbHd);
            pnBottom.Controls.Add(lblMessage);
            pnBottom.Controls.Add(btnCancel);
            pnBottom.Dock = DockStyle.Bottom;
            pnBottom.Location = new Point(3, 321);
            pnBottom.Name = "pnBottom";
            pnBottom.Size = new Size(530, 64);
            pnBottom.TabIndex = 5;
            // 
            // llbHd
            // 
            llbHd.AutoSize = true;
            llbHd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            llbHd.Location = new Point(356, 11);
            llbHd.Name = "llbHd";
            llbHd.Size = new Size(171, 16);
            llbHd.TabIndex = 7;
            llbHd.TabStop = true;
            llbHd.Text = "Màn hình Hỗ trợ thao tác trên ứng dụng HÀNH CHÍNH QUẢN TRỊ 1 CỬA 5.0";
            llbHd.LinkClicked += llbHd_LinkClicked;
            // 
            // lblMessage
            // 
            lblMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblMessage.AutoSize = true;
            lblMessage.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMessage.ForeColor = Color.Red;
            lblMessage.Location = new Point(38, 11);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(312, 16);
            lblMessage.TabIndex = 6;
            lblMessage.Text = "Quý đơn vị cần cài đặt các bản nâng cấp đầy đủ của 1 CỬA";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.BackColor = Color.FromArgb(0, 79, 158);
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(12, 79, 147);
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Tahoma", 9.75f);
            btnCancel.ForeColor = Color.White;
            btnCancel.Location = new Point(208, 32);
            btnCancel.Margin = new Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(102, 27);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Đóng";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // timerHan
            // 
            timerHan.Enabled = true;
            timerHan.Interval = 20000;
            timerHan.Tick += timerHan_Tick;
            // 
            // pnLine
            // 
            pnLine.BackColor = Color.FromArgb(0, 79, 158);
            pnLine.Location = new Point(3, 3);
            pnLine.Name = "pnLine";
            pnLine.Size = new Size(521, 3);
            pnLine.TabIndex = 0;
            // 
            // FAlertFileMissing
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(0, 79, 158);
            ClientSize = new Size(536, 388);
            Controls.Add(pnBottom);
            Controls.Add(pnAlerts);
            Controls.Add(btnClose);
            Controls.Add(lblHeader);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FAlertFileMissing";
            Padding = new Padding(3, 0, 3, 3);
            StartPosition = FormStartPosition.CenterParent;
            Text = "FAlertFileMissing";
            pnBottom.ResumeLayout(false);
            pnBottom.PerformLayout();
            ResumeLayout(false);
        }
    }
}
