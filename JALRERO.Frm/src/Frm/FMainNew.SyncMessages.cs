/*
 * Sends the unit's staff records to a remote service and handles the quick-message link and the
 * status-bar timer. DongBoDuLieuLaoDong reads the list of records to send, sends it in blocks of
 * 50 as Base64-encoded JSON, and marks the records of each accepted block as synced inside a
 * transaction. The sync runs either on a worker thread behind a modal waiting form (the button) or
 * directly on the UI thread every third timer tick. The other ticks compare the newest
 * quick-message id with the one stored under "ThongBaoNhanhDaXem" to decide whether the refresh
 * link is shown. HienThiThongBaoNhanh stores that id when the message is displayed.
 */
using LORSANIA.Data.WinForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Interfaces595;
using FX.Core;
using JALRERO.Utils;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Models;
using JALRERO.Core;
using LORSANIA.Data;
using JALRERO.Core595;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        #region Event

        /// <summary>
        /// Đồng bộ dữ liệu lao động
        /// </summary>
        private bool DongBoDuLieuLaoDong(FLoading1 waitingForm = null)
        {

            // Stays true only if every block is accepted and marked. A failed block sets it to
            // false, but the remaining blocks are still sent.
            bool retResult = true;
            #region"Service"

            InsLaoDongService InsLaoDongService = IoC.Resolve<InsLaoDongService>();
            InsPhongBan595Service InsPhongBan595Service = IoC.Resolve<InsPhongBan595Service>();
            ItkTK1TS_PhuLuc_595Service ItkTK1TS_PhuLuc_595Service = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            ItkTK1TS_ThanhVien_595Service ItkTK1TS_ThanhVien_595Service = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();

            #endregion
            int dem = 0;
            var SoLuongLaoDong = 1;
            var SizeBlock = 50;
            List<nsLaoDong> lstLaoDong = new List<nsLaoDong>();
            // All records come back in one page because the page size is int.MaxValue. The call is
            // outside the try, so its exceptions reach the caller.
            lstLaoDong = InsLaoDongService.GetListSyncEmployee(CurrentContext.ThongTinChung.IdDonVi, 1, int.MaxValue, out dem);
            var TongBanGhi = 0;
            try
            {
                var TongSoBlock = 0;
                // Ceiling division gives the number of blocks. For example, 120 records give ((120
                // - 1) / 50) + 1 = 3 blocks of 50, 50 and 20, and zero records give zero blocks,
                // so nothing is sent.
                TongSoBlock = lstLaoDong.Count > 0 ? (((lstLaoDong.Count - 1) / SizeBlock) + 1) : 0;
                while (SoLuongLaoDong <= TongSoBlock)
                {
                    List<nsLaoDong> listLaoDong = new List<nsLaoDong>();
                    listLaoDong = lstLaoDong.Skip((SoLuongLaoDong - 1) * SizeBlock).Take(SizeBlock).ToList();

                    if (listLaoDong.Count > 0)
                    {
                        TongBanGhi += listLaoDong.Count;
                        // The progress text counts records up to the end of the current block
                        // before that block is sent, for example "100/120" while the second block
                        // is being pushed.
                        if (waitingForm != null) waitingForm.ChangeTitle($"Đã đồng bộ {TongBanGhi}/{lstLaoDong.Count} bản ghi!");

                        #region "Package"
                        List<NsLaoDongModel> result = new List<NsLaoDongModel>();
                        foreach (nsLaoDong perr in listLaoDong)
                        {
                            NsLaoDongModel perrST = new NsLaoDongModel();
                            ConvertProcess.ConvertOneParent(perr, perrST, new string[0]);

                            // Only one appendix per employee is attached. The member rows are
                            // added to index 0, which is the appendix just added to the list.
                            var ktk1ps = ItkTK1TS_PhuLuc_595Service.GetByIDLaoDong(perr.ID);

                            if (ktk1ps != null)
                            {

                                TK1TS_PhuLuc_595_Model ktk1psModel = new TK1TS_PhuLuc_595_Model();
                                ConvertProcess.ConvertOneParent(ktk1ps, ktk1psModel, new string[0]);


                                perrST.ListTK1TS_PhuLuc_595.Add(ktk1psModel);

                                var tk1ts = ItkTK1TS_ThanhVien_595Service.GetByIDPhuLuc(ktk1psModel.ID);

                                foreach (TK1TS_ThanhVien_595 tk1tsp in tk1ts)
                                {
                                    TK1TS_ThanhVien_595_Model tk1tsModel = new TK1TS_ThanhVien_595_Model();
                                    ConvertProcess.ConvertOneParent(tk1tsp, tk1tsModel, new string[0]);
                                    perrST.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Add(tk1tsModel);

                                }

                            }

                            // An employee with no department code gets the ID of the unit's
                            // department whose parent_id is "0", or null if there is none.
                            if (string.IsNullOrEmpty(perrST.MaPhongBan))
                            {
                                var phongban = InsPhongBan595Service.LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi).FirstOrDefault(x => x.parent_id == "0");
                                perrST.MaPhongBan = phongban?.ID;
                            }

                            result.Add(perrST);
                        }
                        #endregion

                        var strLaoDongResult = JsonUtils.Serialize<List<NsLaoDongModel>>(result);
                        //Thuc hien dong bo du lieu lao dong
                        var responseSignature = GetOutEnum(PushLaoDong(CurrentContext.ThongTinChung.TenDangNhap, CurrentContext.ThongTinChung.MatKhauMaHoa, EncodeBase64(strLaoDongResult)));
                        if (responseSignature == EnumMessageReturn.Success)
                        {
                            var df = InsLaoDongService;

                            // Records are marked DaDongBo only after the service accepts the
                            // block. The updates run in one transaction, so a failure rolls back
                            // the marks for the whole block.
                            var scope = BeginLaoDongTransaction(InsLaoDongService);
                            try
                            {
                                foreach (NsLaoDongModel lsd in result)
                                {
                                    // Each record is reloaded by key before updating, and a record
                                    // that no longer exists is skipped.
                                    var nsLaoDong = InsLaoDongService.Getbykey(lsd.ID);

                                    if (nsLaoDong != null)
                                    {
                                        nsLaoDong.DaDongBo = true;
                                        InsLaoDongService.Update(nsLaoDong);
                                    }
                                }

                                CommitLaoDongTransaction(df, scope);
                            }
                            catch (Exception exTran)
                            {
                                retResult = false;
                                RollbackLaoDongTransaction(df, scope);
                                LogFile.LogExceptionToFile(exTran);
                            }
                        }
                        else
                        {
                            retResult = false;
                        }

                    }
                    SoLuongLaoDong += 1;

                }
            }
            catch (Exception ex)
            {
                #region "log"
                // An unexpected error stops the remaining blocks. Blocks already committed stay
                // marked.
                retResult = false;
                LogFile.LogExceptionToFile(ex);
                #endregion
            }
            return retResult;
        }

        private void CustomButtonHighLight_Click(object sender, EventArgs e)
        {
            bool SUCCESS = false;
            FLoading1 waitingForm = new FLoading1();

            // The sync runs on a worker thread while ShowDialog blocks this handler. The thread
            // closes the waiting form when it ends, and Join makes sure SUCCESS is final before it
            // is read.
            Thread thSThanhVien = new Thread(() =>
            {
                SUCCESS = DongBoDuLieuLaoDong(waitingForm);
                waitingForm.Close();
            });

            thSThanhVien.Start();
            waitingForm.ShowDialog(this);
            thSThanhVien.Join();

            if (SUCCESS)
            {
                ZMessageNotify.OkInformation("Đã hoàn thành đồng bộ dữ liệu lao động lên CSDLQGBH");
            }
            else
            {
                ZMessageNotify.OkInformation("Đã xảy ra lỗi trong quá trình đồng bộ!");
            }
        }

        private void lbxTenTinhThanh_SelectedIndexChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Đăng ký gia hạn chữ ký
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomLinkDKGiaHanChuKy_Click(object sender, EventArgs e)
        {
            FDangKyGiaHanIVAN form = new FDangKyGiaHanIVAN();
            form.IsShowCopyRight = false;
            form.ShowDialog(this);
        }

        /// <summary>
        /// Xem thông báo nhanh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customLinkLamMoiTinNhan_Click(object sender, EventArgs e)
        {
            // The wait cursor set here is reset in the finally block of HienThiThongBaoNhanh.
            Cursor = Cursors.WaitCursor;
            HienThiThongBaoNhanh();
        }

        /// <summary>
        /// Hiển thị thông báo nhanh mới nhất
        /// </summary>
        private void HienThiThongBaoNhanh()
        {
            var noiDung = "";
            var maThongBao = "";
            // The refresh link is hidden as soon as messages are viewed. timer1_Tick shows it
            // again when a newer message id appears.
            customLinkLamMoiTinNhan.Hide();
            try
            {
                var lstMsg = GetAllQuickMessage();
                // Only the first message of the list is shown, and its id becomes the stored
                // "seen" id.
                if (lstMsg != null && lstMsg.Count > 0)
                {
                    noiDung = ((string)GetQuickMessageText(lstMsg[0])).Trim();
                    maThongBao = (string)GetQuickMessageId(lstMsg[0]);
                    CMUltils.SetValue("ThongBaoNhanhDaXem", maThongBao);
                }
                else
                {
                    noiDung = "Không có thông báo mới";
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The id is stored again here, so it becomes the empty string when there are no
                // messages or the download failed. The dialog always opens, with empty text after
                // an error.
                CMUltils.SetValue("ThongBaoNhanhDaXem", maThongBao);
                FThongBaoNhanh frm = new FThongBaoNhanh(noiDung);
                frm.IsShowCopyRight = false;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Xử lý timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The counter grows by 5 on each tick. Values divisible by 15, such as 15 and 30, run
            // the sync, and values such as 5 and 10 check for quick messages.
            demThoiGian += 5;
            if (demThoiGian % 15 == 0)
            {
                try
                {
                    lblSnapShotStatus.Text = "Đang đồng bộ dữ liệu...";
                    // DoEvents lets the label repaint before the sync blocks the UI thread.
                    Application.DoEvents();
                    DongBoDuLieuLaoDong(null);
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
                var thongTin = CurrentContext.ThongTinChung.TenDonVi.Trim() + " - " + CurrentContext.ThongTinChung.TenDangNhap.Trim();
                // Unit name and user name are joined and cut to 40 characters plus "..." when
                // longer, for example a 52-character text shows its first 40 characters followed
                // by "...".
                if (thongTin.Length > 40)
                    thongTin = thongTin.Substring(0, 40) + "...";
                lblSnapShotStatus.Text = thongTin;
            }
            else
            {
                try
                {
                    var msg = GetAllQuickMessage();
                    if (msg != null && msg.Count > 0)
                    {
                        var maThongBao = (string)GetQuickMessageId(msg[0]);
                        // The link is shown only when the newest id differs from the stored one.
                        // With no messages, the stored id is cleared and the link is hidden.
                        if (!Equals(CMUltils.GetValue("ThongBaoNhanhDaXem"), maThongBao))
                        {
                            customLinkLamMoiTinNhan.Show();
                        }
                    }
                    else
                    {
                        CMUltils.SetValue("ThongBaoNhanhDaXem", "");
                        customLinkLamMoiTinNhan.Hide();
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the components container when disposing from code, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
