/*
 * Worker bodies for the export dialog, each meant to run on a background thread while a FLoading1
 * waiting form is shown modally. Each method closes that waiting form in its finally block through
 * ThreadProcess.MyInvoke, so the form closes on the UI thread whether the work succeeds or throws.
 * KetXuat exports one declaration into hoso.folder_ket_xuat, openFolder zips that whole folder to
 * the chosen path, and xuatFileToKhaiGridItem exports a list together with an offline signature
 * image.
 */
namespace JALRERO.Frm
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using JALRERO.Service595;
    using JALRERO.Service595.Model;
    using JALRERO.Utils;
    using Newtonsoft.Json;
    using JALRERO.Frm.Utils;
    using Ionic.Zip;

    public partial class FKetXuat595_Dialog : Form
    {
        /// <summary>
        /// Updates the waiting text, runs KetXuatToKhai, and returns the model's fileXem as it
        /// stands afterwards. Exceptions are not caught here; they pass to the caller after the
        /// finally block has closed the waiting form.
        /// </summary>
        private string KetXuat(FileToKhaiModel toKhaiKetXuat, FLoading1 waitingForm)
        {
            try
            {
                waitingForm.Update("[389c0d0c-cfbe-4371-80b5-e4d7011ef6ca]");

                var existsOffLine = true;
                long size = 0;
                this.KetXuatWinform.KetXuatToKhai(toKhaiKetXuat, hoso.folder_ket_xuat, out existsOffLine, ref size, 1);
                return toKhaiKetXuat.fileXem;

            }
            finally
            {
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }
        }
        /// <summary>
        /// Returns true only when the zip was saved. An empty folder path skips zipping and returns
        /// false, and an exception is shown in a message box and also gives false.
        /// </summary>
        private bool openFolder(SaveFileDialog openfiledialog, FLoading1 waitingForm)
        {
            bool check = false;
            try
            {
                var folderOpen = this.hoso.folder_ket_xuat;
                if (folderOpen.Length > 0)
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.UseUnicodeAsNecessary = true;  // utf-8

                        //Dua toan bo noi dung trong thu muc nguon vao file zip
                        zip.AddDirectory(folderOpen, "");

                        //Lau file zip ve may
                        zip.Save(openfiledialog.FileName);
                        check = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
            finally
            {
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }

            return check;
        }
        private string xuatFileToKhaiGridItem(List<HoSoModel> lstHoSoModels, SaveFileDialog openfiledialog, FLoading1 waitingForm)
        {
            string check = null;
            try
            {
                // The signature image is built from the registered company name and the
                // certificate serial, then passed to ExportToKhaiSignOffline with the chosen file
                // name. Its result is returned, or null after an exception.
                string img = GenImage.CreateImgChuKy(KetXuatWinform.dangkydichvu.TenCongTy, KetXuatWinform.dangkydichvu.SoSerialCTS);
                check = KetXuatWinform.ExportToKhaiSignOffline(lstHoSoModels, openfiledialog.FileName, img, CurrentContext.ThongTinChung, "");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
            finally
            {
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }

            return check;
        }
    }
}
