/*
 * Downloads student records page by page from a service for the current unit code and the district
 * of the chosen insurance office, then writes them to an XML file. It keeps only one record per
 * so_jalrero value. On success it closes the waiting form and reloads the grid. On any exception
 * it logs the error, closes the waiting form and shows an error box; both endings run through
 * ThreadProcess.MyInvoke on this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using DataObject;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        private void c50cNhanSu_LoadXmlClick(object sender, EventArgs e)
        {
            try
            {
                var cqbhxh = txbCQBHXH.txtMa.ItemDaChon<dmCQBHXH>();
                var mact = CurrentContext.ThongTinChung.MaDonVi;
                var listDownloaded = new List<HocSinh_SinhVien_HN_2018>();
                // Each round asks the service for page pageIndex with 50 rows, with pageIndex
                // counting from 0.
                int pageSize = 50, pageIndex = 0;
                var service = new NsLaoDongModel_Service();
                frmWaiting.Update("Lấy danh sách chờ duyệt");
                while (true)
                {
                    var listToDownload = service.GetListHSSV_HN_2018(mact, cqbhxh.ma_huyen, pageIndex, pageSize);
                    // A null page ends the loop at once. An empty page ends it after the merge
                    // below, which adds nothing for that page.
                    if (listToDownload == null)
                        break;
                    foreach (var item in listToDownload)
                    {
                        // The first record seen for a so_jalrero value is kept and later ones are
                        // dropped. The lookup scans the whole collected list for every incoming
                        // item.
                        if (listDownloaded
                                .FirstOrDefault(t => t.so_jalrero == item.so_jalrero) == null)
                            listDownloaded.Add(item);
                    }

                    pageIndex++;
                    if (listToDownload.Count == 0)
                        break;
                    frmWaiting.Update($"Lấy dữ liệu. Đã tải về {listDownloaded.Count} bản ghi");
                }

                frmWaiting.Update("Ghi ra file xml");
                XuatDanhSachHocSinhSinhVien(listDownloaded, pathOfDownloadFile);
                // The waiting form is closed here and not earlier, so it stays up through both the
                // download and the XML write.
                ThreadProcess.MyInvoke(this, (Action)(() =>
                {
                    frmWaiting.Close();
                    LoadGrid();
                }));
            }
            catch (Exception exception)
            {
                LogFile.LogExceptionToFile(exception, LogFileType.Error, "");
                ThreadProcess.MyInvoke(this, (Action)(() =>
                {
                    frmWaiting.Close();
                    MessageBox.Show("Lỗi quá trình xử lý", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
        }
    }
}
