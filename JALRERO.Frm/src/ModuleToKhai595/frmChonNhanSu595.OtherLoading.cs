/*
 * Fetches the unit's people on a background thread, reporting progress on the waiting form and
 * appending each person with a new ID to _danhSachNhanSu. Whatever happens, the list grid is then
 * reloaded and the waiting form closed, both on the UI thread.
 */
using System;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.Services595;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class frmChonNhanSu595 : Form
    {
        private void GetDataNhanSu(FLoading1 waitingForm)
        {
            try
            {
                waitingForm.Update("Đang lấy danh sách nhân sự...");
                int totalRecord = 0;
                // A page size of Int32.MaxValue asks for the whole result set as a single page.
                var listNhanSu = _nhanSuService.TimKiemNhanSu(CurrentContext.ThongTinChung.IdDonVi, txtDonVi.Text,
                    nudLoaiKy.Value.ToString(), _pageIndex, Int32.MaxValue, ref totalRecord);
                var index = 0;
                foreach (var item in listNhanSu)
                {
                    index++;
                    ThreadProcess.MyInvoke(this, delegate
                    {
                        waitingForm.Update($"Đang lấy danh sách nhân sự ({index} / {listNhanSu.Count}");
                    });
                    // People whose ID is already listed are skipped, so repeated loads do not
                    // duplicate anyone.
                    if (_danhSachNhanSu.Exists(t => t.ID == item.ID))
                        continue;
                    _danhSachNhanSu.Add(new NhanSu()
                    {
                        ID = item.ID,
                        HoTen = item.HoTen,
                        MaSoJALRERO = item.MasoJALRERO,
                        CMND = item.CMND,
                        NgaySinh = item.NgaySinh
                    });
                }
                return;
            }
            catch (Exception e)
            {
                // Errors are logged first, then shown in a message box marshalled to the UI
                // thread.
                LogFile.LogExceptionToFile(e, LogFileType.ErrorRun, "");
                ThreadProcess.MyInvoke(this, delegate
                {
                    MessageBox.Show(this, "Lỗi khi lấy danh sách nhân sự: " + e.Message, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
                return;
            }
            finally
            {
                // The finally block runs after both the success and the error returns, so the grid
                // always refreshes and the waiting form always closes.
                ThreadProcess.MyInvoke(this, delegate
                {
                    LoadGridNhanSu();
                    waitingForm.Close();
                });
            }
        }
    }
}
