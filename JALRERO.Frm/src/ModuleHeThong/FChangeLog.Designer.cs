using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;

namespace JALRERO.Frm.ModuleHeThong
{
    partial class FChangeLog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblVersionLocal;
        private UltraFormattedTextEditor ufeDoccument;
        private Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var resources = new ComponentResourceManager(typeof(FChangeLog));
            lblVersionLocal = new Label();
            ufeDoccument = new UltraFormattedTextEditor();
            button2 = new Button();
            SuspendLayout();
            // 
            // lblVersionLocal
            // 
            lblVersionLocal.BackColor = Color.FromArgb(0, 79, 158);
            lblVersionLocal.Dock = DockStyle.Top;
            lblVersionLocal.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 163);
            lblVersionLocal.ForeColor = Color.White;
            lblVersionLocal.Location = new Point(3, 3);
            lblVersionLocal.Name = "lblVersionLocal";
            lblVersionLocal.Size = new Size(749, 26);
            lblVersionLocal.TabIndex = 49;
            lblVersionLocal.Text = "";
            lblVersionLocal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ufeDoccument
            // 
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Segoe UI";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            ufeDoccument.Appearance = appearance1;
            ufeDoccument.BorderStyle = UIElementBorderStyle.Dotted;
            ufeDoccument.Dock = DockStyle.Fill;
            ufeDoccument.Location = new Point(3, 29);
            ufeDoccument.Name = "ufeDoccument";
            ufeDoccument.Size = new Size(749, 388);
            ufeDoccument.TabIndex = 51;
            ufeDoccument.Value = "";
            // 
            // button2
            // 
            button2.BackColor = Color.Transparent;
            button2.BackgroundImage = (Image)resources.GetObject("button2.BackgroundImage");
            button2.BackgroundImageLayout = ImageLayout.Zoom;
            button2.DialogResult = DialogResult.Cancel;
            button2.FlatStyle = FlatStyle.Flat;
            button2.Location = new Point(730, 4);
            button2.Margin = new Padding(0);
            button2.Name = "button2";
            button2.Size = new Size(20, 20);
            button2.TabIndex = 52;
            button2.UseVisualStyleBackColor = false;
            button2.Click += VLE_Click;
            // 
            // FChangeLog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(0, 79, 158);
            ClientSize = new Size(755, 420);
            Controls.Add(button2);
            Controls.Add(ufeDoccument);
            Controls.Add(lblVersionLocal);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FChangeLog";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += (VLE_Load);
            ResumeLayout(false);
        }

        #endregion
    }
}
