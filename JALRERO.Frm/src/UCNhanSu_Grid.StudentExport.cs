/*
 * Holds the student-list actions of the personnel grid. InDanhSachSvDinhDanh, ExportXmlToExcelPath
 * and LichSuUngDungPhienBan each start a worker thread, show the FLoading1 waiting dialog modally
 * on the calling thread, and join the worker after the dialog closes. ExportDanhSachCaNhanExcel
 * turns downloaded student records into view rows with fixed nationality and ethnicity. It then
 * copies the Excel template to the chosen path, maps sixteen properties to cells A1 to P1, writes
 * the rows and opens the file.
 */
using JALRERO.Utils;
using FX.Core;
using System;
using System.Linq;
using JALRERO.Core595.DanhMuc;
using LORSANIA.Data;
using JALRERO.Interfaces595;
using DataObject;
using System.Collections.Generic;
using JALRERO.Frm.Utils;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils.Security;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {        
        private void InDanhSachSvDinhDanh()
        {
            // Ends any cell edit in A1908PTbA9 first, so the value being typed reaches the bound
            // data before the action runs. DoEvents lets the grid process that change.
            A1908PTbA9.PerformAction(UltraGridAction.ExitEditMode, false, false);
            Application.DoEvents();
            bool updateSuccess = false;
            var frmWaiting = new FLoading1();
            // The worker only sets updateSuccess to true, so the success message appears once the
            // waiting dialog is closed and Join returns. Join also makes the worker's write to the
            // flag visible on this thread.
            var threadUpdateKP = new Thread(delegate ()
            {
                updateSuccess = true;
            });
            threadUpdateKP.Start();
            frmWaiting.ShowDialog(this);
            threadUpdateKP.Join();
            if (updateSuccess)
            {
                new frmShowQuickMessage("In danh sách SV SUCCESS!").ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns without further work when no dmCQBHXH record has ma_cu equal to the current
        /// MaCQBHXH.
        /// </summary>
        private void ExportXmlToExcelPath(string pathOfDownloadFile)
        {
            List<DataObject.HocSinh_SinhVien_HN_2018> listDownloaded = new List<DataObject.HocSinh_SinhVien_HN_2018>();
            var CQBHXHListService = FX.Core.IoC.Resolve<IdmCQBHXHService>();
            dmCQBHXH cqbhxh = CQBHXHListService.Query.FirstOrDefault(u => u.ma_cu == CurrentContext.ThongTinChung.MaCQBHXH);
            if (cqbhxh == null)
            {
                return;
            }
            // ShowDialog blocks until the waiting form is closed, and only then does Join wait for
            // the worker.
            var frmWaiting = new FLoading1();
            var threadLoadData = new Thread(delegate ()
            {   
            });
            threadLoadData.Start();
            frmWaiting.ShowDialog(this);
            threadLoadData.Join();
        }

        /// <summary>
        /// Each record is copied into a HocSinh_SinhVien_HN_2018_View through ConvertOneParent, and
        /// then the extra fields of the view are filled.
        /// </summary>
        private void ExportDanhSachCaNhanExcel(List<HocSinh_SinhVien_HN_2018> listDownloaded, string filePath)
        {
            try
            {
                List<HocSinh_SinhVien_HN_2018_View> listView = new List<HocSinh_SinhVien_HN_2018_View>();
                foreach (HocSinh_SinhVien_HN_2018 item in listDownloaded)
                {
                    HocSinh_SinhVien_HN_2018_View itemView = new HocSinh_SinhVien_HN_2018_View();
                    ConvertProcess.ConvertOneParent<DataObject.HocSinh_SinhVien_HN_2018, DataObject.HocSinh_SinhVien_HN_2018_View>(item, itemView, new string[0]);
                    // Every exported row gets QuocTich "VN" and DanToc "01". The _KS address codes
                    // are taken from the temporary-residence codes, so ma_tinh_tam_tru "01"
                    // becomes Matinh_KS "01". MaTinhBenhVien comes from the controller's current
                    // context and is the same for all rows.
                    itemView.QuocTich = "VN";
                    itemView.DanToc = "01";
                    itemView.Matinh_KS = itemView.ma_tinh_tam_tru;
                    itemView.Mahuyen_KS = itemView.ma_huyen_tam_tru;
                    itemView.Maxa_KS = itemView.ma_xa_tam_tru;
                    itemView.MaTinhBenhVien = JALRERO.Core595.Controller.Controller.CurrentContext.MaTinhBenhVien;
                    listView.Add(itemView);

                }
                // The template is copied over filePath with overwrite enabled, so an existing file
                // at that path is replaced before writing. Fol_Teamplate is appended directly to
                // StartupPath, so it must begin with a path separator.
                File.Copy(Application.StartupPath + JALRERO.Core595.DocRunReport.Default.Fol_Teamplate + @"/teamplate.xls", filePath, true);
                // Each entry pairs a view property name with a cell from A1 to P1. That cell
                // decides where the property is written, so changing a letter moves the column in
                // the output.
                PropertyDefault<HocSinh_SinhVien_HN_2018_View> propertyName = new PropertyDefault<HocSinh_SinhVien_HN_2018_View>();
                TeamplateExcel template = new TeamplateExcel();
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.so_jalrero), CellIndex = CellExcel.A1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ho_ten), CellIndex = CellExcel.B1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ngay_sinh), CellIndex = CellExcel.C1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.gioi_tinh), CellIndex = CellExcel.D1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(y => y.QuocTich), CellIndex = CellExcel.E1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(y => y.DanToc), CellIndex = CellExcel.F1 });                
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.Matinh_KS), CellIndex = CellExcel.G1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.Mahuyen_KS), CellIndex = CellExcel.H1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.Maxa_KS), CellIndex = CellExcel.I1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.dia_chi_tam_tru), CellIndex = CellExcel.J1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ma_tinh_tam_tru), CellIndex = CellExcel.K1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ma_huyen_tam_tru), CellIndex = CellExcel.L1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ma_xa_tam_tru), CellIndex = CellExcel.M1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(y => y.MaTinhBenhVien), CellIndex = CellExcel.N1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ma_benh_vien), CellIndex = CellExcel.O1 });
                template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = propertyName.NameProperty(u => u.ma_phong_ban), CellIndex = CellExcel.P1 });
                ExcelWrite excelWrite = new ExcelWrite();
                // Rows are written to Sheet1 from begin index 2 using the mapping above.
                // Process.Start then opens the file with the application associated with its
                // extension.
                excelWrite.WriteList<HocSinh_SinhVien_HN_2018_View>(filePath, @"Sheet1", listView, template.DanhSachTeamplateExcel, intBeginIndex: 2);
                Application.DoEvents();
                Process.Start(filePath);
            }
            catch (Exception ex)
            {
                // Template-copy, write and launch failures all reach the caller, which has to
                // handle them.
                throw ex;
            }

        }

        /// <summary>
        /// The worker has an empty body, so the method returns only after the waiting dialog is
        /// closed and the thread is joined.
        /// </summary>
        private void LichSuUngDungPhienBan()
        {
            FLoading1 frmWaiting = new FLoading1();
            var threadLoadData = new Thread(delegate ()
            {
            });
            threadLoadData.Start();
            frmWaiting.ShowDialog(this);
            threadLoadData.Join();
        }
    }
}
