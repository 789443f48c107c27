/*
 * Runs the screen that lists workers for the 595 participation month and keeps their state in step
 * with the server. LoadGrid prepares the grid, picks a default month and calls
 * HandlEventSearchChange. GetGridData fetches the month's list with the saved login, auto-rejects
 * waiting workers that already exist locally through GetByIDLaoTrangThai, orders the rows and
 * refills dgvLaoDong on the UI thread. GetByIDLaoTrangThai updates the server first, changes local
 * records only after that succeeds, and commits or rolls back the shared transaction txManager.
 * CheckVaLocTrungLaoDong thins an imported list against local records, and DisposeInUserControl
 * releases the shared services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Reflection;
using NHibernate;
using JALRERO.Frm.Utils;
using LORSANIA.Data;
using FX.Utils.MessageBox;
using LinqKit;
using DataGridViewGen;
using DataGridViewGen.Constant;
using Guna.UI.WinForms;

using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Core595.Model;
using Newtonsoft.Json;
using JALRERO.MASTER;
using System.Threading.Tasks;
using JALRERO.Services.WcfService;
using JALRERO.DAL.ServiceResult.TK1_TS_595;
using JALRERO.ConnectGateway.Models;
using JALRERO.VssPortal595.New_OTPKhongLuu.Model;
using JALRERO.Frm.Utils.ServiceProvider;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        #region 1. Load va Reset Form

        /// <summary>
        /// Steps run in this order: grid setup, default month, then the search-change handler, so
        /// the month is already set when that handler runs. The status filter is unticked and
        /// focused last.
        /// </summary>
        private void LoadGrid()
        {
            InitGrid_ThanhPhanHoSo();

            ChonThangGhiTangTuDong();
            HandlEventSearchChange();

            cbTrangThai.Checked = false;
            cbTrangThai.Focus();
        }

        /// <summary>
        /// Lấy danh sách lao động mua JALRERO tham gia JALRERO 595 và hiển thị lên lưới
        /// </summary>
        public void GetGridData(bool isReset)
        {
            #region -- Wait --

            // The form is shown non-modally, so work continues on the calling thread. The early
            // reset return, the normal end and the catch block each close it.
            FLoading1 frmWaiting = null;
            frmWaiting = new FLoading1();
            frmWaiting.Show("");

            #endregion

            try
            {
                DatabaseLocalUtils.OpenLocalSession();
                var thongtinchung = CurrentContext.ThongTinChung;
                string tendangnhap = thongtinchung.TenDangNhap;
                string matkhau = thongtinchung.MatKhauMaHoa;

                var historyBL = new TK1TSTinh_595BL();
                // The picked date, as a string, and the type combo's text choose which list the
                // server returns for this login.
                string ngayGhiTang = ValueControl.GetFromDateString(dtpNgayThayDoi);

                List<NsLaoDongModel> allData;

                frmWaiting.Update($"Đang tải danh sách {cbType.CurrentText}...");
                allData = historyBL.GetDanhSachTangLaoDong(tendangnhap, matkhau, ngayGhiTang, cbType.CurrentText);

                HandlEventSearchChange();

                // With no rows an error is always shown. On reset the message names the first and
                // last day of the picked month, and the method stops with the grid left as it was.
                // Otherwise it continues, and the grid is cleared and refilled with nothing.
                if (allData.Count == 0)
                {
                    string msg = $"{MSG.NS.NO_GET_NSLD_USING_JALRERO595}: {MSG.NS.YEUCAUTHAMGIA}, {MSG.NS.DONGTHAMGIA_TRONGTHANG}";


                    if (isReset)
                    {
                        msg = $"Không lấy được dữ liệu {cbType.CurrentText} " +
                                $"trong tháng: {dtpNgayThayDoi.Value.FirstDayOfMonth().ToString(DataConstant.DATE_FORMAT)} - " +
                                $"{dtpNgayThayDoi.Value.LastDayOfMonth().ToString(DataConstant.DATE_FORMAT)}";
                    }

                    MsgBox.ShowError(msg);

                    if (isReset)
                    {
                        frmWaiting.Close();
                        return;
                    }
                }

                TK1TSTinh_595BL bus = new TK1TSTinh_595BL();
                // Waiting rows (CHO_DUYET) are looked up locally by an IDServer equal to the row's
                // ID. The worker is rejected through GetByIDLaoTrangThai with action OTHER when
                // that record also matches on MasoJALRERO, CMND, trimmed lower-cased HoTen and
                // NgaySinh as dd/MM/yyyy. That call opens its own wait form and does not reload
                // the grid. A record that differs on any of these leaves the row waiting.
                foreach (NsLaoDongModel lao in allData.Where(x => x.amnd_state == dummyClass.TINH_TRANG_THAM_GIA.CHO_DUYET))
                {
                    var nsFromServer = bus.GetObjectValue<nsLaoDong>($"from nsLaoDong where IDServer = :p0 ", lao.ID.ToString());
                    if (nsFromServer != null)
                    {
                        if (lao.ID.ToString() == nsFromServer.IDServer
                            && lao.MasoJALRERO == nsFromServer.MasoJALRERO
                            && lao.CMND == nsFromServer.CMND
                            && lao.HoTen.Trim().ToLower() == nsFromServer.HoTen.Trim().ToLower()
                            && lao.NgaySinh == nsFromServer.NgaySinh.ToString("dd/MM/yyyy")
                            )
                        {
                            //Từ chối lao động do hệ thống Quản Lý Doanh Nghiệp gửi 
                            GetByIDLaoTrangThai(DataConstant.ACTION_COMFIRM.OTHER,
                                                lao.ID.ToString(),
                                                tendangnhap,
                                                matkhau,
                                                "",
                                                dummyClass.TINH_TRANG_THAM_GIA.TU_CHOI);
                        }
                    }
                }

                // Every row gets a reason: waiting rows get KHONGDEXUAT and all other states get
                // KODU_DIEUKIEN. trangthai takes its text from GetTrangThaiText.
                allData.ForEach(x =>
                {
                    x.liDoTG = (x.amnd_state == dummyClass.TINH_TRANG_THAM_GIA.CHO_DUYET) ? MSG.NS.KHONGDEXUAT : MSG.NS.KODU_DIEUKIEN;
                    x.trangthai = GetTrangThaiText(x.amnd_state);
                });

                var super = new List<NsLaoDongModel>();
                // Non-rejected rows come first, in server order, followed by rejected rows sorted
                // by HoTen descending. A ticked cbTrangThai narrows only the first group, to rows
                // that are not ReadyAutoAddTo595, alive, not muted and working; rejected rows
                // always appear. Example with the box ticked: A is waiting and ReadyAutoAddTo595,
                // B is working and not ready, and rejected rows are named An and Binh; the grid
                // shows B, Binh, An.
                super.AddRange(allData.Where(x => ((cbTrangThai.Checked ? x.ReadyAutoAddTo595 == false &&
                                                                         x.IsAlive == true &&
                                                                         x.IsMute == false &&
                                                                         x.IsWorking == true
                                                                          : true)
                                                   &&
                                                   x.amnd_state != dummyClass.TINH_TRANG_THAM_GIA.TU_CHOI)));
                super.AddRange(allData.Where(x => x.amnd_state == dummyClass.TINH_TRANG_THAM_GIA.TU_CHOI).OrderByDescending(x => x.HoTen));

                // The refill goes through InvokeIfNeeded so the grid is touched on its own thread.
                // isFirstLoad is true only while the refill runs. BeginEdit followed by EndEdit
                // commits any cell being edited before Rows.Clear removes its row.
                this.InvokeIfNeeded(() =>
                {
                    isFirstLoad = true;

                    dgvLaoDong.BeginEdit(false);
                    dgvLaoDong.EndEdit();

                    dgvLaoDong.Rows.Clear();
                    dgvLaoDong.Refresh();
                    dgvLaoDong.Update();
                    dgvLaoDong.AddItems(super);

                    UpdateStatusControl();

                    // Only when there are rows does the grid scroll to row 0 and select it; with
                    // an empty list, Rows[0] would not exist.
                    if (super.Count > 0)
                    {
                        int rowFirstIndex = 0;

                        this.InvokeIfNeeded(() =>
                        {
                            this.dgvLaoDong.FirstDisplayedScrollingRowIndex = rowFirstIndex;
                            this.dgvLaoDong.Rows[rowFirstIndex].Selected = true;
                        });
                    }

                    isFirstLoad = false;
                });

                frmWaiting.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                MsgBox.ShowErrorServer($"{MSG.ERROR_GET_NSLD_USING_JALRERO595}: {MSG.CONTACT_ADMIN}");
                frmWaiting.Close();
            }
        }

        /// <summary>
        /// Reset giá trị mặc định của Form 
        /// </summary>
        public void ResetForm()
        {
            #region -- Wait --

            // Clears the two text boxes, hides gbDangKyThamGiaBBBH and reloads with isReset true,
            // so an empty month stops early with the month message. GetGridData opens its own wait
            // form, so two forms are visible during the reload.
            FLoading1 frmWaiting = null;
            frmWaiting = new FLoading1();
            frmWaiting.Show("");

            #endregion


            try
            {
                txtTogDonSerial.ResetText();
                txtMaThanhToanDT.ResetText();

                gbDangKyThamGiaBBBH.Visible = false;
                GetGridData(true);

                frmWaiting.Close();
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e, LogFileType.ERROR, "");
                MsgBox.ShowError(MSG.ERROR, MSG.SYSTEM_ERROR);
                frmWaiting.Close();
            }
        }

        #endregion 1. Load va Reset Form

        #region 2. Update Database

        /// <summary>
        /// Update trạng thái lao động
        /// </summary>
        private void GetByIDLaoTrangThai(string action,
                                         string ID,
                                         string TenDangNhap,
                                         string MatKhauMaHoa,
                                         string msg,
                                         string tinhTrangThamGia)
        {
            #region -- Wait --

            // The form is shown non-modally. waitingClosed records whether a UI-thread branch has
            // already closed it, and the finally block closes it only when none has.
            FLoading1 frmWaiting = null;
            frmWaiting = new FLoading1();
            frmWaiting.Show("");

            #endregion

            bool waitingClosed = false;
            // The body is a lambda invoked at once on the calling thread, so this method returns
            // only after the server call and the local updates finish.
            try
            {
            ((Action)(() =>
            {
                ThuchienTruyenGhiTang_595BL bussng = new ThuchienTruyenGhiTang_595BL();

                // Builds t => t.ID == Guid.Parse(ID) for entity.GetByExpression. A non-GUID ID
                // throws FormatException here, before the server is contacted. When no local row
                // matches, laoDongFromDB is null and the ?. lookups below pass a null MasoJALRERO.
                var type = typeof(nsLaoDong);
                var param = Expression.Parameter(type, "t");
                var prop = Expression.Property(param, type.GetMethod("get_ID"));
                var right = Expression.Constant(Guid.Parse(ID), prop.Type);

                var lamdaString = Expression.Lambda<Func<nsLaoDong, bool>>(Expression.Equal(prop, right), param);
                var laoDongFromDB = entity.GetByExpression(lamdaString, false).FirstOrDefault();

                bool flagUpdateDBStatus = false;

                // Local changes happen only after UpdateLaoDongFromService succeeds, and action
                // with tinhTrangThamGia then picks a branch. OTHER rebuilds and saves the worker's
                // 595 registration. YES with THAM_GIA sets UAQTHAMGIATIENICH and copies end dates
                // from the server record. NO with TU_CHOI sets KHONGGHITANGTIENICH. Any other
                // combination reaches the commit step with no local change.
                if (bussng.UpdateLaoDongFromService(ID,
                                                 TenDangNhap,
                                                 MatKhauMaHoa,
                                                 action))
                {
                    if (action == DataConstant.ACTION_COMFIRM.OTHER)
                    {
                        var currentUser = CurrentContext.ThongTinChung;

                        var domainNsLaoDong = _atomNhanSuService.GetAtomNsLaodongBy_MaJalrero(laoDongFromDB?.MasoJALRERO);
                        // NgayGhiTang as dd/MM/yyyy is the date key used both to load the
                        // registration XML and to save the rebuilt registration.
                        string ngayGhiTang = domainNsLaoDong.NgayGhiTang.ToString("dd/MM/yyyy");

                        var objTemp = new TK1TSDangKy_595BL().Load595RegisterInfoXML(ID, currentUser.IdDonVi, ngayGhiTang);
                        if (objTemp != null && objTemp.PhuLuc595.Count > 0)
                        {
                            // Each appendix and member row gets a new Guid ID but keeps its
                            // ID_LaoDong_595 link. The loaded appendix's own ID is stored as
                            // ID_PhuLuc_595, so each copy points back to its source.
                            List<TK1TS_PhuLuc_595_Model> itemPhuluc = new List<TK1TS_PhuLuc_595_Model>();
                            foreach (var itemPL in objTemp.PhuLuc595)
                            {
                                itemPhuluc.Add(new TK1TS_PhuLuc_595_Model()
                                {
                                    ID = Guid.NewGuid(),
                                    ID_LaoDong_595 = itemPL.ID_LaoDong_595,
                                    ID_PhuLuc_595 = itemPL.ID,
                                    SoPhieuDieuChinh = itemPL.SoPhieuDieuChinh,
                                    IDServer = itemPL.IDServer,
                                    MaTinh = itemPL.MaTinh,
                                    MaDonVi = itemPL.MaDonVi,
                                    MaHuyen = itemPL.MaHuyen,
                                    MaXa = itemPL.MaXa,
                                    DiaChi = itemPL.DiaChi,
                                    MaDoiTuongThamGia = itemPL.MaDoiTuongThamGia,
                                    MaLoaiTuoi = itemPL.MaLoaiTuoi,
                                    MaNhomThamGia = itemPL.MaNhomThamGia,
                                    MaPhuongAn = itemPL.MaPhuongAn,
                                    MaLoai = itemPL.MaLoai,
                                    LuongCoSo = itemPL.LuongCoSo,
                                    PhuCapCV = itemPL.PhuCapCV,
                                    NgayThongBao = itemPL.NgayThongBao,
                                    TuNgay = itemPL.TuNgay,
                                    DenNgay = itemPL.DenNgay,
                                    GhiChu = itemPL.GhiChu,
                                    ThangThamGia = itemPL.ThangThamGia
                                });
                            }

                            var itemThanhVien = new List<TK1TS_ThanhVien_595_Model>();
                            foreach (var item in objTemp.ThanhVien595ByCardNum)
                            {
                                itemThanhVien.Add(new TK1TS_ThanhVien_595_Model()
                                {
                                    ID = Guid.NewGuid(),
                                    ID_LaoDong_595 = item.ID_LaoDong_595,
                                    ID_PhuLuc_595 = item.ID_PhuLuc_595,
                                    MaQuanHe = item.MaQuanHe,
                                    HoTen = item.HoTen,
                                    SoSoJALRERO = item.SoSoJALRERO,
                                    CMND = item.CMND,
                                    NgayCapCMND = item.NgayCapCMND,
                                    NoiCapCMND = item.NoiCapCMND
                                });
                            }

                            // The worker's properties are copied onto the registration object
                            // first, and the rebuilt member and appendix lists are assigned
                            // afterwards.
                            TK1TS_PhuLuc_595 itemDangKy = new TK1TS_PhuLuc_595_Model();
                            domainNsLaoDong.CopyPropertiesTo(itemDangKy);

                            itemDangKy.ThanhVien595 = itemThanhVien;
                            itemDangKy.PhuLuc595 = itemPhuluc;

                            var obj = new TK1TSDangKy_595BL().Save595Register(itemDangKy,
                                                                             ngayGhiTang,
                                                                             true);

                            if (obj)
                            {
                                flagUpdateDBStatus = true;
                                // After a successful save, the local state depends on
                                // tinhTrangThamGia: CHO_DUYET gives DONGBOTIENICH, and every other
                                // value gives UAQTHAMGIATIENICH. THAM_GIA also adds a salary row
                                // that holds only a new ID and the worker's ID.
                                if (tinhTrangThamGia == dummyClass.TINH_TRANG_THAM_GIA.CHO_DUYET)
                                {
                                    _atomNhanSuService.UpdateTinhTrangGhiTang(domainNsLaoDong.ID, DONGBOTIENICH);
                                }
                                else
                                {
                                    _atomNhanSuService.UpdateTinhTrangGhiTang(domainNsLaoDong.ID, UAQTHAMGIATIENICH);
                                }

                                if (tinhTrangThamGia == dummyClass.TINH_TRANG_THAM_GIA.THAM_GIA)
                                {
                                    _atomNhanSuService.AddAtomNsLuong(new NsLuongModel() { ID = Guid.NewGuid(), idNsLaoDong = domainNsLaoDong.ID });
                                }
                            }
                        }
                        else
                        {
                            // Without registration appendix data nothing is saved, and the message
                            // goes only to the log file.
                            msg = $"Lỗi cập nhật thông tin tham gia có ID = {ID} - {laoDongFromDB?.HoTen}";
                            LogFile.LogMessageToFile(msg);
                        }
                    }
                    else if (action == DataConstant.ACTION_COMFIRM.YES && tinhTrangThamGia == dummyClass.TINH_TRANG_THAM_GIA.THAM_GIA)
                    {
                        LogFile.LogMessageToFile($"Đồng ý tham gia và tăng lao động {ID} vào Atom");
                        var domainNsLaoDong = _atomNhanSuService.GetAtomNsLaodongBy_MaJalrero(laoDongFromDB?.MasoJALRERO);
                        if (domainNsLaoDong != null) _atomNhanSuService.UpdateTinhTrangGhiTang(domainNsLaoDong.ID, UAQTHAMGIATIENICH);

                        // Đồng ý tham gia: Nghiệp vụ xác định ngày thẻ jalrero bắt buộc và drarolor
                        var nsldFromDb = _atomNhanSuService.GetAtomNsLaodongBy_MaJalrero(laoDongFromDB?.MasoJALRERO);
                        var nsldFromServer = _supportService.GetByIDLaoDong(Guid.Parse(ID));

                        // This applies only when the worker is found again after the state update.
                        // From the server record fetched by ID, NgayKetThucHDLD sets both the
                        // JALRERO and DRAROLOR end dates, and NgayKetThucPhuCap sets
                        // NgayVuotQDLuong_BB.
                        if (nsldFromDb != null)
                        {
                            nsldFromDb.NgayKetThucJALRERO_BB = nsldFromServer.NgayKetThucHDLD;
                            nsldFromDb.NgayVuotQDLuong_BB = nsldFromServer.NgayKetThucPhuCap;
                            nsldFromDb.NgayKetThucDRAROLOR_BB = nsldFromServer.NgayKetThucHDLD;

                            _atomNhanSuService.Update(nsldFromDb);
                        }
                    }
                    else if (action == DataConstant.ACTION_COMFIRM.NO && tinhTrangThamGia == dummyClass.TINH_TRANG_THAM_GIA.TU_CHOI)
                    {
                        LogFile.LogMessageToFile($"Từ chối tham gia và tăng lao động {ID} vào Atom");
                        var domainNsLaoDong = _atomNhanSuService.GetAtomNsLaodongBy_MaJalrero(laoDongFromDB?.MasoJALRERO);
                        if (domainNsLaoDong != null) _atomNhanSuService.UpdateTinhTrangGhiTang(domainNsLaoDong.ID, KHONGGHITANGTIENICH);

                        // Từ chối tham gia: Nghiệp vụ xác định ngày thẻ jalrero bắt buộc và drarolor
                        if (domainNsLaoDong != null)
                        {
                            domainNsLaoDong.NgayKetThucJALRERO_BB = null;
                            domainNsLaoDong.NgayVuotQDLuong_BB = null;
                            domainNsLaoDong.NgayKetThucDRAROLOR_BB = null;
                        }
                    }

                    // OTHER never commits here and TUDONG skips the commit as well, so only the
                    // remaining actions commit the shared transaction.
                    if (action != DataConstant.ACTION_COMFIRM.OTHER)
                    {
                        if (action != dummyClass.ACTION_COMFIRM.TUDONG)
                        {
                            entity.CommitTran(txManager);
                        }

                        flagUpdateDBStatus = true;
                    }

                    // Non-TUDONG actions close the wait form on the UI thread, and only actions
                    // other than OTHER reload the grid. GetGridData uses OTHER inside its loop, so
                    // those calls never start a nested reload.
                    if (action != dummyClass.ACTION_COMFIRM.TUDONG)
                    {
                        this.InvokeIfNeeded(() =>
                        {
                            frmWaiting.Close();
                            waitingClosed = true;

                            if (action != DataConstant.ACTION_COMFIRM.OTHER)
                            {
                                LoadGrid();
                            }
                        });
                    }
                }
                else
                {
                    // The server update failed. Non-TUDONG actions close the form, warn the user
                    // and roll back the shared transaction, while TUDONG ends without a message.
                    if (action != dummyClass.ACTION_COMFIRM.TUDONG)
                    {
                        this.InvokeIfNeeded(() =>
                        {
                            frmWaiting.Close();
                            waitingClosed = true;

                            MsgBox.ShowWarning(MSG.EVAL_COUNT_RETRY + "3.");
                        });

                        entity.RolbackTran(txManager);
                    }
                    else
                    {
                        flagUpdateDBStatus = true;
                    }
                }
            }))();
            }
            finally
            {
                // Reached on the TUDONG paths and on exceptions, where no branch closed the form.
                // An exception still propagates to the caller, since there is no catch.
                if (!waitingClosed) this.InvokeIfNeeded(() => frmWaiting.Close());
            }
        }

        /// <summary>
        /// Lấy mẫu Todk: ServiceProvider.exe chức năng 2
        /// </summary>
        private string GetUrlReport()
        {
            // Starts from GetPathReport(). When the service returns at least one item for the
            // unit's IdDonVi, eServiceProvider.PTK10 and the picked date, the first item's Url,
            // passed through CreateFolderWhenNotExist, is returned instead.
            string path = $"{GetPathReport()}";

            string idPhongBan = CurrentContext.ThongTinChung.IdDonVi;

            var xmlObject = _supportService.GetUrlTKTH(idPhongBan, eServiceProvider.PTK10, dtpNgayThayDoi.Value);

            if (xmlObject != null && xmlObject.ListItems.Count > 0)
            {
                path = ProviderUtils.CreateFolderWhenNotExist(xmlObject.ListItems[0].Url);
            }

            return path;
        }

        #endregion 2. Update Database


        #region 3. validate 
        /// <summary>
        /// Filters an imported list against local records. GetDuplicateItems runs once each for
        /// MasoJALRERO, CMND and HoTen, and the results are concatenated, so a row returned for two
        /// keys is checked twice. A row with no local IDServer match stays. A match that also
        /// agrees on code, CMND and case-insensitive HoTen removes the row. A differing match asks
        /// whether to replace: Yes keeps the row and sets isOverride, and No removes it.
        /// </summary>
        public void CheckVaLocTrungLaoDong(ref List<NsLaoDongModel> nsFromFile,
                                           ref bool isOverride,
                                           ref bool doNotShowMessageConfirm)
        {
            // A null or empty list returns at once, leaving both ref flags unchanged.
            if (nsFromFile == null || nsFromFile.Count() == 0) return;

            List<NsLaoDongModel> duplicates = GetDuplicateItems(nsFromFile, a => a.MasoJALRERO);
            duplicates.AddRange(GetDuplicateItems(nsFromFile, a => a.CMND));
            duplicates.AddRange(GetDuplicateItems(nsFromFile, a => a.HoTen));

            // The loop runs over the separate duplicates list, so removing from nsFromFile inside
            // it does not break the enumeration.
            foreach (NsLaoDongModel ns in duplicates)
            {
                var nsFromServer = _atomNhanSuService.GetObjectValue<nsLaoDong>($"from nsLaoDong where IDServer = :p0 ", ns.ID.ToString());
                if (nsFromServer != null)
                {
                    if (nsFromServer.IDServer == ns.ID.ToString()
                        && nsFromServer.MasoJALRERO == ns.MasoJALRERO
                        && nsFromServer.CMND == ns.CMND
                        && nsFromServer.HoTen.ToLower() == ns.HoTen.ToLower())
                    {
                        nsFromFile.Remove(ns);
                    }
                    else
                    {
                        if (!doNotShowMessageConfirm)
                        {
                            string msg = string.Concat(
                                    MSG.NS.EXIST_NSLD_FROM_BUSINESS_And_IS_OVERWRITTEN_syslem_did_not_find, "\r\n",
                                    "\r\n",
                                    "Mã số JALRERO: ", ns.MasoJALRERO, "\r\n",
                                    "CMND: ", ns.CMND, "\r\n",
                                    "Họ tên: ", ns.HoTen, "\r\n",
                                    "\r\n",
                                    "Bạn có muốn thay thế lao động này với lao động từ hệ thống Quản Lý Doanh Nghiệp không?");

                            var frm = new FLuaChonThaoTac(msg);

                            if (frm.ShowDialog(this) == DialogResult.Yes)
                            {
                                isOverride = true;
                            }
                            else
                            {
                                isOverride = false;
                            }

                            // Once the dialog's Check is ticked, doNotShowMessageConfirm stays
                            // true, and every later differing row is removed without asking,
                            // whatever the earlier answer. isOverride keeps the last answer given.
                            doNotShowMessageConfirm = frm.Check;

                            if (isOverride)
                            {
                                continue;
                            }
                        }

                        nsFromFile.Remove(ns);
                    }
                }
            }
        }
        #endregion

        #region ==== == Help == ====
        /// <summary>
        /// Picks the default month from where last month's date falls in the FIRST_DATE to
        /// LAST_DATE span. If it is less than half the span away from LAST_DATE, the picker gets
        /// last month; otherwise it gets today. Example with a 30-day span: a date 10 days before
        /// LAST_DATE gives 10 &lt; 15 and selects last month, while 20 days before selects today.
        /// Any failure is logged as a warning and leaves the picker unchanged.
        /// </summary>
        private void ChonThangGhiTangTuDong()
        {
            try
            {
                var _dtp = new DateTimePicker();
                _dtp.Value = DateTime.Now.AddMonths(-1);
                DateTime tungay = DataConstant.FIRST_DATE;
                DateTime denngay = DataConstant.LAST_DATE;

                TimeSpan s1 = new TimeSpan(denngay.Ticks - tungay.Ticks);
                TimeSpan s2 = new TimeSpan(denngay.Ticks - _dtp.Value.Ticks);

                double total = s1.TotalDays;
                double current = s2.TotalDays;

                if (current < total / 2)
                {
                    dtpNgayThayDoi.Value = DateTime.Now.AddMonths(-1);
                }
                else
                {
                    dtpNgayThayDoi.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.WARN, "Có lỗi chọn ngày tự động!");
            }
        }
        /// <summary>
        /// Maps a state code to its display text, and null or any unknown code gives an empty
        /// string.
        /// </summary>
        private string GetTrangThaiText(string status)
        {
            if (status == dummyClass.TINH_TRANG_THAM_GIA.CHO_DUYET) return MSG.NS.CHO_DUYET;
            if (status == dummyClass.TINH_TRANG_THAM_GIA.THAM_GIA) return MSG.NS.THAMGIA_TDTT;
            if (status == dummyClass.TINH_TRANG_THAM_GIA.TU_CHOI) return MSG.NS.TUCHOI_THAMGIA;
            if (status == dummyClass.TINH_TRANG_THAM_GIA.KHONG_HUONG_LUONG) return MSG.NS.KHONGHUONGLUONG;
            if (status == dummyClass.TINH_TRANG_THAM_GIA.NGHI_HUONG_TRO_CAP) return MSG.NS.NGHIHUONGTROCAP;
            if (status == dummyClass.TINH_TRANG_THAM_GIA.NGHI_CHUC_VIEC_KHAC) return MSG.NS.NGHICHUCVIECKHAC;

            return "";
        }

        /// <summary>
        /// Disposes entity, _supportService and _atomNhanSuService, each only when it is not null.
        /// </summary>
        public void DisposeInUserControl()
        {
            if (entity != null)
            {
                entity.Dispose();
            }

            if (_supportService != null)
            {
                _supportService.Dispose();
            }

            if (_atomNhanSuService != null)
            {
                _atomNhanSuService.Dispose();
            }
        }
        #endregion
    }
}
