/*
 * Matches local household members against server records and downloads the student list page by
 * page. The three Trung* predicates compare a local TK1TS_ThanhVien_595 with a server model by
 * server ID, by JALRERO book number, or by name ignoring case. TaiDanhSachHocSinhSinhVien collects
 * pages into listDownloaded, skipping so_jalrero values already there. It then saves the list and
 * closes the waiting form through ThreadProcess.MyInvoke.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Service595.Model;
using DataObject;
using UltilsLog;

using JALRERO.Enum;

using JALRERO.Utils;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// Kiểm tra IDServer của thành viên có trùng với ID của thành viên trên server hay không
        /// </summary>
        private static bool TrungIDServer(TK1TS_ThanhVien_595 t, TK1TS_ThanhVien_595_Model thanhVienServer)
        {
            // IDServer is compared as a string, so the server ID goes through ToString. For
            // example, ID 15 matches IDServer "15" but not "015".
            return t.IDServer == thanhVienServer.ID.ToString();
        }

        /// <summary>
        /// Kiểm tra số sổ JALRERO có trùng hay không
        /// </summary>
        private static bool TrungSoSoJALRERO(TK1TS_ThanhVien_595 t, TK1TS_ThanhVien_595_Model thanhVienServer)
        {
            return t.SoSoJALRERO == thanhVienServer.SoSoJALRERO;
        }

        /// <summary>
        /// Kiểm tra họ tên có trùng hay không (không phân biệt hoa thường)
        /// </summary>
        private static bool TrungHoTen(TK1TS_ThanhVien_595 t, TK1TS_ThanhVien_595_Model thanhVienServer)
        {
            // Both names must be non-null to match. ToLower uses the current culture.
            return t.HoTen != null && thanhVienServer.HoTen != null && t.HoTen.ToLower() == thanhVienServer.HoTen.ToLower();
        }

        /// <summary>
        /// Tải danh sách học sinh sinh viên theo từng trang
        /// </summary>
        private void TaiDanhSachHocSinhSinhVien(dmCQBHXH cqbhxh, FLoading1 frmWaiting,
            List<HocSinh_SinhVien_HN_2018> listDownloaded, string pathOfDownloadFile)
        {
            try
            {
                string maHuyen = cqbhxh.ma_huyen;
                string maDonVi = CurrentContext.ThongTinChung.MaDonVi;
                // Pages of 50 are requested starting from page 0. Paging stops when the service
                // returns null or an empty page, so an empty page costs one extra request after
                // the last filled one.
                int soBanGhiMoiTrang = 50;
                int trang = 0;
                NsLaoDongModel_Service service = new NsLaoDongModel_Service();
                frmWaiting.Update("");
                while (true)
                {
                    List<HocSinh_SinhVien_HN_2018> danhSach = service.GetListHSSV_HN_2018(maDonVi, maHuyen, trang, soBanGhiMoiTrang);
                    if (danhSach == null)
                    {
                        break;
                    }

                    foreach (HocSinh_SinhVien_HN_2018 item in danhSach)
                    {
                        // Records whose so_jalrero is already in listDownloaded are skipped,
                        // including records the caller passed in. The lookup scans the whole list
                        // for each item.
                        if (listDownloaded.FirstOrDefault(t => t.so_jalrero == item.so_jalrero) != null)
                        {
                            continue;
                        }
                        listDownloaded.Add(item);
                    }

                    trang++;
                    if (danhSach.Count == 0)
                    {
                        break;
                    }
                    frmWaiting.Update("" + listDownloaded.Count + "");
                }

                frmWaiting.Update("");
                // Saving runs on the current thread before any UI work. MyInvoke then closes
                // frmWaiting and reports completion on the control's thread.
                LuuDanhSachHocSinhSinhVien(listDownloaded, pathOfDownloadFile);
                Utils.ThreadProcess.MyInvoke(this, () =>
                {
                    frmWaiting.Close();
                    HoanThanhTaiHocSinhSinhVien();
                });
            }
            catch (Exception ex)
            {
                // On any failure the exception is logged, the waiting form is closed through
                // MyInvoke, and an error box is shown, so the modal wait does not stay open.
                LogFile.LogExceptionToFile(ex, LogFileType.Exception, "");
                Utils.ThreadProcess.MyInvoke(this, () =>
                {
                    frmWaiting.Close();
                    MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                });
            }
        }
    }
}
