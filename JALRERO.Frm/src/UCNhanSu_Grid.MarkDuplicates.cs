/*
 * Shows a conflict prompt for one employee record, the nsLaoDong passed in, when the copy returned
 * by GetNsFromServer has the same server ID but CheckListIdEqual reports a difference. The message
 * says whether the local row was renamed or terminated, and how the change is recorded. If the
 * user answers Yes, a mapped copy of the row is added to the persisted conflict list, unless that
 * list already holds it. Any exception is logged under a new numeric code, and that code is shown
 * to the user.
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
                // All three conditions must hold before the user is prompted: a server copy
                // exists, its ID matches the row's IDServer by string comparison, and
                // CheckListIdEqual returns false.
                NsLaoDongModel nsFromServer = GetNsFromServer(nsDong);
                if (nsFromServer != null
                    && nsDong.IDServer == nsFromServer.ID.ToString()
                    && !CheckListIdEqual(nsDong, nsFromServer))
                {
                    // Equal names produce the "thôi việc" wording, and differing names the rename
                    // wording, so any change other than a rename is reported as termination. Only
                    // Delete and Update get their own label, and every other amnd_type value shows
                    // as <Thêm>.
                    msg = "Có phát sinh một thay đổi!" + "\r\n" +
                        (nsDong.HoTen == nsFromServer.HoTen ? ("Bạn vừa thôi việc <" + nsDong.HoTen + ">") :
                         ("Bạn vừa đổi tên từ <" + nsFromServer.HoTen + ">  thành <" + nsDong.HoTen + ">")) +
                          "\r\n" + "Ghi nhận là : " + (nsDong.amnd_type == (int)amnd_type.Delete
                                                        ? ("<xóa>")
                                                        : (nsDong.amnd_type == (int)amnd_type.Update ? "<Sửa>"
                                                                                                     : "<Thêm>"));

                    fLuaChonThaoTac = new FLuaChonThaoTac(msg);

                    if (fLuaChonThaoTac.ShowDialog(this) == DialogResult.Yes)
                    {
                        isOverride = true;
                        doNotShowMessageConfirm = fLuaChonThaoTac.DoNotShowMessageConfirm;

                        // lưu vào danh sách người bị xung đột
                        List<NsLaoDongModel> ctx = GetListNsErrorDataException();
                        // Entries are matched by ID_LaoDong_595 against the local row ID, so
                        // answering Yes twice for the same row stores it only once and skips the
                        // save.
                        if (!ctx.Any(t => t.ID_LaoDong_595 == nsDong.ID))
                        {
                            NsLaoDongModel nss = MappingHelper<nsLaoDong, NsLaoDongModel>.map(nsDong);
                            nss.ID_LaoDong_595 = nsDong.ID;
                            nss.IDServer = nsDong.IDServer;
                            // The stored copy gets a fresh Guid as its own ID, while the local and
                            // server IDs are kept in ID_LaoDong_595 and IDServer for matching.
                            nss.ID = Guid.NewGuid();
                            ctx.Add(nss);
                            SaveListNsErrorDataException(ctx);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The counter is incremented before it is read, so each failure gets a new code.
                // For example, if BIEN_DEM is 4, the code logged and shown is "5".
                string exCode = (++GlobalConstants.BIEN_DEM).ToString();
                ex.ToLog("DanhDauTruongHupNhanSu", "exCode=" + exCode);

                // msg is still null if the failure happened before the message was built, and
                // string concatenation then adds nothing for it.
                MessageBox.Show(@"Lỗi không xác định. Mã lỗi: " + exCode
                                + "\r\n" + msg
                                + "\r\n" + @"Vui lòng liên hệ với tác giả.",
                                "FBHXH", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (fLuaChonThaoTac != null)
                    fLuaChonThaoTac.Dispose();
            }
        }
        #endregion
    }
}
