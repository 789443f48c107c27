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
        private void KetXuat(FileToKhaiModel toKhaiKetXuat, FLoading1 waitingForm)
        {
            try
            {
                waitingForm.Update(FccResourceHelper.GetResource("389c0d0c-cfbe-4371-80b5-e4d7011ef6ca"));

                var existsOffLine = true;
                long size = 0;
                this.Gjwx4Rr1Lr.KetXuatToKhai(toKhaiKetXuat, Q7axQdTDwR.folder_ket_xuat, ref existsOffLine, ref size, 1);
                filexem = toKhaiKetXuat.fileXem;

            }
            finally
            {
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }
        }
        private bool openFolder(SaveFileDialog openfiledialog, FLoading1 waitingForm)
        {
            bool check = false;
            try
            {
                var folderOpen = this.Q7axQdTDwR.folder_ket_xuat;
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
                string img = GenImage.CreateImgChuKy(Gjwx4Rr1Lr.dangkydichvu.TenCongTy, Gjwx4Rr1Lr.dangkydichvu.SoSerialCTS);
                check = Gjwx4Rr1Lr.ExportToKhaiSignOffline(lstHoSoModels, openfiledialog.FileName, img, CurrentContext.ThongTinChung, "");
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
