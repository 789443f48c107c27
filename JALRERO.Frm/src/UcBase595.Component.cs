/*
 * Builds the staff-declaration base control: the constructor creates empty property-name maps, a
 * result dictionary, a binding list of staff models and a binding source. InitializeComponent lays
 * out a context menu with one insert item. IsPhoneNumber checks a phone string by its characters,
 * digit variety and length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        /// <summary>
        /// All maps, collections and the current staff model are created here, so they start empty
        /// rather than null; the declaration period passed in is stored in _dotKeKhai.
        /// </summary>
        public UcBase595(tkDotKeKhai dotKeKhai, tkDotKeKhai_ToKhai tkDotKeKhaiToKhai)
        {
            this._mapName_TK1TS_ThanhVien_595_Model = new PropertyDefault<TK1TS_ThanhVien_595_Model>();
            this._mapName_TK1TS_PhuLuc_595_Model = new PropertyDefault<TK1TS_PhuLuc_595_Model>();


            this._mapName_TK1TS_LaoDong_595_Model = new PropertyDefault<TK1TS_LaoDong_595_Model>();
            this._mapName = new PropertyDefault<NsLaoDongModel>();
            this._mapNameTK1 = new PropertyDefault<TK1TS_LaoDong_595_Model>();
            this.uq = new Dictionary<string, object>();
            this._isInitialized = true;

            this.dsNhanSu = new BindingList<NsLaoDongModel>();
            this._currentNhanSu = new NsLaoDongModel();
            this.ListResult = new Dictionary<Guid, NsLaoDongModel>();
            this.bindingSource = new BindingSource();

            this._textValue = "";
            this._dotKeKhai = dotKeKhai;
        }

        private void contextMenuStrip_Opened(object sender, EventArgs e)
        {
        }

        private void torCmd_TairXuong_Click(object sender, EventArgs e)
        {
        }

        private void grid_RowIndexChanged(object sender, int rowIndex)
        {
        }

        /// <summary>
        /// Accepts only ASCII digits after trimming, rejects a string made of one repeated digit,
        /// and needs at least 8 digits. Examples: " 0912345678 " passes; "11111111" fails because
        /// every digit is the same; "1234567" fails on length; "091-234" fails on the dash. An
        /// empty string fails because allSame stays true.
        /// </summary>
        protected bool IsPhoneNumber(string number)
        {
            bool allSame;
            int i;
            if (number == null) return false;
            number = number.Trim();

            for (i = 0; i < number.Length; i++)
            {
                if (number[i] < '0' || number[i] > '9')
                    return false;
            }

            allSame = true;
            for (i = 0; i < number.Length - 1; i++)
            {
                if (number[i] != number[i + 1])
                    allSame = false;
            }

            if (allSame) return false;

            return number.Length >= 8;
        }

        public void AutoDetectAndFillDataOfEmployee()
        {
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, then the base control.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout with Tahoma 9.75 pt and font-based scaling from a 7 by 17 base.
        /// The single menu item's text means insert data, and its shortcut is Ctrl+T.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenuStrip
                = new ContextMenuStrip(this.components);
            this.toolStripMenuItem
                = new ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            this.contextMenuStrip.Items.AddRange(
                new ToolStripItem[]
                {
                    this.toolStripMenuItem
                });
            this.contextMenuStrip.Name = "contextMenu_Termes";
            this.contextMenuStrip.Size = new Size(139, 26);
            this.toolStripMenuItem.Name = "injectLuongToolStripMenuItem";
            this.toolStripMenuItem
                .ShortcutKeys
                = (Keys.T | Keys.Control);
            this.toolStripMenuItem.Size = new Size(138, 22);
            this.toolStripMenuItem.Text = "Chèn dữ liệu";
            this.AutoScaleDimensions =
                new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font
                =
                new Font("Tahoma", 9.75F, FontStyle.Regular,
                    GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UcTK1_TS_595";
            this.Size = new Size(642, 359);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
