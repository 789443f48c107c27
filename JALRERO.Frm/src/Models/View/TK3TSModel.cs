/*
 * Manages one tkTK3TS declaration record for the inherited current batch dot_ke_khai and the
 * current unit, and exports it to Excel. LoadData fetches the stored record, or builds a new one
 * prefilled from CurrentContext.ThongTinChung, and clones it into TK3TSBackUp. Update compares the
 * working record with that clone and either skips or creates or updates the record inside a
 * service transaction. CopyData overwrites the working record with another batch's record.
 * LoadData must run before Update or CopyData, since both dereference TK3TS.
 */
using JALRERO.Core;
using JALRERO.Core.Context;
using JALRERO.Core.Domain;
using JALRERO.Core.Helpers;
using JALRERO.Core.Interfaces;
using JALRERO.Core.QuyTrinhNghiepVu;
using JALRERO.Enum;
using JALRERO.Frm.Models.Services;
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using JALRERO.Utils.Helpers;
using LORSANIA.Data;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Frm.Models.View
{
    /// <summary>
    /// Fields used here but not declared in this class, such as dot_ke_khai, excelWrite, Sheetname,
    /// IdDelete and NameToKhai, come from BaseModel.
    /// </summary>
    public class TK3TSModel : BaseModel
    {
        private PropertyDefault<tkTK3TS> pro = new PropertyDefault<tkTK3TS>();
        /// <summary>
        /// Every database read, write and transaction in this class goes through this one service
        /// instance.
        /// </summary>
        private readonly ItkTK03TSService service = new TkTK03TSService();

        /// <summary>
        /// Working record bound to the form; it is null until LoadData, and LoadData, CopyData and
        /// ExportExcelDinhKem all replace or modify it.
        /// </summary>
        public tkTK3TS TK3TS;

        /// <summary>
        ///     Backup đối tượng gốc trước dùng để so sánh trước khi cập nhật
        /// </summary>
        public tkTK3TS TK3TSBackUp;

        #region public override methods
        /// <summary>
        /// Cập nhật dữ liệu
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public override Boolean Update(string[] deletedId, out string message, Action<int> updateProcess = null)
        {
            // The transaction opens before the unchanged check, so the skip branch below must roll
            // it back too.
            var tran = service.BeginTran();
            try
            {
                // A never-saved record has a null ID; it is turned into "" so the IsExist
                // predicate compares against an empty string.
                TK3TS.ID = string.IsNullOrEmpty(TK3TS.ID) ? "" : TK3TS.ID;
                var isExist = service.IsExist(t => t.ID == TK3TS.ID);
                // Nếu nội dung không thay đổi so với backup, 
                // bỏ qua cập nhật
                if (TK3TSBackUp != null && TK3TS != null && ObjectUtil.Compare(TK3TS, TK3TSBackUp))
                {
                    service.RolbackTran(tran);
                    message = "skip";
                    return true;
                }
                TK3TS.amnd_officer = dot_ke_khai.amnd_officer;
                TK3TS.amnd_date = DateTime.Now;
                // New record path: it gets a fresh GUID, state MOI, type THONGTIN_TOCHUC, and the
                // unit, batch and process codes taken from dot_ke_khai.
                if (!isExist)
                {
                    TK3TS.ID = Guid.NewGuid().ToString();
                    TK3TS.amnd_state = KyThuTucKeKhai.AmndState.MOI;
                    TK3TS.amnd_type = DmucLoaiHoSo.THONGTIN_TOCHUC;
                    TK3TS.to_chuc_id = dot_ke_khai.to_chuc_id;
                    TK3TS.dot_ke_khai_id = dot_ke_khai.ID;
                    TK3TS.ma_quy_trinh = dot_ke_khai.ma_quy_trinh;
                    service.CreateNew(TK3TS);
                }
                else
                {
                    service.Update(TK3TS);
                }
                // Reports "OK" only after the commit; "skip" above means nothing was written.
                service.CommitTran(tran);
                message = "OK";
                return true;
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back, the message gets the "Lỗi : "
                // prefix, a message box is shown, and false is returned.
                service.RolbackTran(tran);
                message = "Lỗi : " + ex.Message;
                ShowLogWinForm.ShowException_MessageBox(ex);
                return false;
            }
        }

        /// <summary>
        /// Xóa dữ liệu
        /// </summary>
        /// <returns></returns>
        public override Boolean DeleteAll()
        {
            // Deletes by batch ID and unit ID in one transaction, then reloads. With no stored
            // record left, LoadData builds a fresh prefilled record and a new backup.
            var tran = service.BeginTran();
            try
            {
                service.Delete(dot_ke_khai.ID, CurrentContext.ThongTinChung.IdDonVi);
                service.CommitTran(tran);
                LoadData();
                return true;
            }
            catch (Exception ex)
            {
                // The failure is only logged to file; unlike Update, no message box is shown.
                LogFile.LogExceptionToFile(ex);
                service.RolbackTran(tran);
                return false;
            }
        }

        /// <summary>
        /// Deletes each ID in turn with no transaction, so an exception partway through leaves the
        /// earlier deletes in place and propagates to the caller.
        /// </summary>
        public override bool Delete(string[] dsId)
        {
            foreach (var id in dsId)
            {
                service.Delete(id);
            }
            return true;
        }

        /// <summary>
        /// Exports the stored record read through the service, not TK3TS, so edits that have not
        /// been saved are not exported.
        /// </summary>
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy)
        {
            string pathTemplate = path + "\\" + FileNameTemplateExcel.Excel_1.GetDescription();
            excelWrite = new ExcelWrite();
            excelWrite.Reading += excelWrite_Reading;
            pathTemplate = excelWrite.CreateTeamplate(pathTemplate, FileNameTemplateExcel.Excel_1.GetDescription(), ".xlsx");

            var tkTK03TS = (tkTK3TS)service.LayTheoDotKeKhai(dot_ke_khai.ID, CurrentContext.ThongTinChung.IdDonVi);
            if (tkTK03TS == null)
            {
                // An empty string means no record is stored for this batch and no file was
                // written.
                return "";
            }
            TK3TSView fs = new TK3TSView();
            fs = ConvertProcess.ConvertOneParent<tkTK3TS, TK3TSView>(tkTK03TS, fs);

            PropertyDefault<TK3TSView> proView = new PropertyDefault<TK3TSView>();
            var teamplate = new TeamplateExcel();
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.so_dinh_danh) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.ten_don_vi_tieng_viet) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.ten_don_vi_tieng_anh) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.ma_so_thue) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.dia_chi_tru_so) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.loai_hinh_don_vi) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.so_dien_thoai) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.dia_chi_email) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.so_quyet_dinh_thanh_lap) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.noi_cap) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.ho_va_ten) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.ngay_thang_nam_sinh) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.vn_excel_gioi_tinh) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.quoc_tich) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.so_chung_minh_thu) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.phuong_thuc_dong) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.noi_dung_thay_doi) });
            teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = proView.NameProperty(t => t.tai_lieu_kem_theo) });

            // Column indexes follow the order of the 18 Add calls: so_dinh_danh gets 0, ma_so_thue
            // gets 3, tai_lieu_kem_theo gets 17, so reordering the calls reorders the columns.
            int i = 0;
            foreach (DictonaryWriteExcel a in teamplate.DanhSachTeamplateExcel)
            {
                a._CellIndex = i++;
            }

            // The writer takes a list, so the single record is wrapped as a one-row list.
            List<TK3TSView> listview = new List<TK3TSView>();
            listview.Add(fs);
            path = excelWrite.WriteList<TK3TSView>(pathTemplate, Sheetname, listview, teamplate.DanhSachTeamplateExcel, 2, null, null);

            path = excelWrite.RemoveSheetNpoi(path, Sheetname);
            return path;
        }

        /// <summary>
        /// Both exports subscribe this handler to Reading, and it does nothing.
        /// </summary>
        private void excelWrite_Reading(object sender, WriteExcelEventArgs e)
        {
        }

        /// <summary>
        /// On failure the exception is logged and the boolean false is returned instead of a
        /// record, with TK3TS and the backup left as they were.
        /// </summary>
        public override object LoadData()
        {
            try
            {
                var tkTK03TS = (tkTK3TS)service.LayTheoDotKeKhai(dot_ke_khai.ID, CurrentContext.ThongTinChung.IdDonVi);
                if (tkTK03TS != null)
                {
                    this.TK3TS = tkTK03TS;
                }
                else
                {
                    TK3TSModel Data = this;
                    tkTK3TS tkTK3TS = new tkTK3TS();
                    tkTK3TS.kinh_gui = CurrentContext.ThongTinChung.TenCQBHXH;
                    tkTK3TS.so_dinh_danh = CurrentContext.ThongTinChung.MaDonVi;
                    tkTK3TS.ten_don_vi_tieng_viet = CurrentContext.ThongTinChung.TenDonVi;
                    tkTK3TS.ma_so_thue = CurrentContext.ThongTinChung.MaSoThue;
                    tkTK3TS.dia_chi_tru_so = CurrentContext.ThongTinChung.DiaChi;
                    tkTK3TS.loai_hinh_don_vi = CurrentContext.ThongTinChung.MaLoaiHinhKD;
                    Data.TK3TS = tkTK3TS;
                }

                // The backup is cloned after both branches, so saving an untouched form makes
                // Update return "skip".
                TK3TSBackUp = ObjectUtil.CloneObject<tkTK3TS>(TK3TS);
                return TK3TS;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// When add_new is false, the current record's ID is queued in IdDelete before the copy. If
        /// the source batch has no record, TK3TS is returned unchanged.
        /// </summary>
        public override object CopyData(string id_dot_sao_chep, bool add_new)
        {
            if (!add_new)
            {
                IdDelete.Add(TK3TS.ID);
            }
            var dt = (tkTK3TS)service.LayTheoDotKeKhai(id_dot_sao_chep, CurrentContext.ThongTinChung.IdDonVi);
            if (dt != null)
            {
                // Source fields are copied into the existing TK3TS object in place. A new GUID and
                // the current batch ID then replace the copied ones, so the next Update finds no
                // row and takes the create path.
                ConvertProcess.ConvertOneParent<tkTK3TS, tkTK3TS>(dt, TK3TS);
                TK3TS.ID = Guid.NewGuid().ToString();
                TK3TS.dot_ke_khai_id = dot_ke_khai.ID;
                // Clearing the backup stops Update from skipping the copied data as unchanged.
                TK3TSBackUp = null;
            }
            return TK3TS;
        }

        /// <summary>
        /// Xuất excel đính kèm
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pathBarCode"></param>
        /// <param name="pathChuKy"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="soHoSo"></param>
        /// <returns></returns>
        public override string ExportExcelDinhKem(string path, string pathBarCode, string pathChuKy, int pageIndex, int pageSize, string soHoSo = "")
        {
            // Template name is NameToKhai followed by Path_Excel_To_Khai_TSBH_TK3TS_DSLD, copied
            // under the given folder.
            string pathTemplate = path + "\\" + NameToKhai + Path_Excel_To_Khai_TSBH_TK3TS_DSLD;
            excelWrite = new ExcelWrite();
            excelWrite.Reading += excelWrite_Reading;
            pathTemplate = excelWrite.CreateTeamplate(pathTemplate, NameToKhai + Path_Excel_To_Khai_TSBH_TK3TS_DSLD, ".xlsx");

            var tkTK03TS = (tkTK3TS)service.LayTheoDotKeKhai(dot_ke_khai.ID, CurrentContext.ThongTinChung.IdDonVi);
            if (tkTK03TS == null)
            {
                // Returns "" when nothing is stored for the batch, before LoadData is reached
                // below.
                return "";
            }
            TK3TSView fs = new TK3TSView();
            fs = ConvertProcess.ConvertOneParent<tkTK3TS, TK3TSView>(tkTK03TS, fs);

            List<DictonaryWriteExcel> dictionbarydata = new List<DictonaryWriteExcel>();
            // Calling LoadData here replaces TK3TS and TK3TSBackUp with the stored version, so any
            // unsaved edits held by the model are discarded as a side effect.
            var tk3TS = (tkTK3TS)LoadData();

            string dongEF = "";
            string gioiTinh = "";
            string dongKhac = "";
            // The payment method becomes a tick: PhuongThucDong.EF marks "X" at N22, the literal
            // "KHAC" marks "X" at V22, and any other value leaves both cells empty.
            if (tk3TS.phuong_thuc_dong == PhuongThucDong.EF)
            {
                dongEF = "X";
            }
            if (tk3TS.phuong_thuc_dong == "KHAC")
            {
                dongKhac = "X";
            }
            // Gender codes map "1" to "Nam" and "2" to "Nữ"; any other code writes an empty string
            // at T20.
            if (tk3TS.gioi_tinh == "1")
            {
                gioiTinh = "Nam";
            }
            if (tk3TS.gioi_tinh == "2")
            {
                gioiTinh = "Nữ";
            }

            // Each entry writes one value to a fixed column and row of the template, so moving a
            // cell in the template means changing these coordinates. ho_va_ten is written twice,
            // at G19 and R36.
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.P, RowIndex = 6, Value = tk3TS.kinh_gui });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.K, RowIndex = 7, Value = tk3TS.so_dinh_danh });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, RowIndex = 9, Value = tk3TS.ten_don_vi_tieng_viet });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, RowIndex = 10, Value = tk3TS.add_info_1 });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, RowIndex = 11, Value = tk3TS.ma_so_thue });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.H, RowIndex = 12, Value = tk3TS.add_info_2 });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.I, RowIndex = 13, Value = tk3TS.dia_chi_tru_so });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.H, RowIndex = 14, Value = tk3TS.loai_hinh_don_vi });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, RowIndex = 15, Value = tk3TS.so_dien_thoai });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.U, RowIndex = 15, Value = tk3TS.dia_chi_email });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.E, RowIndex = 17, Value = tk3TS.so_quyet_dinh_thanh_lap });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.T, RowIndex = 17, Value = tk3TS.noi_cap });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, RowIndex = 19, Value = tk3TS.ho_va_ten });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.T, RowIndex = 17, Value = tk3TS.noi_cap });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.R, RowIndex = 36, Value = tk3TS.ho_va_ten });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.I, RowIndex = 20, Value = tk3TS.ngay_thang_nam_sinh });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.T, RowIndex = 20, Value = gioiTinh });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, RowIndex = 21, Value = tk3TS.quoc_tich });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.U, RowIndex = 22, Value = tk3TS.so_chung_minh_thu });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.N, RowIndex = 22, Value = dongEF });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.V, RowIndex = 22, Value = dongKhac });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.J, RowIndex = 23, Value = tk3TS.noi_dung_thay_doi });
            dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.H, RowIndex = 26, Value = tk3TS.tai_lieu_kem_theo });

            // The place-and-date line at N29 joins the province name with today's date; for the
            // 5th day of month 3 it reads "<province>, ngày 5 tháng 3 năm " followed by the year.
            if (CurrentContext.ThongTinChung != null)
            {
                dictionbarydata.Add(new DictonaryWriteExcel { CellIndex = CellExcel.N, RowIndex = 29, Value = String.Concat(CurrentContext.ThongTinChung.TenTinhThanh, ", ngày ", DateTime.Now.Day, " tháng ", DateTime.Now.Month, " năm ", DateTime.Now.Year) });
            }

            {
                TeamplateExcel teamplateExcel = new TeamplateExcel();
                // The barcode image is anchored at U6 and the signature image at A1, using the
                // image paths passed in.
                teamplateExcel.Barcode = new ImageExcel { CellIndexStart = CellExcel.U, RowIndexStart = 6, Name = LoaiImageExcel.Excel_Barcode.ToString(), PathImage = pathBarCode };
                teamplateExcel.ChuKy = new ImageExcel { CellIndexStart = CellExcel.A, RowIndexStart = 1, Name = LoaiImageExcel.Excel_ChuKy.ToString(), PathImage = pathChuKy };
                // Here the sheet removal runs on the template before WriteHead, the reverse of
                // ExportExcel's order, and each call's returned path feeds the next.
                path = excelWrite.RemoveSheetNpoi(pathTemplate, Sheetname);
                path = excelWrite.WriteHead(path, Sheetname, dictionbarydata, teamplateExcel.Barcode, teamplateExcel.ChuKy);
                return path;
            }
        }
    }
}
