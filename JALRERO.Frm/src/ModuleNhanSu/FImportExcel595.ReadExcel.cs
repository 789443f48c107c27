/*
 * Runs the employee Excel workflow. ReadExcel detects the file's format and picks a matching
 * template beside the executable. It then reads the first sheet into a DataTable while forwarding
 * progress to the waiting form, converts it into the employee list and binds its keys to the grid.
 * ImportNhanSu hands the import list and template to the import manager. Both close the waiting
 * form through BeginInvoke in finally, so it closes on success, early return or error.
 * XacNhanGhiDe records the user's overwrite answer in _ghiDe and _khongHoiLai.
 */
using JALRERO.Core.Domain;
using JALRERO.Core595.Domain;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Utils;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        private void ReadExcel(FLoading1 waitingForm)
        {
            // The culture stays set on this thread after the method ends, so later parsing on it
            // reads dates with the day before the month.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");

            try
            {
                //Kiểm tra code page của file
                _fileFormat = CheckFileFormat(_fileName);
                var excelProcess = new ExcelProcess(_fileName);
                string templateName = "";

                // Each recognized format string picks a template and the IsTCVN3 flag later passed
                // to ExcelToDataTable. Two formats share Template_40 but differ in that flag, and
                // any unlisted value throws, which the general catch shows.
                switch (_fileFormat)
                {
                    case "&h04B00":
                        excelProcess.IsTCVN3 = false;
                        templateName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TemplateExcel//Template_30.xls");
                        break;
                    case "&h35":
                        excelProcess.IsTCVN3 = true;
                        templateName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TemplateExcel//Template_40.xls");
                        break;
                    case ".xls":
                        excelProcess.IsTCVN3 = true;
                        templateName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TemplateExcel//Template_50.xls");
                        break;
                    case "&hC8800":
                        excelProcess.IsTCVN3 = true;
                        templateName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TemplateExcel//Template_60.xls");
                        break;
                    case "&hD100":
                        excelProcess.IsTCVN3 = false;
                        templateName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TemplateExcel//Template_40.xls");
                        break;
                    case "&h69E00":
                        excelProcess.IsTCVN3 = true;
                        templateName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TemplateExcel//Template_240.xls");
                        break;
                    default:
                        {
                            throw new Exception("Không xác định được version của file Excel");
                        }
                }

                // A missing template file stops the read before any data is loaded.
                if (!File.Exists(templateName))
                {
                    throw new Exception("Template không tồn tại");
                }

                _template = GetTemplate(templateName);
                excelProcess.Reading += delegate (object obj, ReadExcelEventArgs even)
                {
                    ShowNotification(waitingForm, obj, even);
                };
                var data = (DataTable)excelProcess.ExcelToDataTable(_fileName, 0, excelProcess.IsTCVN3);
                // A null table ends the read quietly, and the finally block still closes the
                // waiting form.
                if (data == null) return;
                _nhanSuList = GetNhanSuList(waitingForm, _template, data);
                if (_nhanSuList != null)
                {
                    // BeginInvoke queues the binding on the form's thread without waiting. The
                    // top-left panel is enabled only once a list exists.
                    BeginInvoke((Action)delegate ()
                    {
                        _bindingSource.DataSource = _nhanSuList.Keys.ToList();
                        grdDanhSachNhanSu.DataSource = _bindingSource;
                        panTopLeft.Enabled = true;
                    });
                }
            }
            catch (NPOI.HSSF.OldExcelFormatException)
            {
                // NPOI raises this for Excel 2.0 files, which get a warning instead of the error
                // dialog.
                ZMessageNotify.OkWarning("File Excel 2.0 không được hỗ trợ. Vui lòng chuyển sang định dạng Excel 95 trở lên");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
            finally
            {
                BeginInvoke((Action)delegate
                {
                    waitingForm.Close();
                });
            }
        }

        private void ImportNhanSu(FLoading1 waitingForm)
        {
            // The counters are passed by ref so the manager can fill them.
            int successItem = 0, skipItem = 0, overrideItem = 0;
            try
            {
                // Progress text goes to the waiting form, and the manager also receives
                // BindGrdImportStatus as a status callback.
                _importExcelManager.ImportExcel(
                    _fileName,
                    _danhSachImport, _templateImport,
                    CurrentContext.ThongTinChung.IdDonVi,
                    CurrentContext.ThongTinChung.TenDangNhap,
                    ref successItem, ref skipItem, ref overrideItem,
                    delegate (string updateMessage)
                    {
                        waitingForm.Update(updateMessage);
                    },
                    BindGrdImportStatus);
            }
            catch (Exception exoe)
            {
                // The failure is written to the employee-import log before it is shown.
                LogFile.LogExceptionToFile(exoe, LogFileType._500_IMPORT_FILE_EXCEL_NHANSU, "");
                ShowLogWinForm.ShowException_MessageBox(exoe);
            }
            finally
            {
                BeginInvoke((Action)delegate
                {
                    waitingForm.Close();
                });
            }
        }

        private void XacNhanGhiDe(nsLaoDong ns)
        {
            var frm = new FLuaChonThaoTac("Lao động " + ns.HoTen
                + " (mã số JALRERO: " + ns.MasoJALRERO
                + ", ngày sinh: " + ns.NgaySinh
                + ", CMND: " + ns.CMND
                + ") đã tồn tại. Bạn có muốn ghi đè không?");
            // Any result other than Yes, including closing the dialog, means no overwrite.
            if (frm.ShowDialog(this) == DialogResult.Yes)
                _ghiDe = true;
            else
                _ghiDe = false;
            _khongHoiLai = frm.DoNotShowAgain;
            // Processes queued window messages after the modal dialog closes.
            Application.DoEvents();
        }

        private void ShowImportError(FLoading1 waitingForm, Exception ex)
        {
            // Closes the form directly, so this must run on the form's thread.
            waitingForm.Close();
            ZMessageNotify.OkError(ex.Message);
        }
    }
}
