/*
 * Pulls the employee list for the signed-in unit from the server page by page, then merges it into
 * the local employee table and its appendix and member tables. Each server record is matched to a
 * local row by its server ID, and failing that by one encoded identity field. A matched row is
 * updated only if the user confirms; an unmatched one is inserted. Progress goes to frmWaiting,
 * and dialogs and the grid reload go through Invoke. A fetch failure stops the method before
 * anything is written.
 */
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.ListOfItems;
using JALRERO.Core595.Model;
using JALRERO.ConnectGateway;
using JALRERO.Mapping595;
using JALRERO.TraCuuC12HN;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using FX.Core;
using JALRERO;
using JALRERO.Frm.ModuleNhanSu595;

namespace JALRERO.Frm
{
    partial class UCNhanSu_Grid
    {
        /// <summary>
        /// Runs in two phases: it collects all server records into danhSachNhanSu first, then
        /// synchronizes them one by one, so a fetch error never leaves a partial merge. Errors in
        /// the second phase are logged and reported by the outer catch, and any rows saved before
        /// the error are not undone here.
        /// </summary>
        private void LayDuLieuNhanSu()
        {
            try
            {
                var nsService = IoC.Resolve<InsLaoDongService>();
                var pcPhuLucService = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
                var pcThanhVienService = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
                var phongBanService = IoC.Resolve<InsPhongBan595Service>();
                List<NsLaoDongModel> danhSachNhanSu = new List<NsLaoDongModel>();
                // These two flags live across the whole loop. Once the user ticks "do not show
                // again", every later duplicate reuses the last Yes or No answer without a dialog.
                bool doNotShowMessageConfirm = false;
                bool isOverride = false;
                frmWaiting.SetOrderMessage("Ðang l?y d? li?u nhân s? t? máy ch?");
                int soNhanSu = 0;
                int tongSoNhanSu = 0;
                var currentPage = 0;
                // Paging example: if the server holds 120 records, pages 0, 1 and 2 return 50, 50
                // and 20. Page 3 returns none and the loop stops with tongSoNhanSu at 120.
                var pageSize = 50;
                var isErrorGetData = false;
                try
                {
                    do
                    {
                        // The out count written into soNhanSu is not read in this loop. The
                        // variable is reset to 0 below and reused as the sync progress counter.
                        var result = GetEmployeeFromServer(CurrentContext.ThongTinChung.TenDangNhap, CurrentContext.ThongTinChung.MatKhauMaHoa, currentPage, pageSize, out soNhanSu);

                        if (result.Count > 0)
                        {
                            danhSachNhanSu.AddRange(result);
                            tongSoNhanSu += result.Count;
                            frmWaiting.SetOrderMessage(string.Format("Ðã l?y dc {0} nhân viên...", tongSoNhanSu));
                        }
                        else
                        {
                            // An empty page is the only normal exit from this loop, so an endless
                            // stream of non-empty pages would never stop.
                            break;
                        }
                        currentPage++;
                    }
                    while (true);
                }
                catch (Exception ex)
                {
                    // Any exception while paging drops the records gathered so far, because the
                    // method returns below before syncing.
                    FileLogger.WriteLog(ex, LogFileType.ERROR);
                    isErrorGetData = true;
                }

                // Stops here before any local write, so a failed download changes nothing in the
                // database.
                if (isErrorGetData)
                {
                    // l?i khi kêt n?i t?i d? li?u nhân s?
                    Invoke(new Action(() =>
                    {
                        MessageBoxClient.ShowWarningMessage("Không th? h? tr? l?y nhân s? t? cây th? m?c M10, s? D13. Ð? ngh? xem k? v? c?u hình và k?t n?i d? li?u t?i cây th? m?c M10, s? D13.");
                    }));
                    return;
                }

                frmWaiting.SetOrderMessage("Ðang d?ng b? nhân vięn...");

                soNhanSu = 0;

                var phongBanDangDung = -1;
                // Snapshot of this organization's local employees whose amnd_state is null or
                // empty. Matching is done against this in-memory list, not by new queries.
                var listNs = nsService.Query.Where(x => x.ToChucID == CurrentContext.ThongTinChung.IdDonVi
                                                        && (x.amnd_state == null || x.amnd_state == "")).ToList();
                foreach (var item in danhSachNhanSu)
                {
                    // Counts each server record but is not read anywhere else in this method.
                    phongBanDangDung++;
                    soNhanSu++;
                    frmWaiting.SetOrderMessage(
                          string.Format("Ðang d?ng b? {0} / {1} nhân viên...", soNhanSu, danhSachNhanSu.Count));
                    nsLaoDong nsInDatabase = null;
                    // First match attempt: a local row whose DonViCongTacID equals the server
                    // record's DonViCongTacID.
                    nsInDatabase = listNs.FirstOrDefault(n => n.DonViCongTacID == item.DonViCongTacID);
                    if (nsInDatabase == null)
                    {
                        // These fields are encoded only when the ID match fails. They are encoded
                        // before the comparisons below, and the encoded values are then copied
                        // into any row that gets saved.
                        item.HoVaTen = date2util.date2util_client.EncodeString(item.HoVaTen ?? "");
                        item.Mathe = date2util.date2util_client.EncodeString(item.Mathe ?? "");
                        item.GiayToTuyThan = date2util.date2util_client.EncodeString(item.GiayToTuyThan ?? "");
                        // Only one fallback key is tried, in priority order: card number, then
                        // identity document, then full name. For example, a record with a card
                        // number is never matched by name, even when no card matches.
                        if (!string.IsNullOrEmpty(item.Mathe))
                        {
                            // Only the local value is trimmed. The encoded server value is
                            // compared exactly as returned.
                            nsInDatabase = listNs.FirstOrDefault(l => l.Mathe != null && l.Mathe.Trim() == item.Mathe);
                        }
                        else if (!string.IsNullOrEmpty(item.GiayToTuyThan))
                        {
                            nsInDatabase = listNs.FirstOrDefault(l => l.GiayToTuyThan != null && l.GiayToTuyThan.Trim() == item.GiayToTuyThan);
                        }
                        else if (!string.IsNullOrEmpty(item.HoVaTen))
                        {
                            nsInDatabase = listNs.FirstOrDefault(l => l.HoVaTen != null && l.HoVaTen.Trim() == item.HoVaTen);
                        }
                    }
                    if (nsInDatabase != null)
                    {
                        // The dialog appears for each duplicate until the user ticks the
                        // do-not-show option.
                        if (!doNotShowMessageConfirm)
                        {
                            var msg = "Nhân vięn này đã được khai báo trong h? th?ng" +
                                      "\n- H? tęn :" + item.HoVaTen +
                                      "\n- S? th?  :" + item.Mathe +
                                      "\n- M? s? thu?  :" + item.MaSoThue +
                                      "\n- S? CMND :" + item.GiayToTuyThan +
                                      "\nB?n vui lňng ki?m tra l?i ( Có th? d?n s? trůng l?p )" +
                                      "\nBạn có muốn ghi đè nhân viên này theo dữ liệu trên máy chủ không?";
                            Invoke(new Action(() =>
                            {
                                using (var frm = new FLuaChonThaoTac(msg))
                                {
                                    // Only a Yes result counts as overwrite; closing the dialog
                                    // any other way skips the record.
                                    isOverride = frm.ShowDialog(this) == System.Windows.Forms.DialogResult.Yes;
                                    doNotShowMessageConfirm = frm.DoNotShowAgain;
                                }
                            }));
                        }

                        // A skipped duplicate gets no appendix or member sync either.
                        if (!isOverride) // false then next
                            continue;

                        // Remove and re-add keep the snapshot holding the updated entity, so later
                        // server records are compared against current values.
                        listNs.Remove(nsInDatabase);
                        // Copies server fields onto the existing local entity. It passes false and
                        // the names ID and DonViCongTacID as extra arguments, unlike the plain
                        // calls used when creating new rows.
                        ConvertProcess.ConvertOneParent(item, nsInDatabase, false, "ID", "DonViCongTacID");
                        nsInDatabase.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                        // Overwritten rows are tagged 3 and new inserts are tagged 1, and both
                        // store the server record's ID as text in don_vi_cong_tac_id.
                        nsInDatabase.loai_dong_bo = 3;
                        nsInDatabase.don_vi_cong_tac_id = item.ID.ToString();
                        nsInDatabase.DaDongBo = true;
                        nsService.Update(nsInDatabase);
                        listNs.Add(nsInDatabase);
                        // Only the first entry of the server's appendix list is used here and in
                        // the branches below; any further entries are ignored.
                        var ph = pcPhuLucService.GetByNS(nsInDatabase.ID);
                        if (ph == null)
                        {
                            if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                            {
                                var nsPhuLuc = new TK1TS_PhuLuc_595();
                                ConvertProcess.ConvertOneParent(item.ListTK1TS_PhuLuc_595[0], nsPhuLuc);
                                nsPhuLuc.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                                nsPhuLuc.nhanSu_id = nsInDatabase.ID;
                                nsPhuLuc.don_vi_cong_tac_id = item.ListTK1TS_PhuLuc_595[0].ID.ToString();
                                pcPhuLucService.CreateNew(nsPhuLuc);
                                if (item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0)
                                {
                                    foreach (var tk1ThanhVien in item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                    {
                                        var thanhVien = new TK1TS_ThanhVien_595();
                                        ConvertProcess.ConvertOneParent(tk1ThanhVien, thanhVien);
                                        thanhVien.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                                        thanhVien.nhanSu_id = nsInDatabase.ID;
                                        // Each member row is linked to the appendix row just
                                        // created through nsPhuLuc.ID, read after CreateNew.
                                        thanhVien.phuLuc_id = nsPhuLuc.ID;
                                        thanhVien.don_vi_cong_tac_id = tk1ThanhVien.ID.ToString();
                                        pcThanhVienService.CreateNew(thanhVien);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                            {
                                // An existing appendix is updated in place rather than replaced,
                                // so its local ID keeps the existing member rows linked.
                                ConvertProcess.ConvertOneParent(item.ListTK1TS_PhuLuc_595[0], ph, false, "ID", "DonViQuanLyID");
                                ph.don_vi_cong_tac_id = item.ListTK1TS_PhuLuc_595[0].ID.ToString();
                                pcPhuLucService.Update(ph);

                                // Existing members are matched by comparing don_vi_cong_tac_id
                                // with the server member's ID as a string. Local members with no
                                // server counterpart are neither updated nor deleted.
                                var tk1ThanhVien = pcThanhVienService.GetByIDPhuLuc(ph.ID);
                                if (tk1ThanhVien != null && tk1ThanhVien.Count > 0)
                                {
                                    if ((item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0))
                                    {
                                        foreach (var tk1 in item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                        {
                                            // For example, a server member with a new ID finds no
                                            // local row and is inserted, while one seen in an
                                            // earlier sync is updated.
                                            var thanhVien = tk1ThanhVien.FirstOrDefault(x => x.don_vi_cong_tac_id == tk1.ID.ToString());
                                            if (thanhVien == null)
                                            {
                                                var data = new TK1TS_ThanhVien_595();
                                                ConvertProcess.ConvertOneParent(tk1, data);
                                                data.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                                                data.nhanSu_id = nsInDatabase.ID;
                                                data.phuLuc_id = ph.ID;
                                                data.don_vi_cong_tac_id = tk1.ID.ToString();
                                                pcThanhVienService.CreateNew(data);
                                            }
                                            else
                                            {
                                                // The update keeps the existing link to the
                                                // appendix; phuLuc_id is among the extra names
                                                // passed here and is not set again afterwards.
                                                ConvertProcess.ConvertOneParent(tk1, thanhVien, false, "ID", "DonViQuanLyID", "phuLuc_id");
                                                thanhVien.don_vi_cong_tac_id = tk1.ID.ToString();
                                                pcThanhVienService.Update(thanhVien);
                                            }
                                        }
                                    }
                                }
                                else // ?ă xóa t?t c? thŕnh viên vŕ không ?? ch?nh s?a
                                {
                                    // Without any existing members, every server member is
                                    // inserted fresh under the existing appendix.
                                    if ((item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0))
                                    {
                                        foreach (var tk1 in item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                        {
                                            var data = new TK1TS_ThanhVien_595();
                                            ConvertProcess.ConvertOneParent(tk1, data);
                                            data.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                                            data.nhanSu_id = nsInDatabase.ID;
                                            data.phuLuc_id = ph.ID;
                                            data.don_vi_cong_tac_id = tk1.ID.ToString();
                                            pcThanhVienService.CreateNew(data);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No local match: builds a new employee from the server record, owned by
                        // the current unit as both managing unit and organization.
                        var data = new nsLaoDong();
                        ConvertProcess.ConvertOneParent(item, data);
                        data.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                        data.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                        data.loai_dong_bo = 1;
                        data.don_vi_cong_tac_id = item.ID.ToString();
                        data.DaDongBo = true;
                        // Runs only when the copied department key is non-empty and Getbykey finds
                        // no department for it.
                        if (!string.IsNullOrEmpty(data.texPhongBan) && phongBanService.Getbykey(data.texPhongBan) == null)
                        {
                            // khi b?n ?ă xóa ?őn v? qu?n lý trong b?ng phňng ban thě t? ??ng dua ??n v? hi?n hŕnh vŕo 
                            if (!phongBanService.CheckExistPhongBan(CurrentContext.ThongTinChung.IdDonVi))
                            {
                                phongBanService.InsertPhongBanKhachHang(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.MaDonVi,
                                    CurrentContext.ThongTinChung.TenDonVi);
                            }
                            // Takes this organization's first department whose parent_id equals
                            // the literal in the query. If none is found, texPhongBan keeps the
                            // value copied from the server.
                            var phongbangTimKiem = phongBanService.Query.Where(x => x.to_chuc_id == CurrentContext.ThongTinChung.IdDonVi
                                                                                    && x.parent_id == "00000000-0000-0000-0000-000000000000").FirstOrDefault();
                            if (phongbangTimKiem != null)
                            {
                                data.texPhongBan = phongbangTimKiem.ID.ToString();
                            }
                        }
                        nsService.CreateNew(data);
                        // Adding the new row to the snapshot lets a later server record in the
                        // same batch match it instead of inserting a second copy.
                        listNs.Add(data);

                        // Copies the first appendix and its members the same way as the update
                        // branch's no-appendix case, but links them to the newly created employee.
                        if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                        {
                            var nsPhuLuc = new TK1TS_PhuLuc_595();
                            ConvertProcess.ConvertOneParent(item.ListTK1TS_PhuLuc_595[0], nsPhuLuc);
                            nsPhuLuc.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                            nsPhuLuc.nhanSu_id = data.ID;
                            nsPhuLuc.don_vi_cong_tac_id = item.ListTK1TS_PhuLuc_595[0].ID.ToString();
                            pcPhuLucService.CreateNew(nsPhuLuc);
                            if (item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0)
                            {
                                foreach (var tk1ThanhVien in item.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                {
                                    var thanhVien = new TK1TS_ThanhVien_595();
                                    ConvertProcess.ConvertOneParent(tk1ThanhVien, thanhVien);
                                    thanhVien.DonViQuanLyID = CurrentContext.ThongTinChung.IdDonVi;
                                    thanhVien.nhanSu_id = data.ID;
                                    thanhVien.phuLuc_id = nsPhuLuc.ID;
                                    thanhVien.don_vi_cong_tac_id = tk1ThanhVien.ID.ToString();
                                    pcThanhVienService.CreateNew(thanhVien);
                                }
                            }
                        }
                    }
                }
                // Reloads the grid on the control's thread for every unit in lstMotDonVi marked
                // IsDaKhaiBao, passing an empty string as the second argument.
                Invoke(new Action(() =>
                {
                    LoadParentGird(lstMotDonVi.Where(n => n.IsDaKhaiBao == true).Select(ff => ff.ID).ToList(), "");
                }));
            }
            catch (Exception ex)
            {
                // Any failure during the merge is logged and reported with a general warning, and
                // the grid reload above is skipped.
                FileLogger.WriteLog(ex, LogFileType.ERROR);
                Invoke(new Action(() =>
                {
                    MessageBoxClient.ShowWarningMessage("L?i trong quá trěnh ??ng b? d? li?u!");
                }));
            }
        }

    }
}
