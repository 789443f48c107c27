/*
 * Fills new grid rows with defaults based on how deep they sit in the band hierarchy. Each new row
 * first gets a key if its binding column holds an empty string or an empty Guid. Band 0 worker
 * rows get fixed nationality and ethnicity values. Band 1 appendix rows copy the worker ID, the
 * householder name and address codes from their parent row. Band 2 member rows copy the worker ID
 * from two levels up and address codes from their parent appendix. AfterRowInsert then runs in its
 * own try block: its failures show a message box, while failures in the filling are only logged.
 */
using System;
using System.Windows.Forms;

using System.Web.Script.Serialization;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;

using Ionic.Zip;

using FX.Core;

using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;

using System.Runtime.InteropServices;
using System.Linq.Expressions;
using DataObject;
using Microsoft.Win32;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        private void uGrid_XuatExcel_RowListChanged(object sender, RowEventArgs e)
        {
            try
            {
                // ganNeuTrong copies a source cell into e.Row only when both columns exist and the
                // target is still null, so values already present are kept.
                Action<UltraGridRow, string, string> ganNeuTrong = (nguon, cotNguon, cotDich) =>
                {
                    if (nguon.Cells.Exists(cotNguon) && e.Row.Cells.Exists(cotDich) && e.Row.Cells[cotDich].Value == null)
                        e.Row.Cells[cotDich].Value = nguon.Cells[cotNguon].Value;
                };

                #region Khóa dòng mới
                // Only an empty string is replaced by a new Guid string, and only Guid.Empty by a
                // new Guid; null and any other value are left as they are.
                string cotKhoa = _mapName_TK1TS_ThanhVien_595_Model.NameProperty(y => y.ID_LaoDong_Binding);
                if (e.Row.Band.Columns.Exists(cotKhoa))
                {
                    object khoa = e.Row.Cells[cotKhoa].Value;
                    if (khoa is string && string.IsNullOrEmpty(khoa.ToString()))
                        e.Row.Cells[cotKhoa].Value = Guid.NewGuid().ToString();
                    else if (khoa is Guid && (Guid)khoa == Guid.Empty)
                        e.Row.Cells[cotKhoa].Value = Guid.NewGuid();
                }
                #endregion

                // An appendix row's parent is the worker row that supplies the values below.
                if (e.Row.Band.Index == 1 && e.Row.ParentRow != null)
                {
                    #region Thông tin phụ lục
                    UltraGridRow laoDong = e.Row.ParentRow;
                    if (laoDong.Cells.Exists(_mapName.NameProperty(x => x.ID)) &&
                        e.Row.Cells.Exists(_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ID_LaoDong_Binding)))
                    {
                        e.Row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ID_LaoDong_Binding)].Value
                            = laoDong.Cells[_mapName.NameProperty(y => y.ID)].Value;
                    }
                    // The cast needs a non-null LaChuHo value. A null throws, is logged, and skips
                    // every later step for this row except AfterRowInsert.
                    if (laoDong.Cells.Exists(_mapName.NameProperty(x => x.LaChuHo)) &&
                        (bool)laoDong.Cells[_mapName.NameProperty(x => x.LaChuHo)].Value &&
                        e.Row.Cells.Exists(_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.Hoten_Chuho)) &&
                        e.Row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.Hoten_Chuho)].Value == null)
                    {
                        e.Row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.Hoten_Chuho)].Value
                            = laoDong.Cells[_mapName.NameProperty(y => y.HoTen)].Value;
                    }
                    // The document type is reset to an empty string on each added appendix row.
                    if (e.Row.Cells.Exists(_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.LoaiGiayTo_)))
                        e.Row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.LoaiGiayTo_)].Value = "";

                    ganNeuTrong(laoDong, _mapName.NameProperty(x => x.Matinh_KS), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaTinh));
                    ganNeuTrong(laoDong, _mapName.NameProperty(x => x.Mahuyen_KS), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaHuyen));
                    ganNeuTrong(laoDong, _mapName.NameProperty(x => x.Maxa_KS), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaXa));
                    ganNeuTrong(laoDong, _mapName.NameProperty(x => x.Matinh_NN), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaTinh));
                    ganNeuTrong(laoDong, _mapName.NameProperty(x => x.Mahuyen_NN), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaHuyen));
                    ganNeuTrong(laoDong, _mapName.NameProperty(x => x.Maxa_NN), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaXa));
                    #endregion
                }

                if (e.Row.Band.Index == 2)
                {
                    #region Thông tin thành phần tham gia
                    // A member row sits under an appendix row, whose parent is the worker row.
                    UltraGridRow laoDong = e.Row.ParentRow.ParentRow;
                    if (laoDong.Cells.Exists(_mapName.NameProperty(x => x.ID)) &&
                        e.Row.Cells.Exists(_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.ID_LaoDong_Binding)))
                    {
                        e.Row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.ID_LaoDong_Binding)].Value
                            = laoDong.Cells[_mapName.NameProperty(y => y.ID)].Value;
                    }
                    // Participant flag starts at 0 on every new member row; this is written
                    // without an Exists check.
                    e.Row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.NguoiThamGia)].Value = 0;

                    UltraGridRow phuLuc = e.Row.ParentRow;
                    ganNeuTrong(phuLuc, _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaTinh), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.Matinh_KS));
                    ganNeuTrong(phuLuc, _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaHuyen), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.Mahuyen_KS));
                    ganNeuTrong(phuLuc, _mapName_TK1TS_PhuLuc_595_Model.NameProperty(y => y.MaXa), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(x => x.Maxa_KS));
                    #endregion
                }

                if (e.Row.Band.Index == 0)
                {
                    #region Thông tin lao động
                    // These defaults overwrite whatever the new worker row held.
                    if (e.Row.Cells.Exists(_mapName.NameProperty(x => x.QuocTich)))
                        e.Row.Cells[_mapName.NameProperty(x => x.QuocTich)].Value = "VNM";
                    if (e.Row.Cells.Exists(_mapName.NameProperty(x => x.DanToc)))
                        e.Row.Cells[_mapName.NameProperty(x => x.DanToc)].Value = "1";
                    #endregion
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            try
            {
                // Runs even when the filling above failed, because it has its own try block.
                AfterRowInsert(sender, e);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
