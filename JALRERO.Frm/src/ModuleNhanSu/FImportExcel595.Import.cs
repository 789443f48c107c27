/*
 * Loads the chosen Excel sheet into the form's preview grid, then imports it as labour records.
 * For the 595 template, DoLoadData595 reads a mapping named after the file extension and builds
 * one nsLaoDong plus one pay history per row, and DoImport595 passes that set to RunImport. For
 * the old template, DoLoadData builds nsNhanSu rows, and DoImport converts them to the same shape
 * before calling RunImport. Loading must come first, because the import methods read the
 * dictionaries that the loaders fill. Both paths share the waiting form, the OnImportNotify prompt
 * and the _ghiDe and _khongHoiLai flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core.Domain;
using JALRERO.Core595.Domain;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Service595.Model;
using JALRERO.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    /// <summary>
    /// Đọc file excel nhân sự đã chọn (FChonFileImportNhanSu), xem trước trên lưới và nhập vào nsLaoDong qua
    /// NsLaoDongModel_Service.ImportExcel; tiêu đề cột lấy từ MappingFiles/&lt;đuôi file&gt;.js (mẫu 595) hoặc
    /// MappingFiles/nsNhanSu.js (mẫu cũ: cột excel -> thuộc tính nsNhanSu).
    /// </summary>
    public partial class FImportExcel595
    {
        /// <summary>
        /// These flags are kept on the form. Once the user ticks do-not-ask-again, every later
        /// duplicate in this form instance, ImportData included, reuses the last answer.
        /// </summary>
        private bool _ghiDe;
        private bool _khongHoiLai;

        /// <summary>
        /// Only stores the file name and template choice; nothing is read until a load method runs.
        /// </summary>
        public FImportExcel595(string fileName, bool is595)
        {
            InitializeComponent();
            _fileName = fileName;
            _is595 = is595;
            _bindingSource = new BindingSource();
            _nsLaoDongService = new NsLaoDongModel_Service();
        }

        private static string MappingPath(string name)
        {
            // Example: the name xlsx gives <app folder>/MappingFiles/xlsx.js, so the mapping is
            // found next to the program and not in the working directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MappingFiles", name + ".js");
        }

        private DataTable ReadSheet()
        {
            if (!File.Exists(_fileName))
                throw new Exception("Không tìm thấy file " + _fileName);
            DataTable table = new ExcelProcess(_fileName).ExcelToDataTable(_fileName, 0);
            if (table == null || table.Rows.Count == 0)
                throw new Exception("File excel không có dữ liệu");
            return table;
        }

        private void DoLoadData595(FLoading1 waitingForm)
        {
            try
            {
                // An extension of .XLSX becomes xlsx, so each file type needs its own mapping
                // file, such as xlsx.js or xls.js.
                _mappingFileName = MappingPath(Path.GetExtension(_fileName).TrimStart('.').ToLower());
                if (!File.Exists(_mappingFileName))
                    throw new Exception("Không tồn tại file bảng mapping");
                _mappingItems595 = NsLaoDongModel_Service.GetMappingFromFile(_mappingFileName);
                DataTable table = ReadSheet();
                string toChucId = CurrentContext.ThongTinChung.IdDonVi;
                var models = _nsLaoDongService.ConvertDataTable_toLaoDong(table,
                    i => SetWaitingText(waitingForm, string.Format("Đang đọc dữ liệu {0}/{1}", i, table.Rows.Count)));
                var data = new Dictionary<nsLaoDong, nsQuaTrinhDong595>();
                // Rows with an empty HoTen are dropped here and never reach the grid or the
                // import.
                foreach (var model in models.Where(m => !string.IsNullOrEmpty(m.HoTen)))
                {
                    nsLaoDong laoDong = ConvertProcess.ConvertOneParent<JALRERO.Core595.Model.NsLaoDongModel, nsLaoDong>(model);
                    laoDong.ToChucID = toChucId;
                    data.Add(laoDong, QuaTrinhDongCua(laoDong));
                }
                // Assigned only after every row converts, so a failed load leaves the previous
                // _importData595 as it was.
                _importData595 = data;
                ShowImportData(waitingForm, data.Keys.ToList());
            }
            catch (Exception ex)
            {
                ShowLoadError(waitingForm, ex);
            }
        }

        /// <summary>
        /// The caller must set ID first, because NhanSuID copies it. Each call creates a new
        /// history ID and copies the pay fields and month range.
        /// </summary>
        private static nsQuaTrinhDong595 QuaTrinhDongCua(nsLaoDong laoDong)
        {
            return new nsQuaTrinhDong595
            {
                ID = Guid.NewGuid(),
                NhanSuID = laoDong.ID,
                TienLuong = laoDong.TienLuong,
                PhuCapCV = laoDong.PhuCapCV,
                PhuCapTNVK = laoDong.PhuCapTNVK,
                PhuCapTNNghe = laoDong.PhuCapTNNghe,
                PhuCapLuong = laoDong.PhuCapLuong,
                PhuCapBosung = laoDong.PhuCapBosung,
                PA = laoDong.PA,
                TuThang = laoDong.TuThang,
                DenThang = laoDong.DenThang
            };
        }

        private void ShowImportData(FLoading1 waitingForm, object rows)
        {
            // Invoke waits for the UI thread, so the grid is bound and _isLoaded is set before the
            // waiting form closes.
            Invoke(new Action(() =>
            {
                _bindingSource.DataSource = rows;
                _grdData.DataSource = _bindingSource;
                _isLoaded = true;
            }));
            waitingForm.Close();
        }

        private void ShowLoadError(FLoading1 waitingForm, Exception ex)
        {
            LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            waitingForm.Close();
            // The error is logged and the waiting form closed first; BeginInvoke then queues the
            // message box without blocking this thread.
            BeginInvoke(new Action(() => ZMessageNotify.OkError(ex.Message, "Lỗi")));
        }

        private void DoImport595(FLoading1 waitingForm, ref int successItem, ref int skipItem, ref int overrideItem)
        {
            RunImport(waitingForm, _importData595, ref successItem, ref skipItem, ref overrideItem);
        }

        private void RunImport(FLoading1 waitingForm, Dictionary<nsLaoDong, nsQuaTrinhDong595> data, ref int successItem, ref int skipItem, ref int overrideItem)
        {
            try
            {
                // The duplicate callback is wired before ImportExcel runs, so the service can ask
                // OnImportNotify about records that already exist.
                _nsLaoDongService.OnGuiEvent = OnImportNotify;
                _isSaved = _nsLaoDongService.ImportExcel(_fileName, data, _maPhongBan ?? "",
                    CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap,
                    out successItem, out skipItem, out overrideItem,
                    message => SetWaitingText(waitingForm, message),
                    ns => _nsLaoDongService.notifyEven(ns));
                if (!_isSaved)
                    BeginInvoke(new Action(() => ZMessageNotify.OkError("Nhập dữ liệu không thành công, xem nhật ký lỗi.", "Lỗi")));
            }
            finally
            {
                // There is no catch here, so an exception still closes the waiting form and then
                // propagates to the caller.
                waitingForm.Close();
            }
        }

        /// <summary>Hỏi ghi đè một lao động đã có (6 = Có, 7 = Không), theo lựa chọn "không hỏi lại".</summary>
        private int OnImportNotify(object obj)
        {
            nsLaoDong ns = obj as nsLaoDong;
            if (ns == null)
                return 7;
            if (!_khongHoiLai)
            {
                // Invoke blocks until the dialog closes, so _ghiDe is set before it is read below.
                // The values 6 and 7 are the numbers of DialogResult.Yes and DialogResult.No.
                Invoke(new Action(() =>
                {
                    using (var frm = new FLuaChonThaoTac("Lao động " + ns.HoTen + " (mã số JALRERO: " + ns.MasoJALRERO
                        + ", ngày sinh: " + ns.NgaySinh + ", CMND: " + ns.CMND + ") đã tồn tại. Bạn có muốn ghi đè không?"))
                    {
                        _ghiDe = frm.ShowDialog(this) == DialogResult.Yes;
                        _khongHoiLai = frm.DoNotShowAgain;
                    }
                }));
            }
            return _ghiDe ? 6 : 7;
        }

        private static void SetWaitingText(FLoading1 waitingForm, string text)
        {
            waitingForm.Update(text);
        }

        #region Mẫu cũ (nsNhanSu)

        private void DoLoadData(FLoading1 waitingForm)
        {
            try
            {
                _mappingFileName = MappingPath("nsNhanSu");
                if (!File.Exists(_mappingFileName))
                    throw new Exception("Không tồn tại file bảng mapping");
                _mappingItems = ReadMappingFile(_mappingFileName);
                _importData = CreateImportData(waitingForm, _mappingItems, ReadSheet());
                ShowImportData(waitingForm, _importData.Keys.ToList());
            }
            catch (Exception ex)
            {
                ShowLoadError(waitingForm, ex);
            }
        }

        /// <summary>Nhập các nhân sự mẫu cũ: chuyển sang lao động 595 rồi nhập như mẫu 595.</summary>
        private void DoImport(object arg)
        {
            FLoading1 waitingForm = (FLoading1)arg;
            int successItem = 0, skipItem = 0, overrideItem = 0;
            string toChucId = CurrentContext.ThongTinChung.IdDonVi;
            var data = new Dictionary<nsLaoDong, nsQuaTrinhDong595>();
            foreach (var item in _importData)
            {
                nsNhanSu ns = item.Key;
                // Old-template fallbacks: ma_so wins over so_so_jalrero, and dinh_danh wins over
                // cmnd_so, whenever the first is non-null. A null department becomes empty.
                nsLaoDong laoDong = new nsLaoDong
                {
                    ID = Guid.NewGuid(),
                    ToChucID = toChucId,
                    HoTen = ns.ho_ten,
                    NgaySinh = ns.ngay_sinh,
                    MasoJALRERO = ns.ma_so ?? ns.so_so_jalrero,
                    CMND = ns.dinh_danh ?? ns.cmnd_so,
                    DanToc = ns.dan_toc,
                    QuocTich = ns.quoc_tich,
                    ChucVu = ns.chuc_vu,
                    MaPhongBan = ns.ma_phong_ban ?? "",
                    TuThang = ns.tu_thang,
                    DenThang = ns.den_thang
                };
                nsQuaTrinhDong595 quaTrinhDong = QuaTrinhDongCua(laoDong);
                // A positive he_so_luong is preferred. For example, he_so_luong 0 with muc_luong
                // 5000000 gives 5000000. With no pay row, the history keeps laoDong's unset
                // TienLuong.
                if (item.Value != null)
                    quaTrinhDong.TienLuong = item.Value.he_so_luong > 0 ? item.Value.he_so_luong : item.Value.muc_luong;
                data.Add(laoDong, quaTrinhDong);
            }
            RunImport(waitingForm, data, ref successItem, ref skipItem, ref overrideItem);
            // Reached only if RunImport returns normally. It shows successItem and closes the form
            // with OK.
            BeginInvoke(new Action(() =>
            {
                ZMessageNotify.OkInformation(string.Concat("Import thành công ", successItem, " hồ sơ"), "Thông báo");
                DialogResult = DialogResult.OK;
                Close();
            }));
        }

        private void ConvertNhanSuValue(nsNhanSu nhanSu)
        {
            if (string.IsNullOrEmpty(nhanSu.ho_ten))
                nhanSu.ho_ten = string.Join(" ", new[] { nhanSu.ho, nhanSu.ten }.Where(s => !string.IsNullOrEmpty(s)));
        }

        private void NormalizeNhanSu(ref nsNhanSu nhanSu)
        {
            // A null name becomes empty and is then trimmed; a missing department takes the form's
            // _maPhongBan.
            nhanSu.ho_ten = (nhanSu.ho_ten ?? "").Trim();
            if (nhanSu.ma_phong_ban == null)
                nhanSu.ma_phong_ban = _maPhongBan;
        }

        private void ConvertQuaTrinhDongValue(nsQuaTrinhDong quaTrinhDong)
        {
            quaTrinhDong.ngay_bat_dau = quaTrinhDong.ngay_bat_dau ?? DateTime.Now;
        }

        #endregion
    }
}
