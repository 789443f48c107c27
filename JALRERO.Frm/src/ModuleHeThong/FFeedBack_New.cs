/*
 * Collects a name, phone number, email, free-text opinion and a five-star rating, and sends them
 * to the server through ConnectGateway. The star picker keeps one piece of state, activeStar.
 * Hovering a star previews its level through ActiveStar, leaving restores the saved level, and
 * clicking saves a new one. On send, the fields are checked and their values are read on the UI
 * thread. A worker thread then makes the call while a loading dialog is shown modally, and the
 * worker closes both forms when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm.Utils;
using JALRERO.Data.Validate;
using JALRERO.Utils;

namespace JALRERO.Frm.ModuleHeThong
{
    public partial class FFeedBack_New : Form
    {
        /// <summary>
        /// Created in FeedBack_Load, so ValidateDulieu only works after the form has loaded.
        /// </summary>
        private ValidateHighlight validateHighlight;

        #region Khai báo biến
        /// <summary>
        /// Zero-based index of the chosen star, 0 to 4. The default of 4 lights all five stars, and
        /// the value is sent as activeStar + 1, so the server gets 1 to 5.
        /// </summary>
        public int activeStar = 4;
        #endregion

        #region Khởi tạo
        public FFeedBack_New()
        {
            InitializeComponent();

            UIControls.MoveObj(lblTitle, this);
        }
        #endregion

        #region Kiểm tra dữ liệu
        private void FeedBack_Load(object sender, EventArgs e)
        {
            try
            {
                validateHighlight = new ValidateHighlight(this, null);
                hoTentxt.Focus();
                // These assignments replace the tab indexes set in the designer for these
                // controls; huyBTN keeps its designer value.
                hoTentxt.TabIndex = 0;
                sdttxt.TabIndex = 1;
                emailtxt.TabIndex = 2;
                yKientxt.TabIndex = 3;
                guiBTN.TabIndex = 4;
                exitBTN.TabIndex = 5;
                // Paints the stars for the default rating; DrawStar only attaches tooltips and
                // sets no images.
                ActiveStar(activeStar);
                DrawStar();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// guiBTN_Click stops when this returns true, so a true result is treated as a failed field
        /// rather than as a pass.
        /// </summary>
        private bool ValidateDulieu()
        {
            // Các control bị lỗi, cần được highlight
            IDictionary<Control, InputType> invalidField = new Dictionary<Control, InputType>
            {
                { hoTentxt, InputType.FullName },
                { sdttxt, InputType.MobilePhone },
                { emailtxt, InputType.Email }
            };
            return validateHighlight.TextBox(invalidField, true);
        }
        #endregion

        #region Control Events
        private void Close_Click(object sender, EventArgs e)
        {
            // huyBTN is also the form's CancelButton, so pressing Escape runs this too.
            this.Close();
            this.Dispose();
        }

        private void exitBTN_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void guiBTN_Click(object sender, EventArgs e)
        {
            Thread waitingTh = null;
            try
            {
                if (ValidateDulieu())
                    return;

                // All values are copied into locals here on the UI thread, because the worker
                // thread below must not touch the controls.
                int star = activeStar;
                FLoading1 waitingForm = new FLoading1();
                string hoTen = hoTentxt.Text.Trim();
                string sdt = ControlUtils.ConvertPhoneNumber(sdttxt.Text);
                string email = emailtxt.Text.Trim();
                string yKien = yKientxt.Text.Trim();
                bool success = false;
                waitingTh = new Thread(() =>
                {
                    try
                    {
                        // star + 1 turns the zero-based index into the rating that is sent; for
                        // example, activeStar 4 is sent as 5.
                        if (ConnectGateway.CreateNewFeedbackFromCustomer(CurrentContext.ThongTinChung.IdDonVi,
                            CurrentContext.ThongTinChung.MaDonVi, CurrentContext.ThongTinChung.TenDangNhap, hoTen,
                            sdt, email, star + 1, yKien))
                        {
                            success = true;
                        }
                        else
                        {
                            success = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                        success = false;
                    }
                    finally
                    {
                        // Runs whether the call succeeded, returned false or threw. MyInvoke moves
                        // the work back to the form, and closing waitingForm ends the ShowDialog
                        // call below.
                        ThreadProcess.MyInvoke(this, () =>
                        {
                            waitingForm.Close();
                            if (success == true)
                            {
                                // Clears the FeedBack/Status entry in the ini file, but only after
                                // a successful send.
                                Utils.IniFile.Instance.Write("FeedBack", "Status", null);
                                ZMessageNotify.OkInformation(NotifyResource.SaveSuccess, "Thông tin");
                            }
                            else
                            {
                                ZMessageNotify.OkInformation("Lỗi kết nối máy chủ. Bạn vui lòng gửi lại ý kiến.", "Thông tin");
                            }
                            // The feedback form closes whatever the outcome, so on failure the
                            // user must reopen it to try again.
                            this.Close();
                        });
                    }
                });
                // The thread must start before ShowDialog, because ShowDialog blocks until the
                // worker closes the loading form. Join then waits for the worker to finish.
                waitingTh.Start();
                waitingForm.ShowDialog(this);
                waitingTh.Join();
            }
            catch (Exception ex)
            {
                // Catches errors raised on the UI thread, such as during validation or thread
                // start; errors inside the worker are caught and logged there instead.
                LogFile.LogExceptionToFile(ex);
                ZMessageNotify.OkError("Lỗi kết nối đến máy chủ. Bạn vui lòng thử lại sau.", "Thông tin");
            }
        }
        #endregion

        #region Vẽ sao đánh giá chất lượng
        private void DrawStar()
        {
            List<PictureBox> listImg = new List<PictureBox>
            {
                img1,
                img2,
                img3,
                img4,
                img5
            };

            List<string> listToolTip = new List<string>
            {
                "Rất không hài lòng",
                "Không hài lòng",
                "Bình thường",
                "Hài lòng",
                "Rất hài lòng",
            };

            // Tooltip i matches star i, from the lowest to the highest satisfaction level.
            for (int i = 0; i < listImg.Count(); i++)
            {
                new ToolTip().SetToolTip(listImg[i], listToolTip[i]);
            }
        }

        //Hover Star
        private void ActiveStar(int lastIndex)
        {
            List<PictureBox> pbs = new List<PictureBox>
            {
                img1,
                img2,
                img3,
                img4,
                img5
            };

            for (int i = 0; i < pbs.Count(); i++)
            {
                // Every box is first set to the unlit image (index 1), then boxes up to lastIndex
                // get the lit image (index 0). For example, lastIndex 2 lights img1 to img3 and
                // leaves img4 and img5 unlit.
                pbs[i].Image = imgList.Images[1];
                if (i <= lastIndex)
                {
                    pbs[i].Image = imgList.Images[0];
                }
            }
        }

        /// <summary>
        /// Enter only previews a level. Each MouseLeave handler restores the saved activeStar, and
        /// only the Click handlers change it.
        /// </summary>
        private void img1_MouseEnter(object sender, EventArgs e)
        {
            ActiveStar(0);
        }

        private void img1_MouseLeave(object sender, EventArgs e)
        {
            ActiveStar(activeStar);
        }

        private void img1_Click(object sender, EventArgs e)
        {
            activeStar = 0;
            ActiveStar(0);
        }

        private void img2_MouseEnter(object sender, EventArgs e)
        {
            ActiveStar(1);
        }

        private void img2_MouseLeave(object sender, EventArgs e)
        {
            ActiveStar(activeStar);
        }

        private void img2_Click(object sender, EventArgs e)
        {
            activeStar = 1;
            ActiveStar(activeStar);
        }

        private void img3_MouseEnter(object sender, EventArgs e)
        {
            ActiveStar(2);
        }

        private void img3_MouseLeave(object sender, EventArgs e)
        {
            ActiveStar(activeStar);
        }

        private void img3_Click(object sender, EventArgs e)
        {
            activeStar = 2;
            ActiveStar(activeStar);
        }

        private void img4_MouseEnter(object sender, EventArgs e)
        {
            ActiveStar(3);
        }

        private void img4_MouseLeave(object sender, EventArgs e)
        {
            ActiveStar(activeStar);
        }

        private void img4_Click(object sender, EventArgs e)
        {
            activeStar = 3;
            ActiveStar(activeStar);
        }

        private void img5_MouseEnter(object sender, EventArgs e)
        {
            ActiveStar(4);
        }

        private void img5_MouseLeave(object sender, EventArgs e)
        {
            ActiveStar(activeStar);
        }

        private void img5_Click(object sender, EventArgs e)
        {
            activeStar = 4;
            ActiveStar(activeStar);
        }
        #endregion
    }
}
