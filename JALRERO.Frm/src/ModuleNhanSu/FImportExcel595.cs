/*
 * Imports personnel records from a spreadsheet, running one of two parallel paths chosen by
 * _is595. The 595 path uses _importData595, _mappingItems595 and _nsLaoDongService, and the other
 * path uses _importData, _mappingItems and the nsNhanSu services. The file button loads rows on a
 * worker thread while a modal waiting form holds the UI. The import button then optionally asks
 * for a department, imports on another worker thread and reports the results. The grid layout
 * handler reads the active mapping dictionary to decide which columns show and what their captions
 * are.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Threading;
using JALRERO.Utils;
using Newtonsoft.Json;
using JALRERO.Core.Domain;
using LogFile = System.LogFile;
using LogFileType = System.LogFileType;
using JALRERO.Service595.Model;
using System.Web.Script.Serialization;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        private PropertyDefault<JALRERO.Core595.Domain.nsLaoDong> _laoDongDefault;
        private BindingSource _bindingSource;
        /// <summary>
        /// Each loaded nsLaoDong paired with its nsQuaTrinhDong595; Import595 stops with a notice
        /// when this is null or empty.
        /// </summary>
        private Dictionary<JALRERO.Core595.Domain.nsLaoDong, JALRERO.Core595.Domain.nsQuaTrinhDong595> _importData595;
        private NsLaoDongModel_Service _nsLaoDongService;
        /// <summary>
        /// Consulted by the grid layout handler on the 595 path: a column stays visible only if
        /// some item's Column.Key equals the column key.
        /// </summary>
        private Dictionary<string, MappingItem595> _mappingItems595;
        private string _mappingFileName;
        private JALRERO.Core.Interfaces.InsNhanSuService _nhanSuService;
        private JALRERO.Core.Interfaces.InsQuaTrinhDongService _quaTrinhDongService;
        private JALRERO.Core.Interfaces.InsPhongBanService _phongBanService;
        private PropertyDefault<nsNhanSu> _nhanSuDefault;
        private Dictionary<string, MappingItem> _mappingItems;
        private Dictionary<nsNhanSu, nsQuaTrinhDong> _importData;
        /// <summary>
        /// Selects the path taken by the file button, the import button and the grid layout
        /// handler.
        /// </summary>
        private bool _is595;
        /// <summary>
        /// Overwritten only when the department radio is checked and the selector returns a result
        /// other than No or Cancel; otherwise it keeps its earlier value.
        /// </summary>
        private string _maPhongBan;
        private bool _isLoaded;
        private bool _isSaved;
        private IContainer components;
        private Panel _pnlTop;
        private Infragistics.Win.Misc.UltraGroupBox _grpHinhThucLoad;
        private RadioButton _rdoChonPhongBan;
        private Infragistics.Win.Misc.UltraButton _btnChonTep;
        private RadioButton _rdoMacDinh;
        private UltraGrid _grdData;
        private Panel _pnlBottom;
        private Button _btnImport;

        public string _fileName { get; set; }

        private void _btnChonTep_Click(object sender, EventArgs e)
        {
            if (_is595)
            {
                LoadData595();
            }
            else
            {
                LoadData();
            }
        }

        /// <summary>
        /// Cancels every data error so the grid shows no dialog of its own; a message appears only
        /// when the failing cell is in the last row, so data errors in other rows pass without
        /// notice.
        /// </summary>
        private void _grdData_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                if (e.ErrorType == ErrorType.Data)
                {
                    UltraGridCell cell = (UltraGridCell)e.DataErrorInfo.Cell;
                    e.Cancel = true;

                    // A null cell or an empty grid skips the last-row lookup, so Rows[Count - 1]
                    // is never read with Count at zero.
                    if (_grdData.DisplayLayout.Rows.Count > 0 && cell != null)
                    {
                        UltraGridRow lastRow = _grdData.DisplayLayout.Rows[_grdData.DisplayLayout.Rows.Count - 1];
                        if (cell.Row.Index == lastRow.Index)
                        {
                            e.ErrorText = "Dữ liệu nhập không hợp lệ";
                            ZMessageNotify.OkError(e.ErrorText, "Lỗi");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void _grdData_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Keeps the rejected value in the cell and leaves edit mode rather than reverting,
                // so the user is not trapped in the cell.
                e.RestoreOriginalValue = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void _grdData_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                if (_is595)
                {
                    foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                    {
                        var col = column;

                        // Matching is by Column.Key; when several items share a key,
                        // FirstOrDefault gives the first one's Column.Value as the caption, and
                        // columns with no matching item are hidden.
                        if (_mappingItems595.Values.Any(item => item.Column.Key == col.Key))
                        {
                            col.Header.Caption = _mappingItems595.Values.FirstOrDefault(item => item.Column.Key == col.Key).Column.Value;
                        }
                        else
                        {
                            col.Hidden = true;
                        }
                    }
                }
                else
                {
                    foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                    {
                        UltraGridColumn col = column;

                        if (_mappingItems.Values.Any(item => item.Column.Key == col.Key))
                        {
                            col.Header.Caption = _mappingItems.Values.FirstOrDefault(item => item.Column.Key == col.Key).Column.Value;
                        }
                        else
                        {
                            col.Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (_is595)
            {
                Import595();
            }
            else
            {
                Import();
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadData595()
        {
            try
            {
                // ShowDialog returns only when the waiting form closes; Join then waits for the
                // worker, so the code after it runs once loading has ended.
                FLoading1 waitingForm = new FLoading1();
                Thread t = new Thread(() => DoLoadData595(waitingForm));
                t.Start();
                waitingForm.ShowDialog(this);
                t.Join();
            }
            catch (Exception ex)
            {
                // Failures are written to the log file only; the user sees no message from here.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }

        private void Import595()
        {
            try
            {
                if (_importData595 == null || _importData595.Count == 0)
                {
                    ZMessageNotify.OkInformation("Không có dữ liệu để import.", "Thông báo");
                    return;
                }

                if (_rdoChonPhongBan.Checked)
                {
                    FPhongBanSelect form = new FPhongBanSelect("PHÒNG BAN - ĐỢT TĂNG");
                    form.ShowInTaskbar = false;
                    DialogResult dialogResult = form.ShowDialog(this);
                    // No or Cancel abandons the import; any other result, for example OK, takes
                    // the selected MaPhongBan.
                    if (dialogResult == DialogResult.No || dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }

                    _maPhongBan = form.MaPhongBan;
                }

                FLoading1 waitingForm = new FLoading1();
                int successItem = 0;
                int overrideItem = 0;
                int skipItem = 0;
                // Commits pending grid edits to the bound data before the worker reads it.
                _grdData.UpdateData();
                // Routes the service's progress notifications to OnImportNotify during the import.
                _nsLaoDongService.OnGuiEvent = new NsLaoDongModel_Service.DelegateNotify(OnImportNotify);

                // The lambda captures the three local counters, so the worker's updates are
                // visible here after Join; for example, with 5 succeeded, 2 skipped and 0
                // overwritten, the message adds only the skip line.
                Thread t = new Thread(() => DoImport595(waitingForm, ref successItem, ref skipItem, ref overrideItem));
                t.Start();
                waitingForm.ShowDialog(this);
                t.Join();

                string detail = (skipItem > 0 ? string.Concat("\nBỏ qua: ", skipItem, " hồ sơ") : "")
                    + (overrideItem > 0 ? string.Concat("\nGhi đè: ", overrideItem, " hồ sơ") : "");
                ZMessageNotify.OkInformation(string.Concat("Import thành công ", successItem, " hồ sơ", detail), "Thông báo");

                // Reports OK to the caller of this dialog and closes it, even when no record
                // succeeded.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }

        /// <summary>
        /// Unlike LoadData595, the worker thread is not joined and nothing here catches exceptions.
        /// </summary>
        private void LoadData()
        {
            FLoading1 waitingForm = new FLoading1();
            new Thread(() => DoLoadData(waitingForm)).Start();
            waitingForm.ShowDialog(this);
        }

        private void Import()
        {
            if (_importData == null || _importData.Count == 0)
            {
                ZMessageNotify.OkInformation("Không có dữ liệu để import.", "Thông báo");
                return;
            }

            if (_rdoChonPhongBan.Checked)
            {
                FPhongBanSelect form = new FPhongBanSelect("PHÒNG BAN - ĐỢT TĂNG");
                form.ShowInTaskbar = false;
                DialogResult dialogResult = form.ShowDialog(this);
                if (dialogResult == DialogResult.No || dialogResult == DialogResult.Cancel)
                {
                    return;
                }

                _maPhongBan = form.MaPhongBan;
            }

            FLoading1 waitingForm = new FLoading1();
            // DoImport receives the waiting form as its object argument.
            new Thread(new ParameterizedThreadStart(DoImport)).Start(waitingForm);
            waitingForm.ShowDialog(this);
        }

        /// <summary>
        /// Builds a property-name-to-column-key map from the mapping, then reads each row into an
        /// nsNhanSu and an nsQuaTrinhDong with it. Rows whose ho_ten, ho and ten are all empty are
        /// skipped and not counted, so count holds accepted rows only; if rows 1, 2 and 4 are
        /// accepted, row 3 is blank and row 5 throws, the message says row 4.
        /// </summary>
        private Dictionary<nsNhanSu, nsQuaTrinhDong> CreateImportData(FLoading1 waitingForm, Dictionary<string, MappingItem> mappingItems, DataTable table)
        {
            var result = new Dictionary<nsNhanSu, nsQuaTrinhDong>();
            int count = 0;
            try
            {
                Dictionary<string, string> mapping = mappingItems.ToDictionary(kv => kv.Key, kv => kv.Value.Column.Key);
                foreach (DataRow row in table.Rows)
                {
                    // The progress numerator uses count, so it does not advance across skipped
                    // blank rows.
                    SetWaitingText(waitingForm, string.Format("Đang đọc dữ liệu {0}/{1}", count + 1, table.Rows.Count));
                    nsNhanSu nhanSu = DataTableProcess.CreateItemFromRow<nsNhanSu>(row, mapping, ConvertNhanSuValue);
                    if (!string.IsNullOrEmpty(nhanSu.ho_ten) || !string.IsNullOrEmpty(nhanSu.ho) || !string.IsNullOrEmpty(nhanSu.ten))
                    {
                        // Passed by ref, so normalisation may replace the instance that becomes
                        // the dictionary key.
                        NormalizeNhanSu(ref nhanSu);
                        nsQuaTrinhDong quaTrinhDong = DataTableProcess.CreateItemFromRow<nsQuaTrinhDong>(row, mapping, ConvertQuaTrinhDongValue);
                        result.Add(nhanSu, quaTrinhDong);
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                // The original exception is logged and then wrapped, so the caller gets the row
                // position with the cause kept as InnerException.
                throw new Exception("Lỗi dữ liệu tại dòng " + (count + 1), ex);
            }

            return result;
        }

        private Dictionary<string, MappingItem> ReadMappingFile(string path)
        {
            string json = File.ReadAllText(path);
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Keyed by PropertyName; a duplicate PropertyName in the file makes ToDictionary
            // throw, and CreateImportData maps each key to the item's Column.Key.
            return serializer.Deserialize<List<MappingItem>>(json).ToDictionary(item => item.PropertyName);
        }
    }
}
