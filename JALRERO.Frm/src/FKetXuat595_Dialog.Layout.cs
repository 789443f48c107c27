using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;

namespace JALRERO.Frm
{
    /// <summary>
    /// The layout and wiring of the export dialog that no piece holds: the designer code for the fields of
    /// FKetXuat595_Dialog.cs, and the send that btnSend_Click starts on its thread, over the pieces' own steps
    /// (ExportSignContext exports and signs each form, KySoVaGuiHoSo packs, signs, checks and sends the dossier).
    /// </summary>
    public partial class FKetXuat595_Dialog
    {
        private const string BoHoSo = "Đợt kê khai chưa có tờ khai để kết xuất.";

        /// <summary>Header, the forms of the batch's dossier, the error box and the buttons: send, reload, close and view the history.</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new Panel();
            lblPhanHe = new Label();
            pictureBoxType = new PictureBox();
            lblTypeGet = new Label();
            ultragrid = new UltraGrid();
            panel1 = new Panel();
            labelMessage = new Label();
            richTextBoxError = new RichTextBox();
            btnSend = new Button();
            btnRefresh = new Button();
            btnClear = new Button();
            btnUpdateE2E = new Button();
            btnClose = new Button();
            imageListStatus = new ImageList(components);
            SuspendLayout();

            pictureBoxType.Size = new Size(24, 24);
            pictureBoxType.Location = new Point(8, 8);
            lblPhanHe.AutoSize = true;
            lblPhanHe.Location = new Point(40, 8);
            lblPhanHe.Text = "Kết xuất, ký và gửi hồ sơ";
            lblTypeGet.AutoSize = true;
            lblTypeGet.Location = new Point(40, 24);
            panel2.Dock = DockStyle.Top;
            panel2.Height = 44;
            panel2.Controls.AddRange(new Control[] { pictureBoxType, lblPhanHe, lblTypeGet });

            ultragrid.Name = "ultragrid";
            ultragrid.Dock = DockStyle.Fill;
            ultragrid.InitializeLayout += uGrid_DSFileDL_InitializeLayout_Core;
            ultragrid.InitializeRow += uGrid_DSFileDL_InitializeRow;
            ultragrid.ClickCellButton += ultragrid_ClickCellButton;

            labelMessage.Text = "Lỗi của hồ sơ:";
            labelMessage.Dock = DockStyle.Top;
            labelMessage.Visible = false;
            richTextBoxError.Dock = DockStyle.Fill;
            richTextBoxError.ReadOnly = true;
            richTextBoxError.Visible = false;
            btnSend.Name = "btnSend";
            btnSend.Text = "Kết xuất, ký và gửi";
            btnSend.AutoSize = true;
            btnSend.Click += button14_Click;
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Text = "Nạp lại";
            btnRefresh.AutoSize = true;
            btnRefresh.Click += (s, e) => KetXuat595_Load();
            btnClose.Name = "btnClose";
            btnClose.Text = "Đóng, xem lịch sử giao dịch";
            btnClose.AutoSize = true;
            btnClose.Click += btnClose_Click;
            // no piece gives these two a handler
            btnClear.Visible = false;
            btnUpdateE2E.Visible = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnClose, btnSend, btnRefresh, btnClear, btnUpdateE2E });
            panel1.Dock = DockStyle.Bottom;
            panel1.Height = 140;
            panel1.Controls.Add(richTextBoxError);
            panel1.Controls.Add(labelMessage);
            panel1.Controls.Add(buttons);

            Controls.Add(ultragrid);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "FKetXuat595_Dialog";
            Text = "Kết xuất hồ sơ";
            ClientSize = new Size(900, 520);
            StartPosition = FormStartPosition.CenterParent;
            Load += FKetXuat595_Dialog_Load;
            ResumeLayout(false);
        }

        /// <summary>
        /// btnSend_Click's thread: each ticked form exported and signed with the user's certificate; a dossier whose forms
        /// all signed is packed, signed, checked and sent; the waiting form closes when it ends.
        /// </summary>
        private void SendXmlMultitToJALRERO(CertUtil certUtil, FLoading1 waitingForm)
        {
            var lstHoSoModels = new List<HoSoModel> { hoso };
            new ExportSignContext { owner = this, waitingForm = waitingForm, lstHoSoModels = lstHoSoModels, certUtil = certUtil, closeAction = () => { } }.Run();
            if (lstHoSoModels.Any(h => h.loi_da_ky_all_tokhai == EKy.DaKy))
            {
                KySoVaGuiHoSo(lstHoSoModels, certUtil, waitingForm);
                // the batch host locks the batch once it is sent
                IsDisableGridAfterSendToJALRERO = hoso.loi_da_gui == JALRERO.Enum.EGui.ThanhCong;
            }
            else
            {
                ThreadProcess.MyInvoke(this, waitingForm.Close);
            }
        }
    }
}
