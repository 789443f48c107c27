/*
 * Pulls the organization's staff list from the remote service page by page and merges it into the
 * local database. Each server record is matched to a local worker by insurance code, or else by
 * name plus birth date. A matched record is overwritten only when the user agrees, and an
 * unmatched record is inserted, together with its first appendix and that appendix's family
 * members. The in-memory list fromDB is kept in step with every insert and update, so later server
 * records in the same run match rows written earlier. Writes are committed in batches inside
 * service transactions, and the grid is reloaded at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using JALRERO.Utils;
using JALRERO.Core595.Model;
using UltilsLog;
using JALRERO.Service595;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using DataObject;
using JALRERO.Core;
using JALRERO.Frm.ModuleNhanSu595;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        #region Vùng đồng bộ dữ liệu nhân sự
        private void DongBoNhanSu()
        {
            try
            {
                var frmWaiting = Frm3s.GetWaiting();
                Frm3s.UpdateWaiting(frmWaiting, "Vui lòng chờ trong giây lát!");
                var total = 0;
                var totalRow = 0;
                // Page size for the server calls; this local hides the control's pageSize field
                // inside this method.
                var pageSize = 50;
                bool doNotShowMessageConfirm = false;
                bool isOverride = false;

                var service = IoC.Resolve<InsLaoDongService>();
                var phuLucService = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
                var thanhVienService = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
                var service_ns = IoC.Resolve<InsPhongBan595Service>();
                //Gọi Webservice lấy danh sách nhân sự
                var _service = new Service595.Model.NsLaoDongModel_Service();
                List<NsLaoDongModel> listNsFrmServer = new List<NsLaoDongModel>();
                Frm3s.UpdateWaiting(frmWaiting, "Vui lòng chờ tải thông tin từ Hệ thông TK1TS V5.0 ...");
                int soLuong = 0;
                int i = 0;
                bool hasError = false;
                // Page index i starts at 0 and rises by one per call, and the loop ends at the
                // first empty page. With 120 workers, pages 0, 1 and 2 return 50, 50 and 20
                // records and page 3 returns 0, giving total 120.
                do
                {
                    try
                    {
                        var collectionLoadMore = _service.GetEmployeeFromServer(
                                CurrentContext.ThongTinChung.TenDangNhap,
                                CurrentContext.ThongTinChung.MatKhauMaHoa,
                                i,
                                pageSize,
                                out totalRow);
                        // The page is appended before the empty check, which is harmless because
                        // an empty page adds nothing.
                        listNsFrmServer.AddRange(collectionLoadMore);
                        i++;
                        soLuong = collectionLoadMore.Count;
                        if (soLuong == 0)
                            break;
                        total += soLuong;
                        Frm3s.UpdateWaiting(frmWaiting, $"Vui lòng chờ, xử lý {total}...");
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog(e, LogFileType.ExceptionLog, "");
                        hasError = true;
                        break;
                    }
                } while (true);
                // Any failed page call stops the whole sync before the merge begins, so nothing is
                // written to the database from a partial download.
                if (hasError)
                {
                    WaitingData(() => { });
                    return;
                }
                Frm3s.UpdateWaiting(frmWaiting, "Vui lòng chờ xử lý nhân sự...");
                total = 0;

                // The transaction opened here is committed and reopened in batches below, so a
                // failure late in the run does not undo batches that were already committed.
                var before = service.BeginTran();
                var rowIndex = -1;
                // The organization's local workers are loaded once and matched in memory, which
                // avoids a database query for each server record.
                var fromDB = service.Query.Where(x => x.ToChucID == CurrentContext.ThongTinChung.IdDonVi).ToList();
                foreach (var nsFromServer in listNsFrmServer)
                {
                    //Tăng số thứ tự hiển thị lên
                    total++;
                    rowIndex++;
                    Frm3s.UpdateWaiting(frmWaiting, $"Vui lòng chờ đồng bộ {total}. {listNsFrmServer.Count}...");

                    // Names are trimmed and upper-cased before matching and saving, so stored
                    // names from the server are always upper case.
                    nsFromServer.HoTen = nsFromServer.HoTen == null ? null : nsFromServer.HoTen.Trim().ToUpper();
                    nsFromServer.MaPhongBan = nsFromServer.MaPhongBan == null ? null : nsFromServer.MaPhongBan.Trim();
                    //tìm trùng mã
                    nsLaoDong nsLaoDong = null;
                    // The first match uses the insurance code, ignoring case; local rows with an
                    // empty code are excluded so that two empty codes never count as a match.
                    nsLaoDong = fromDB.Where(x => !string.IsNullOrEmpty(x.MasoJALRERO) && string.Equals(x.MasoJALRERO, nsFromServer.MasoJALRERO, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    //Nếu trùng họ tên thì lấy luôn
                    if (nsLaoDong == null)
                    {
                        // Null name and birth date become empty strings, so the ToLower calls in
                        // the matches below cannot fail on the server-side value.
                        nsFromServer.HoTen = nsFromServer.HoTen == null ? "" : nsFromServer.HoTen;
                        nsFromServer.NgaySinh = nsFromServer.NgaySinh == null ? "" : nsFromServer.NgaySinh;
                        // All three fallback lookups apply the same condition (name and birth date
                        // equal, ignoring case) and differ only in their guard, so a record whose
                        // name and birth date are both empty is never looked up this way.
                        if (!nsFromServer.NgaySinh.IsNullOrEmpty())
                        {
                            nsLaoDong = fromDB.Where(x =>
                                x.HoTen.ToLower() == nsFromServer.HoTen.ToLower()
                                && x.NgaySinh.ToLower() == nsFromServer.NgaySinh.ToLower())
                            .FirstOrDefault();
                        }
                        if (nsLaoDong == null && !nsFromServer.HoTen.IsNullOrEmpty())
                        {
                            nsLaoDong = fromDB.Where(x =>
                            x.HoTen.ToLower() == nsFromServer.HoTen.ToLower()
                                && x.NgaySinh.ToLower() == nsFromServer.NgaySinh.ToLower()
                            ).FirstOrDefault();
                        }
                        if (nsLaoDong == null && !nsFromServer.NgaySinh.IsNullOrEmpty())
                        {
                            nsLaoDong = fromDB.Where(x =>
                            x.HoTen.ToLower() == nsFromServer.HoTen.ToLower() &&
                            x.NgaySinh.ToLower() == nsFromServer.NgaySinh.ToLower()
                            ).FirstOrDefault();
                        }
                    }

                    if (nsLaoDong != null)
                    {
                        // Once the user ticks "do not show again", the last answer in isOverride
                        // is reused for every later match in this run; before any prompt,
                        // isOverride is false.
                        if (!doNotShowMessageConfirm)
                        {
                            var msg = "Hệ thống đã có nhân sự " + nsFromServer.HoTen;
                            msg += " ngày sinh " + nsFromServer.NgaySinh;
                            msg += " mã BH " + nsFromServer.MasoJALRERO;
                            msg += ". Bạn có muốn ghi đè nhân sự này theo dữ liệu trên máy chủ không?";
                            // The prompt is shown through WaitingData with this control as owner,
                            // and its answer is written back into the shared locals before the
                            // loop goes on.
                            WaitingData(() =>
                            {
                                using (var frm = new FLuaChonThaoTac(msg))
                                {
                                    isOverride = frm.ShowDialog(this) == DialogResult.Yes;
                                    doNotShowMessageConfirm = frm.DoNotShowAgain;
                                }
                            });
                        }
                        if (isOverride)
                        {
                            // The row is removed and added back around the update so that fromDB
                            // holds the changed entity for later matches.
                            fromDB.Remove(nsLaoDong);
                            // Server values are copied over the local entity except ID, so the
                            // local primary key and every row that refers to it stay valid.
                            ConvertProcess.ConvertOneParent(nsFromServer, nsLaoDong, false, new string[] { "ID" });
                            nsLaoDong.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                            // IDServer keeps the server's key as text alongside the local key, and
                            // DaDongBo marks the row as synced.
                            nsLaoDong.IDServer = nsFromServer.ID.ToString();
                            nsLaoDong.DaDongBo = true;
                            service.Update(nsLaoDong);
                            fromDB.Add(nsLaoDong);
                            // The worker's existing appendix is looked up by the local worker ID;
                            // only the first appendix in the server list is ever used.
                            var phuLucServer = phuLucService.GetByIDLaoDong(nsLaoDong.ID);
                            if (phuLucServer == null)
                            {
                                if (nsFromServer.ListTK1TS_PhuLuc_595 != null && nsFromServer.ListTK1TS_PhuLuc_595.Count > 0)
                                {
                                    var phuLuc = new TK1TS_PhuLuc_595();
                                    ConvertProcess.ConvertOneParent(nsFromServer.ListTK1TS_PhuLuc_595[0], phuLuc);
                                    phuLuc.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                                    phuLuc.ID_LaoDong_595 = nsLaoDong.ID;
                                    phuLuc.IDServer = nsFromServer.ListTK1TS_PhuLuc_595[0].ID.ToString();
                                    phuLucService.CreateNew(phuLuc);
                                    if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0)
                                        foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                        {
                                            var thanhVienLocal = new TK1TS_ThanhVien_595();
                                            ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal);
                                            thanhVienLocal.ID_PhuLuc_595 = phuLuc.ID;
                                            thanhVienLocal.ID_LaoDong_595 = nsLaoDong.ID;
                                            thanhVienLocal.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                                            thanhVienLocal.IDServer = thanhVienServer.ID.ToString();
                                            thanhVienService.CreateNew(thanhVienLocal);
                                        }
                                }
                            }
                            else
                            {
                                if (nsFromServer.ListTK1TS_PhuLuc_595 != null && nsFromServer.ListTK1TS_PhuLuc_595.Count > 0)
                                {
                                    // Updating an existing appendix keeps its local ID and
                                    // to_chuc_id, so members already linked to it stay linked.
                                    ConvertProcess.ConvertOneParent(nsFromServer.ListTK1TS_PhuLuc_595[0], phuLucServer, false, new string[] { "ID", "to_chuc_id" });
                                    phuLucServer.IDServer = nsFromServer.ListTK1TS_PhuLuc_595[0].ID.ToString();
                                    phuLucService.Update(phuLucServer);
                                    var thanhVienServerLocals = thanhVienService.GetByIDPhuLuc(phuLucServer.ID);
                                    if (thanhVienServerLocals != null && thanhVienServerLocals.Count() > 0)
                                    {
                                        if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null &&
                                           nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count() > 0)
                                            foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                            {
                                                // A local member matches when name and relationship
                                                // are equal, ignoring case, and either the ID-card
                                                // number or the birth date is non-empty and equal.
                                                // For example, two members with the same name and
                                                // relationship but both with empty ID card and birth
                                                // date never match, so a new member is created.
                                                TK1TS_ThanhVien_595 thanhVienLocal =
                                                    thanhVienServerLocals.Where(x =>
                                                    x.HoTen.ToLower() == thanhVienServer.HoTen.ToLower() &&
                                                    x.MoiQuanHe.ToLower() == thanhVienServer.MoiQuanHe.ToLower() &&
                                                    ((x.CMND.ToLower() != "" && x.CMND.ToLower() == thanhVienServer.CMND.ToLower())
                                                    || (x.NgaySinh.ToLower() != "" && x.NgaySinh.ToLower() == thanhVienServer.NgaySinh.ToLower())
                                                    )).FirstOrDefault();
                                                if (thanhVienLocal != null)
                                                {
                                                    // The exclusions keep the member's local ID,
                                                    // organization and appendix link, and only the data
                                                    // fields come from the server.
                                                    ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal, false, "ID", "to_chuc_id", "ID_PhuLuc_595");
                                                    thanhVienLocal.IDServer = thanhVienServer.ID.ToString();
                                                    thanhVienService.Update(thanhVienLocal);
                                                }
                                                else
                                                {
                                                    thanhVienLocal = new TK1TS_ThanhVien_595();
                                                    ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal);
                                                    thanhVienLocal.ID_PhuLuc_595 = phuLucServer.ID;
                                                    thanhVienLocal.ID_LaoDong_595 = nsLaoDong.ID;
                                                    thanhVienLocal.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                                                    thanhVienLocal.IDServer = thanhVienServer.ID.ToString();
                                                    thanhVienService.CreateNew(thanhVienLocal);
                                                }
                                            }
                                    }
                                    else
                                    {
                                        // With no local members yet, every server member is
                                        // inserted under the existing appendix with no matching
                                        // step.
                                        if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null &&
                                           nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count() > 0)
                                            foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                            {
                                                TK1TS_ThanhVien_595 thanhVienLocal = new TK1TS_ThanhVien_595();
                                                ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal);
                                                thanhVienLocal.ID_PhuLuc_595 = phuLucServer.ID;
                                                thanhVienLocal.ID_LaoDong_595 = nsLaoDong.ID;
                                                thanhVienLocal.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                                                thanhVienLocal.IDServer = thanhVienServer.ID.ToString();
                                                thanhVienService.CreateNew(thanhVienLocal);
                                            }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Declining the overwrite skips the record entirely, including the
                            // batch-commit check below, so a commit only follows a processed
                            // record.
                            continue;
                        }
                    }
                    else
                    {
                        //Nếu không tìm thấy
                        nsLaoDong = new nsLaoDong();
                        ConvertProcess.ConvertOneParent(nsFromServer, nsLaoDong);
                        nsLaoDong.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                        nsLaoDong.IDServer = nsFromServer.ID.ToString();
                        nsLaoDong.DaDongBo = true;
                        // When the server's department key is set but has no local match, the
                        // worker is moved to the organization's root department (parent_id "0"),
                        // after creating the default department tree if the organization has no
                        // root yet; an empty key is left unchanged.
                        if (!nsFromServer.MaPhongBan.IsNullOrEmpty() && service_ns.Getbykey(nsFromServer.MaPhongBan) == null)
                        {
                            if (!service_ns.CheckExistRootElement(CurrentContext.ThongTinChung.IdDonVi))
                            {
                                service_ns.KhoiTaoPhongBanMacDinh(CurrentContext.ThongTinChung.IdDonVi,
                                    CurrentContext.ThongTinChung.TenDangNhap,
                                    CurrentContext.ThongTinChung.TenDonVi);
                            }
                            var ns = service_ns.Query.Where(x => x.to_chuc_id ==
                            CurrentContext.ThongTinChung.IdDonVi && x.parent_id == "0").FirstOrDefault();
                            // If no root can be found even after that step, the worker keeps the
                            // unknown department key from the server.
                            if (ns != null)
                            {
                                nsLaoDong.MaPhongBan = ns.ID;
                            }
                        }
                        service.CreateNew(nsLaoDong);
                        // Adding the new row to fromDB lets a duplicate later in the server list
                        // match it instead of being inserted a second time.
                        fromDB.Add(nsLaoDong);
                        //Thêm thành viên của nhân sự đang đồng bộ
                        if (nsFromServer.ListTK1TS_PhuLuc_595 != null && nsFromServer.ListTK1TS_PhuLuc_595.Count > 0)
                        {
                            var phuLuc = new TK1TS_PhuLuc_595();
                            ConvertProcess.ConvertOneParent(nsFromServer.ListTK1TS_PhuLuc_595[0], phuLuc);
                            phuLuc.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                            phuLuc.ID_LaoDong_595 = nsLaoDong.ID;
                            phuLuc.IDServer = nsFromServer.ListTK1TS_PhuLuc_595[0].ID.ToString();
                            phuLucService.CreateNew(phuLuc);
                            if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0)
                                foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                {
                                    var thanhvien = new TK1TS_ThanhVien_595();
                                    ConvertProcess.ConvertOneParent(thanhVienServer, thanhvien);
                                    thanhvien.ID_PhuLuc_595 = phuLuc.ID;
                                    thanhvien.ID_LaoDong_595 = nsLaoDong.ID;
                                    thanhvien.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                                    thanhvien.IDServer = thanhVienServer.ID.ToString();
                                    thanhVienService.CreateNew(thanhvien);
                                }
                        }
                    }
                    try
                    {
                        // A commit follows the processed records at indexes 0, 100, 200 and so on,
                        // so the first batch holds one record and later batches hold up to 100. On
                        // a commit error that batch is rolled back and logged, and the sync goes
                        // on in a new transaction.
                        if (rowIndex % 100 == 0)
                        {
                            service.CommitTran(before);
                            before = service.BeginTran();
                        }
                    }
                    catch (Exception x)
                    {
                        LogHelper.WriteLog(x, LogFileType.ExceptionLog, "");
                        service.RolbackTran(before);
                        before = service.BeginTran();
                    }
                }
                // The last commit covers the records processed since the last batch; if it fails,
                // only those are rolled back.
                try
                {
                    service.CommitTran(before);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e, LogFileType.ExceptionLog, "");
                    service.RolbackTran(before);
                }
                WaitingData(() =>
                {
                    LoadGrid();
                });
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, LogFileType.ExceptionLog, "");
                // The grid is reloaded even after an unexpected error, so it shows whatever
                // batches were committed before the failure.
                WaitingData(() =>
                {
                    LoadGrid();
                });
            }
        }
        #endregion
    }
}
