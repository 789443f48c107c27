/*
 * Shows a settings dialog of checkboxes whose on/off state is read and written through
 * Utils.IniFile.Instance, with each checkbox's Tag used as its key. The constructor builds the
 * controls and then loads each tagged checkbox. The save button writes every tagged checkbox back
 * and confirms with a message. Two link labels open other forms. Only checkboxes placed directly
 * on the form take part; the buttons and links sit inside the bottom panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleDungChung
{
    public class FOption : Form
    {
        private System.ComponentModel.IContainer components = null;


        #region Contructors

        public FOption()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            // Must run after InitializeComponent, because before that Controls is empty and
            // nothing would load.
            CheckControl();
        }

        #endregion

        /// <summary>
        /// A box is checked only when the stored text, lowercased, equals "true", so "True" also
        /// counts. Any exception, such as calling ToString on a null read result, ends the whole
        /// loop silently and leaves the later boxes unchanged.
        /// </summary>
        private void CheckControl()
        {
            try
            {
                // Three checkboxes share the Tag "rrq-101100", so they load the same value. On
                // save, chkthuchienquayso is written last, since it was added last, and its state
                // is what remains under that key.
                foreach (Control item in Controls)
                {
                    if (!(item is CheckBox))
                    {
                        continue;
                    }
                    CheckBox cb = item as CheckBox;
                    if (cb.Tag == null)
                    {
                        continue;
                    }
                    if (Utils.IniFile.Instance.Read(cb.Tag.ToString(), null).ToString().ToLower() == "true")
                    {
                        cb.Checked = true;
                    }
                    else
                    {
                        cb.Checked = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void SaveControl()
        {
            foreach (Control item in Controls)
            {
                if (item is CheckBox && item.Tag != null)
                {
                    // Writes lowercase "true" or "false", matching the comparison in CheckControl.
                    Utils.IniFile.Instance.Write(item.Tag.ToString(), (item as CheckBox).Checked.ToString().ToLower(), null);
                }
            }
            System.Windows.Forms.ZMessageNotify.OkInformation("Đã thay đổi cấu hình ", "Thông báo");
        }

        private void OK(object sender, EventArgs e)
        {
            SaveControl();
        }

        /// <summary>
        /// The parameterless Close() inside resolves to Form.Close, so this handler does not call
        /// itself.
        /// </summary>
        private void Close(object sender, EventArgs e)
        {
            Close();
        }

        private void lblCheckMD5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the MD5 form modeless and topmost, then closes this form without saving.
            FCheckMD5 fCheckMD5 = new FCheckMD5();
            fCheckMD5.TopMost = true;
            fCheckMD5.Show();
            Close();
        }

        private void lblDongBoXml_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is modal and disposed when it closes, while this form stays open.
            using (FDongBoXML_NganHang fDongBoXML_NganHang = new FDongBoXML_NganHang())
            {
                fDongBoXML_NganHang.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag strings assigned here are the store keys used by CheckControl and SaveControl.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FOption));
            this.chkthuchienquayso = new System.Windows.Forms.CheckBox();
            this._btnLuu = new Infragistics.Win.Misc.UltraButton();
            this._btnDong = new Infragistics.Win.Misc.UltraButton();
            this.pnButton = new System.Windows.Forms.Panel();
            this.lblDongBoXml = new System.Windows.Forms.LinkLabel();
            this.lblCheckMD5 = new System.Windows.Forms.LinkLabel();
            this.chkCGQMau16 = new System.Windows.Forms.CheckBox();
            this.chkThuGuiTHN = new System.Windows.Forms.CheckBox();
            this.chkNhanKTXML52LaoDong = new System.Windows.Forms.CheckBox();
            this.LayM = new System.Windows.Forms.CheckBox();
            this.chkBaoLoiThuBheHN = new System.Windows.Forms.CheckBox();
            this.chkNQ45 = new System.Windows.Forms.CheckBox();
            this.chkBaoLoiThuJALRERO = new System.Windows.Forms.CheckBox();
            this.chkKhongChoSuaDuongChu = new System.Windows.Forms.CheckBox();
            this.cbcheckmd5 = new System.Windows.Forms.CheckBox();
            this.rdngayphutrongthang = new System.Windows.Forms.CheckBox();
            this.rdngayladau = new System.Windows.Forms.CheckBox();
            this.pnButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkthuchienquayso
            // 
            this.chkthuchienquayso.AutoSize = true;
            this.chkthuchienquayso.Location = new System.Drawing.Point(12, 12);
            this.chkthuchienquayso.Name = "chkthuchienquayso";
            this.chkthuchienquayso.Size = new System.Drawing.Size(347, 21);
            this.chkthuchienquayso.TabIndex = 1;
            this.chkthuchienquayso.Tag = "rrq-101100";
            this.chkthuchienquayso.Text = "Cho phép thực hiện quay số";
            this.chkthuchienquayso.UseVisualStyleBackColor = true;
            // 
            // _btnLuu
            // 
            this._btnLuu.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnLuu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnLuu.Location = new System.Drawing.Point(230, 4);
            this._btnLuu.Name = "_btnLuu";
            this._btnLuu.Size = new System.Drawing.Size(155, 30);
            this._btnLuu.TabIndex = 37;
            this._btnLuu.Text = "Cấu hình (&A)";
            this._btnLuu.Click += new System.EventHandler(this.OK);
            // 
            // _btnDong
            // 
            this._btnDong.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnDong.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnDong.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnDong.Location = new System.Drawing.Point(390, 4);
            this._btnDong.Name = "_btnDong";
            this._btnDong.Size = new System.Drawing.Size(121, 30);
            this._btnDong.TabIndex = 38;
            this._btnDong.Text = "Đóng";
            this._btnDong.Click += new System.EventHandler(this.Close);
            // 
            // pnButton
            // 
            this.pnButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnButton.Controls.Add(this.lblDongBoXml);
            this.pnButton.Controls.Add(this.lblCheckMD5);
            this.pnButton.Controls.Add(this._btnDong);
            this.pnButton.Controls.Add(this._btnLuu);
            this.pnButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButton.Location = new System.Drawing.Point(0, 534);
            this.pnButton.Name = "pnButton";
            this.pnButton.Size = new System.Drawing.Size(516, 38);
            this.pnButton.TabIndex = 39;
            // 
            // lblDongBoXml
            // 
            this.lblDongBoXml.AutoSize = true;
            this.lblDongBoXml.Location = new System.Drawing.Point(91, 9);
            this.lblDongBoXml.Name = "lblDongBoXml";
            this.lblDongBoXml.Size = new System.Drawing.Size(134, 17);
            this.lblDongBoXml.TabIndex = 41;
            this.lblDongBoXml.TabStop = true;
            this.lblDongBoXml.Text = "Cập nhật danh mục";
            this.lblDongBoXml.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDongBoXml_LinkClicked);
            // 
            // lblCheckMD5
            // 
            this.lblCheckMD5.AutoSize = true;
            this.lblCheckMD5.Location = new System.Drawing.Point(5, 9);
            this.lblCheckMD5.Name = "lblCheckMD5";
            this.lblCheckMD5.Size = new System.Drawing.Size(80, 17);
            this.lblCheckMD5.TabIndex = 41;
            this.lblCheckMD5.TabStop = true;
            this.lblCheckMD5.Text = "Kiểm tra MD5";
            this.lblCheckMD5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCheckMD5_LinkClicked);
            // 
            // chkCGQMau16
            // 
            this.chkCGQMau16.AutoSize = true;
            this.chkCGQMau16.Location = new System.Drawing.Point(12, 39);
            this.chkCGQMau16.Name = "chkCGQMau16";
            this.chkCGQMau16.Size = new System.Drawing.Size(399, 21);
            this.chkCGQMau16.TabIndex = 1;
            this.chkCGQMau16.Tag = "rrq-101100";
            this.chkCGQMau16.Text = "Chức năng công giải quyết DN đóng hộ";
            this.chkCGQMau16.UseVisualStyleBackColor = true;
            // 
            // chkThuGuiTHN
            // 
            this.chkThuGuiTHN.AutoSize = true;
            this.chkThuGuiTHN.Location = new System.Drawing.Point(12, 66);
            this.chkThuGuiTHN.Name = "chkThuGuiTHN";
            this.chkThuGuiTHN.Size = new System.Drawing.Size(271, 21);
            this.chkThuGuiTHN.TabIndex = 1;
            this.chkThuGuiTHN.Tag = "rrq-101100";
            this.chkThuGuiTHN.Text = "Thử chức năng gửi dịch vụ công";
            this.chkThuGuiTHN.UseVisualStyleBackColor = true;
            // 
            // chkNhanKTXML52LaoDong
            // 
            this.chkNhanKTXML52LaoDong.AutoSize = true;
            this.chkNhanKTXML52LaoDong.Location = new System.Drawing.Point(12, 93);
            this.chkNhanKTXML52LaoDong.Name = "chkNhanKTXML52LaoDong";
            this.chkNhanKTXML52LaoDong.Size = new System.Drawing.Size(442, 21);
            this.chkNhanKTXML52LaoDong.TabIndex = 40;
            this.chkNhanKTXML52LaoDong.Tag = "rrqooooxxxMD52|chkNhanKTXML52LaoDong-101010";
            this.chkNhanKTXML52LaoDong.Text = "Chuẩn bị DL giám định bổ sung thu nhập tháng (XML52) thu DRAROLOR lao động";
            this.chkNhanKTXML52LaoDong.UseVisualStyleBackColor = true;
            // 
            // LayM
            // 
            this.LayM.AutoSize = true;
            this.LayM.Location = new System.Drawing.Point(12, 120);
            this.LayM.Name = "LayM";
            this.LayM.Size = new System.Drawing.Size(219, 21);
            this.LayM.TabIndex = 41;
            this.LayM.Tag = "rrqooooxLayM-101100";
            this.LayM.Text = "Chức năng tra cứu và cấp phôi thẻ";
            this.LayM.UseVisualStyleBackColor = true;
            // 
            // chkBaoLoiThuBheHN
            // 
            this.chkBaoLoiThuBheHN.AutoSize = true;
            this.chkBaoLoiThuBheHN.Location = new System.Drawing.Point(12, 147);
            this.chkBaoLoiThuBheHN.Name = "chkBaoLoiThuBheHN";
            this.chkBaoLoiThuBheHN.Size = new System.Drawing.Size(187, 21);
            this.chkBaoLoiThuBheHN.TabIndex = 42;
            this.chkBaoLoiThuBheHN.Tag = "qxP-101110";
            this.chkBaoLoiThuBheHN.Text = "Chức năng gửi nộp jalrero hộ";
            this.chkBaoLoiThuBheHN.UseVisualStyleBackColor = true;
            // 
            // chkNQ45
            // 
            this.chkNQ45.AutoSize = true;
            this.chkNQ45.Location = new System.Drawing.Point(12, 174);
            this.chkNQ45.Name = "chkNQ45";
            this.chkNQ45.Size = new System.Drawing.Size(274, 21);
            this.chkNQ45.TabIndex = 43;
            this.chkNQ45.Tag = "rrqooooxNQ45|chkNQ45-100100";
            this.chkNQ45.Text = "Thay đổi cách tính JALRERO BHTN theo NQ45";
            this.chkNQ45.UseVisualStyleBackColor = true;
            // 
            // chkBaoLoiThuJALRERO
            // 
            this.chkBaoLoiThuJALRERO.AutoSize = true;
            this.chkBaoLoiThuJALRERO.Location = new System.Drawing.Point(12, 201);
            this.chkBaoLoiThuJALRERO.Name = "chkBaoLoiThuJALRERO";
            this.chkBaoLoiThuJALRERO.Size = new System.Drawing.Size(344, 21);
            this.chkBaoLoiThuJALRERO.TabIndex = 44;
            this.chkBaoLoiThuJALRERO.Tag = "wmooThuJALRERO|chkBaoLoiThuJALRERO-101014";
            this.chkBaoLoiThuJALRERO.Text = "Thông báo lỗi thu jalrero do sự cố không cập nhật dòng tiền";
            this.chkBaoLoiThuJALRERO.UseVisualStyleBackColor = true;
            // 
            // chkKhongChoSuaDuongChu
            // 
            this.chkKhongChoSuaDuongChu.AutoSize = true;
            this.chkKhongChoSuaDuongChu.Location = new System.Drawing.Point(12, 228);
            this.chkKhongChoSuaDuongChu.Name = "chkKhongChoSuaDuongChu";
            this.chkKhongChoSuaDuongChu.Size = new System.Drawing.Size(248, 21);
            this.chkKhongChoSuaDuongChu.TabIndex = 45;
            this.chkKhongChoSuaDuongChu.Tag = "qxP-101012";
            this.chkKhongChoSuaDuongChu.Text = "Không cho phép sửa đường chữ trên tờ khai";
            this.chkKhongChoSuaDuongChu.UseVisualStyleBackColor = true;
            // 
            // cbcheckmd5
            // 
            this.cbcheckmd5.AutoSize = true;
            this.cbcheckmd5.Location = new System.Drawing.Point(12, 255);
            this.cbcheckmd5.Name = "cbcheckmd5";
            this.cbcheckmd5.Size = new System.Drawing.Size(411, 21);
            this.cbcheckmd5.TabIndex = 46;
            this.cbcheckmd5.Tag = "200.200.100";
            this.cbcheckmd5.Text = "Don vi co quyen kiem tra ban ghi (Neu tick vao la duoc kiem tra ban ghi (md5))";
            this.cbcheckmd5.UseVisualStyleBackColor = true;
            // 
            // rdngayphutrongthang
            // 
            this.rdngayphutrongthang.AutoSize = true;
            this.rdngayphutrongthang.Location = new System.Drawing.Point(12, 283);
            this.rdngayphutrongthang.Name = "rdngayphutrongthang";
            this.rdngayphutrongthang.Size = new System.Drawing.Size(253, 21);
            this.rdngayphutrongthang.TabIndex = 47;
            this.rdngayphutrongthang.Tag = "dwJxxxxxRobaLi|rdngayphutrongthang-101010";
            this.rdngayphutrongthang.Text = "Ngày làm việc khác bắt đầu từ ngày 15";
            this.rdngayphutrongthang.UseVisualStyleBackColor = true;
            // 
            // rdngayladau
            // 
            this.rdngayladau.AutoSize = true;
            this.rdngayladau.Location = new System.Drawing.Point(12, 309);
            this.rdngayladau.Name = "rdngayladau";
            this.rdngayladau.Size = new System.Drawing.Size(397, 21);
            this.rdngayladau.TabIndex = 48;
            this.rdngayladau.Tag = "dwJxxxxxRobaLi|rdngayladau-101112";
            this.rdngayladau.Text = "Ngày làm việc bắt đầu từ ngày đầu tiên";
            this.rdngayladau.UseVisualStyleBackColor = true;
            // 
            // FOption
            // 
            this.AcceptButton = this._btnLuu;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this._btnDong;
            this.ClientSize = new System.Drawing.Size(516, 572);
            this.Controls.Add(this.rdngayladau);
            this.Controls.Add(this.rdngayphutrongthang);
            this.Controls.Add(this.cbcheckmd5);
            this.Controls.Add(this.chkKhongChoSuaDuongChu);
            this.Controls.Add(this.chkBaoLoiThuJALRERO);
            this.Controls.Add(this.chkNQ45);
            this.Controls.Add(this.chkBaoLoiThuBheHN);
            this.Controls.Add(this.LayM);
            this.Controls.Add(this.chkNhanKTXML52LaoDong);
            this.Controls.Add(this.pnButton);
            this.Controls.Add(this.chkThuGuiTHN);
            this.Controls.Add(this.chkCGQMau16);
            this.Controls.Add(this.chkthuchienquayso);
            Font = new System.Drawing.Font("Tahoma", 10.25f);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình";
            this.pnButton.ResumeLayout(false);
            this.pnButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkKhongChoSuaDuongChu;
        public Infragistics.Win.Misc.UltraButton _btnLuu;
        public Infragistics.Win.Misc.UltraButton _btnDong;
        private System.Windows.Forms.Panel pnButton;
        private System.Windows.Forms.CheckBox chkNQ45;
        private System.Windows.Forms.CheckBox chkNhanKTXML52LaoDong;
        private System.Windows.Forms.CheckBox chkBaoLoiThuJALRERO;
        private System.Windows.Forms.CheckBox chkBaoLoiThuBheHN;
        private System.Windows.Forms.LinkLabel lblDongBoXml;
        private System.Windows.Forms.LinkLabel lblCheckMD5;
        private System.Windows.Forms.CheckBox rdngayphutrongthang;
        private System.Windows.Forms.CheckBox rdngayladau;
        private System.Windows.Forms.CheckBox chkThuGuiTHN;
        private System.Windows.Forms.CheckBox cbcheckmd5;
        private System.Windows.Forms.CheckBox LayM;
        private System.Windows.Forms.CheckBox chkthuchienquayso;
        private System.Windows.Forms.CheckBox chkCGQMau16;
    }
}
