/*
 * Builds an empty form whose size, font scaling, icon and caption are set once by the constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    public class FGiaoDienMau : System.Windows.Forms.Form
    {
        private IContainer components;

        public FGiaoDienMau()
        {
            InitializeComponent();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scaling uses a 6x13 font base, so the 423x288 client size is rescaled when the form's
        /// font differs from that base.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FGiaoDienMau));
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(423, 288);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FGiaoDienMau";
            Text = "Ký dữ liệu";
            ResumeLayout(false);
        }
    }
}
