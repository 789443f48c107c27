using JALRERO.Core595.DanhMuc;
using System;
using System.IO;

namespace JALRERO.Service595.Model
{
    /// <summary>
    /// Helpers ImportExcel (.9) calls: file kind, program folder, administrative codes (432).
    /// </summary>
    public partial class NsLaoDongModel_Service
    {
        /// <summary>Phần mở rộng của file excel ("xls", "xlsx"), "no_ext" khi file không có.</summary>
        private string checkExcelVersionTCVN(string fileName)
        {
            var ext = Path.GetExtension(fileName);
            return string.IsNullOrEmpty(ext) ? "no_ext" : ext.TrimStart('.').ToLower();
        }

        private string GetAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        }

        /// <summary>Mã tỉnh theo danh mục hành chính: nhận mã hoặc tên tỉnh.</summary>
        private string convertHC(string maTinh)
        {
            if (string.IsNullOrEmpty(maTinh)) return maTinh;
            dmTinh tinh = dmTinhService.GetByMa(maTinh) ?? dmTinhService.LayTheoTen(maTinh);
            return tinh != null ? tinh.ma : maTinh;
        }

        /// <summary>Mã huyện mới của một mã huyện (mới, cũ) hoặc tên huyện.</summary>
        private string GetLocId(string maTinh, string maHuyen)
        {
            if (string.IsNullOrEmpty(maHuyen)) return maHuyen;
            dmHuyen huyen = dmHuyenService.LayTheoMa(maTinh, maHuyen) ?? dmHuyenService.LayTheoMaCu(maTinh, maHuyen) ?? dmHuyenService.LayTheoTen(maTinh, maHuyen);
            return huyen != null ? huyen.ma : maHuyen;
        }

        /// <summary>Mã xã mới của một mã xã (mới, cũ) hoặc tên xã.</summary>
        private string GetLocId(string maTinh, string maHuyen, string maXa)
        {
            if (string.IsNullOrEmpty(maXa)) return maXa;
            dmXa xa = dmXaService.LayTheoMa(maTinh, maHuyen, maXa) ?? dmXaService.LayTheoMaCu(maTinh, maHuyen, maXa) ?? dmXaService.LayTheoTen(maTinh, maHuyen, maXa);
            return xa != null ? xa.ma : maXa;
        }
    }
}
