/*
 * A Button that, once StartHighLight is called, flips its back colour between red and the blue
 * 0,90,171 on each tick of a WinForms Timer, until StopHighLight stops the timer and puts the blue
 * back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace JALRERO.Frm
{
    public  class CustomButtonHighLight : Button
    {
        private Timer _Color;
        public CustomButtonHighLight()
        {
            _Color = new Timer();
            _Color.Enabled = false;
            // With a 1000 ms interval, each colour stays on screen for one second.
            _Color.Interval = 1000;
            _Color.Tick += this._Color_Tick;
        }      

        public void StartHighLight()
        {
            _Color.Enabled = true;
            _Color.Start();
        }
        public void StopHighLight()
        {            
            _Color.Enabled = false;
            _Color.Stop();
            this.BackColor = Color.FromArgb(0, 90, 171);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Color.Stop();
                _Color.Dispose();
            }
            base.Dispose(disposing);
        }
        private void _Color_Tick(object sender, EventArgs e)
        {
            // Any colour other than red, including the button's starting colour, turns red first.
            if (this.BackColor != Color.Red)
            {
                this.BackColor = Color.Red; 
            }
            else
            {
                this.BackColor = Color.FromArgb(0, 90, 171); 
            }
        }
    }


}
