/*
 * Handles records whose local copy conflicts with the server copy. DanhDauTruongHupNhanSu compares
 * a local employee record with the server one and, on the user's confirmation, adds a copy to the
 * conflict list read and written by GetListNsErrorDataException and SaveListNsErrorDataException.
 * _btnCapNhatHangLoat_Click later sends each record on that list to the server on a worker thread
 * and then empties the list. The waiting form and the button are touched from the worker only
 * through Invoke.
 */
using System;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using System.Collections.Generic;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Utils;
using System.Linq;
using JALRERO.Interfaces;
using System.Linq.Expressions;
using Newtonsoft.Json;
using JALRERO.Frm.Utils;
using Newtonsoft.Json.Linq;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// The outer try covers only the UI-thread work up to Start. The worker thread handles its
        /// own errors.
        /// </summary>
        private void _btnCapNhatHangLoat_Click(object sender, EventArgs e)
        {
            FLoading1 frmWaiting = null;

            try
            {
                if (MessageBox.Show("Bạn có muốn Cập nhật hàng loạt không?", this.Text.SeftString("Thông báo"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // A null or empty conflict list ends the handler before the button is disabled or
                // the waiting form is shown.
                List<NsLaoDongModel> ctx = GetListNsErrorDataException();
                if (ctx == null || ctx.Count == 0)
                {
                    MessageBox.Show(@"Không tìm thấy hồ sơ nào đã bị xung đột. Vui lòng kiểm tra lại.", "FBHXH", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Each exit path of the worker enables the button again inside its Invoke call.
                _btnCapNhatHangLoat.Enabled = false;

                ThongTin ttKeKhai = ((ThongTin)(CurrentContext.ThongTinChung));

                frmWaiting = new FLoading1();
                frmWaiting.Text = this.Text;
                frmWaiting.Show(this);

                new System.Threading.Thread((System.Threading.ThreadStart)delegate
                {
                    int wait3sec = 0;

                LaodingData:
                    ApiLib_595 api = new ApiLib_595();
                    api.Url = GlobalConstants.TD_SERVER;
                    // The connection is checked up to four times, one second apart. After each
                    // failure wait3sec goes 0, 1, 2, 3, and a fourth failure, with wait3sec at 3,
                    // closes the waiting form and shows the connection message. A new ApiLib_595
                    // is built for every attempt.
                    if (!api.IsValid())
                    {
                        if (wait3sec < 3)
                        {
                            wait3sec++;
                            System.Threading.Thread.Sleep(1000);
                            goto LaodingData;
                        }
                        else
                        {
                            frmWaiting.Invoke((MethodInvoker)delegate
                            {
                                frmWaiting.Close();
                                MessageBox.Show(@"Không thể kết nối được với Cơ quan JALRERO. Vui lòng kiểm tra lại!", "FBHXH", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _btnCapNhatHangLoat.Enabled = true;
                            });
                            return;
                        }
                    }

                    try
                    {
                    // One token, taken from TenDangNhap and MatKhauMaHoa, is reused for every
                    // record.
                    var ccToken = api.ccToken(ttKeKhai.TenDangNhap, ttKeKhai.MatKhauMaHoa);

                    foreach (var item in ctx)
                    {
                        // Records are sent one at a time in list order. The first one that throws
                        // ends the loop and jumps to the catch.
                        var nsSync = api.nsLaoDong_Sync(item, ccToken);
                    }

                    // The list is cleared only after every record has gone through. A failure
                    // partway keeps the whole list, including records already sent.
                    SaveListNsErrorDataException(new List<NsLaoDongModel>());

                    // On success, the waiting form is closed and _btnHuyCapNhatHangLoat_Click is
                    // called on the UI thread with the original event args.
                    frmWaiting.Invoke((MethodInvoker)delegate
                    {
                        frmWaiting.Close();
                        _btnHuyCapNhatHangLoat_Click(_btnHuyCapNhatHangLoat, e);
                        _btnCapNhatHangLoat.Enabled = true;
                    });
                    }
                    catch (Exception exSync)
                    {
                        // The counter gives the logged error a code. Here the code goes only to
                        // the log, and the user sees a fixed message.
                        string exCodeSync = (++GlobalConstants.BIEN_DEM).ToString();
                        exSync.ToLog("_btnCapNhatHangLoat_Click", "exCode=" + exCodeSync);
                        frmWaiting.Invoke((MethodInvoker)delegate
                        {
                            frmWaiting.Close();
                            MessageBox.Show(@"Cập nhật thất bại. Không kết nối được với dịch vụ.", "FBHXH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _btnCapNhatHangLoat.Enabled = true;
                        });
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                if (frmWaiting != null && !frmWaiting.IsDisposed && frmWaiting.Visible)
                {
                    frmWaiting.Invoke((MethodInvoker)delegate
                    {
                        frmWaiting.Close();
                        MessageBox.Show(@"Cập nhật thất bại. Không kết nối được với dịch vụ.", "FBHXH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    });
                }

                string exCode = (++GlobalConstants.BIEN_DEM).ToString();
                ex.ToLog(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "exCode=" + exCode);
            }
        }

        #region test chuc nang

        /// <summary>
        /// Xem xét đánh dấu trường hợp
        /// trùng
        /// điều chỉnh dữ liệu
        /// </summary>
        private void DanhDauTruongHupNhanSu(nsLaoDong nsDong)
        {
            FLuaChonThaoTac fLuaChonThaoTac = null;
            string msg = null;
            bool isOverride = false;
            bool doNotShowMessageConfirm = false;

            try
            {
                // Nothing happens unless the server copy exists, its ID as a string equals the
                // local IDServer, and CheckListIdEqual returns false.
                NsLaoDongModel nsFromServer = GetNsFromServer(nsDong);
                if (nsFromServer != null
                    && nsDong.IDServer == nsFromServer.ID.ToString()
                    && !CheckListIdEqual(nsDong, nsFromServer))
                {
                    // If the names match, the text reads as leaving the job; otherwise it reads as
                    // a rename from the server name to the local one. The change kind from
                    // amnd_type follows: Delete, Update, or anything else, which is shown as an
                    // addition.
                    msg = "Có phát sinh một thay đổi!" + "\r\n" +
                        (nsDong.HoTen == nsFromServer.HoTen ? ("Bạn vừa thôi việc <" + nsDong.HoTen + ">") :
                         ("Bạn vừa đổi tên từ <" + nsFromServer.HoTen + ">  thành <" + nsDong.HoTen + ">")) +
                          "\r\n" + "Ghi nhận là : " + (nsDong.amnd_type == (int)amnd_type.Delete
                                                        ? ("<xóa>")
                                                        : (nsDong.amnd_type == (int)amnd_type.Update ? "<Sửa>" : "<Thêm>"));

                    fLuaChonThaoTac = new FLuaChonThaoTac(msg);

                    // Only a Yes from the choice dialog records the conflict.
                    if (fLuaChonThaoTac.ShowDialog(this) == DialogResult.Yes)
                    {
                        isOverride = true;
                        doNotShowMessageConfirm = fLuaChonThaoTac.DoNotShowMessageConfirm;

                        // lưu vào danh sách người bị xung đột
                        List<NsLaoDongModel> ctx = GetListNsErrorDataException();
                        // Duplicates are skipped by ID_LaoDong_595, so confirming the same local
                        // record twice stores it only once.
                        if (!ctx.Any(t => t.ID_LaoDong_595 == nsDong.ID))
                        {
                            // The stored copy is mapped from the local record. It keeps the local
                            // ID in ID_LaoDong_595, keeps IDServer, and gets a new Guid as its own
                            // ID.
                            NsLaoDongModel nss = MappingHelper<nsLaoDong, NsLaoDongModel>.map(nsDong);
                            nss.ID_LaoDong_595 = nsDong.ID;
                            nss.IDServer = nsDong.IDServer;
                            nss.ID = Guid.NewGuid();
                            ctx.Add(nss);
                            SaveListNsErrorDataException(ctx);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string exCode = (++GlobalConstants.BIEN_DEM).ToString();
                ex.ToLog("DanhDauTruongHupNhanSu", "exCode=" + exCode);

                // The error code shown here matches the logged one. msg is still null if the
                // failure came before it was built, and concatenating null adds nothing.
                MessageBox.Show(@"Lỗi không xác định. Mã lỗi: " + exCode
                                + "\r\n" + msg
                                + "\r\n" + @"Vui lòng liên hệ với tác giả.",
                                "FBHXH", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whether or not an error occurred.
                if (fLuaChonThaoTac != null)
                    fLuaChonThaoTac.Dispose();
            }
        }
        #endregion
    }
}
