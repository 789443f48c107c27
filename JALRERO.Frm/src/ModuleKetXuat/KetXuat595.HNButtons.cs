/*
 * Handles the HN-area buttons. Each shows an FLoading1 waiting form, runs its work on a background
 * thread and returns at once without joining. The worker closes the waiting form through MyInvoke
 * in a finally block, so it closes on success and on failure alike. Errors are shown or logged
 * from inside the thread. Results go to locals or to the shared ktBaoCao_Model field; the
 * folder-zip handler replaces that field, so later handlers use the instance it created.
 */
namespace JALRERO.Frm.ModuleKetXuat
{
    using JALRERO.Core595.Domain;
    using JALRERO.Core595.Model;
    using JALRERO.Frm;
    using JALRERO.Frm.Utils;
    using JALRERO.Service595.Model;
    using JALRERO.Service595.Model.KetXuatWinform;
    using Ionic.Zip;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class KetXuat595 : UserControl
    {
        private void btn_export_Excel_Click(object sender, EventArgs e)
        {
            string filexem = null;
            JALRERO.Service595.Model.FileToKhaiModel toKhaiKetXuat = null;
            // The active grid row supplies the HoSoModel whose folder_ket_xuat is used as the
            // export folder.
            HoSoModel hoSoModelGrid = (HoSoModel)grvDSHoSo.ActiveRow.ListObject;
            FLoading1 waitingForm = FLoading1.ShowWaitingForm("Đang xử lý, vui lòng chờ...");
            Thread trd = new Thread(() =>
            {
                bool check;
                long rowsEffected;
                try
                {
                    waitingForm.Update("Đang xử lý, vui lòng chờ...");
                    // check and rowsEffected start at true and 0 and are passed by ref to
                    // KetXuatToKhai.
                    check = true;
                    rowsEffected = 0;
                    ((KetXuatBaoCao_Model)ktBaoCao_Model).KetXuatToKhai(toKhaiKetXuat, hoSoModelGrid.folder_ket_xuat, ref check, ref rowsEffected, 1);
                    filexem = toKhaiKetXuat.fileXem;
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }
                finally
                {
                    this.MyInvoke(() => waitingForm?.Close());
                }
            });
            trd.Start();
        }

        private void btnFolderSaveKetXuat_Hn_Click(object sender, EventArgs e)
        {
            HoSoModel _hoSoModel = null;
            var openfiledialog = new SaveFileDialog();
            // The dialog is only filtered to .zip files; no default name is set.
            openfiledialog.Filter = "Files ZIP (*.zip)| *.zip";
            if (openfiledialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var check = false;
            FLoading1 waitingForm = FLoading1.ShowWaitingForm("Đang xử lý, vui lòng chờ...");
            Thread trd = new Thread(() =>
            {
                try
                {
                    // The model is rebuilt from the current account on every click, using the HN
                    // variant when DiaBanHN is set, and the new instance replaces the shared
                    // field.
                    if (CurrentContext.ThongTinChung.DiaBanHN)
                    {
                        ktBaoCao_Model = new KetXuatWinformHN(CurrentContext.ThongTinChung.TaiKhoan,
                            CurrentContext.ThongTinChung.MatKhauMaHoa, CurrentContext.ThongTinChung.DiaBanHN);
                    }
                    else
                    {
                        ktBaoCao_Model = new KetXuatWinform(CurrentContext.ThongTinChung.TaiKhoan,
                            CurrentContext.ThongTinChung.MatKhauMaHoa);
                    }

                    // Picks the procedure whose maThuTuc equals _dotKeKhai.ma_quy_trinh. When none
                    // matches, FirstOrDefault yields null, and that null is passed on to
                    // LoadThuTucTheoDot.
                    var thuTuc = ((KetXuatBaoCao_Model)ktBaoCao_Model).LayDanhSachThuTuc(CurrentContext.ThongTinChung.DiaBanHN)
                        .FirstOrDefault(c => c.maThuTuc == _dotKeKhai.ma_quy_trinh);
                    _hoSoModel = (HoSoModel)((KetXuatBaoCao_Model)ktBaoCao_Model).LoadThuTucTheoDot(_dotKeKhai, thuTuc);
                    var path = _hoSoModel.folder_ket_xuat;

                    // An empty folder path skips zipping and leaves check false.
                    if (path.Length > 0)
                    {
                        using (ZipFile zip = new ZipFile())
                        {
                            zip.UseUnicodeAsNecessary = true;
                            // The empty second argument places the folder's contents at the
                            // archive root. UseUnicodeAsNecessary stores file names as Unicode
                            // only where plain encoding cannot hold them.
                            zip.AddDirectory(path, "");
                            // check is set to true only after Save returns without throwing.
                            zip.Save(openfiledialog.FileName);
                            check = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }
                finally
                {
                    this.MyInvoke(() => waitingForm?.Close());
                }
            });
            trd.Start();
        }

        private void btnKetXuatKhai_HN(object sender, EventArgs e)
        {
            List<HoSoModel> listHoSoModels = null;
            var dsThuTuc = Hm_GetDSThuThuc();
            var dotKeKhai = (tkDotKeKhai)cbox_DotKeKhai.SelectedItem;
            // Month and year come from the period's end date, not its start.
            var denngay = dotKeKhai.toDate.Date;
            var thang = denngay.Month;
            var nam = denngay.Year;
            FLoading1 waitingForm = FLoading1.ShowWaitingForm("Đang xử lý, vui lòng chờ...");

            Thread trd = new Thread(() =>
            {
                try
                {
                    // The result list goes to a local. Each progress report marshals an empty
                    // action onto the UI thread.
                    listHoSoModels =
                        ((KetXuatBaoCao_Model)ktBaoCao_Model)
                        .LayToKhaiKetXuat(dsThuTuc, CurrentContext.ThongTinChung.IdDonVi,
                            thang, nam, percent => this.MyInvoke(() => { }));
                }
                catch (Exception ex)
                {
                    // Failures here are only logged to the KETXUAT log; no message is shown.
                    LogFile.LogExceptionToFile(ex, LogFileType.KETXUAT);
                }
                finally
                {
                    this.MyInvoke(() => { waitingForm?.Close(); });
                }
            });
            trd.Start();
        }

        private void btnKetXuatMailTrong_HN(object sender, EventArgs e)
        {
            var listHoSoModels = new List<HoSoModel>();
            string check = null;

            var openfiledialog = new SaveFileDialog();
            // The default name is FileStrings.JALRERO_ExportExcel followed by today's date in the
            // ShortDate2 format and the .xlsx extension.
            openfiledialog.FileName = FileStrings.JALRERO_ExportExcel + DateTime.Now.ToString(FileStrings.ShortDate2) + ".xlsx";
            openfiledialog.Filter = "Files XLS (*.xlsx)| *.xlsx";
            if (openfiledialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var dotKeKhai = (tkDotKeKhai)cbox_DotKeKhai.SelectedItem;
            var denngay = dotKeKhai.toDate.Date;
            var tungay = dotKeKhai.fromDate.Date;

            // Keeps records whose NgayHopLe date lies between the period's fromDate and toDate,
            // with both ends included. A record dated exactly on toDate is kept, and one without
            // NgayHopLe is dropped. The filter runs on the UI thread before the worker starts.
            var lstHoSoModels = listHoSoModels
                .Where(c => c.NgayHopLe != null && c.NgayHopLe.Value.Date >= tungay && c.NgayHopLe.Value.Date <= denngay)
                .ToList();
            FLoading1 waitingForm = FLoading1.ShowWaitingForm("Đang xử lý, vui lòng chờ...");
            Thread trd = new Thread(() =>
            {
                try
                {
                    // The signature image is built from the registered service's company name and
                    // certificate serial. The filtered records are then exported and signed
                    // offline into the chosen file, and the returned text is stored in check.
                    var imgChuKy = GenImage.CreateImgChuKy(((KetXuatBaoCao_Model)ktBaoCao_Model).dangkydichvu.TenCongTy,
                        ((KetXuatBaoCao_Model)ktBaoCao_Model).dangkydichvu.SoSerialCTS);
                    check = ((KetXuatBaoCao_Model)ktBaoCao_Model).ExportToKhaiSignOffline(lstHoSoModels,
                        openfiledialog.FileName,
                        imgChuKy, CurrentContext.ThongTinChung, "");
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }
                finally
                {
                    this.MyInvoke(() => { waitingForm?.Close(); });
                }
            });
            trd.Start();
        }
    }
}
