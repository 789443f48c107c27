using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    /// <summary>
    /// dmTinhService
    /// </summary>
    public class dmTinhService : BaseDmServiceWinFormFileJson<dmTinh, string>, IdmTinhService
    {
        /// <summary>
        /// Sửa lại tên viết tắt Tỉnh cho trùng đúng danh mục
        /// </summary>
        /// <param name="tenTinhThanh"></param>
        /// <returns></returns>
        public string ChuanHoaTen(string tenTinhThanh)
        {
            if (tenTinhThanh.IsNotNull())
                tenTinhThanh = tenTinhThanh.TrimAll();
            if (tenTinhThanh.IsNull())
                return "";
            tenTinhThanh = tenTinhThanh.ToLower();
            var ttl = new List<string> { "thành phố", "thanh pho", "tp.", "t.p", "tp", "tinh" };
            foreach (var item in ttl)
            {
                if (tenTinhThanh.StartsWith(item))
                    tenTinhThanh = tenTinhThanh.Replace(item, "");
            }
            return tenTinhThanh.TrimAll();
        }
        /// <summary>
        /// Lấy thông tin Tỉnh theo Tên, Tên viết tắt
        /// </summary>
        /// <param name="tenTinhThanh"></param>
        /// <returns></returns>
        public dmTinh LayTheoTen(string tenTinhThanh, bool unsignString = true)
        {
            tenTinhThanh = ChuanHoaTen(tenTinhThanh);
            if (string.IsNullOrEmpty(tenTinhThanh))
                return null;
            tenTinhThanh = unsignString ? tenTinhThanh.UnsignString() : tenTinhThanh;
            var dm = GetAll();
            if (dm == null)
                return null;
            if (unsignString)
            {
                return dm.FirstOrDefault(x => x.ten.Trim().ToLower().UnsignString().Contains(tenTinhThanh) || tenTinhThanh.Trim().ToLower().Contains(x.ten.Trim().ToLower().UnsignString()));
            }
            else
                return dm.FirstOrDefault(x => x.ten.Trim().ToLower().Contains(tenTinhThanh) || tenTinhThanh.Contains(x.ten.Trim().ToLower()));
        }
        /// <summary>
        /// Lấy tỉnh theo mã cơ quan JALRERO, ex: mỗi mã tỉnh có 2 chữ số ([0][1]) thì có 2 cơ quan BQXH đều được tính là 01 tỉnh
        /// </summary>
        /// <param name="ma_co_quan_jalrero"></param>
        /// <returns></returns>
        public dmTinh LayTheoMaJALRERO(string ma_co_quan_jalrero)
        {
            return GetAll().FirstOrDefault(c => c.ma_cq_jalrero == ma_co_quan_jalrero);
        }
        /// <summary>
        /// Hàm search tìm tỉnh nâng cao
        /// </summary>
        /// <param name="giaTriTimKiem"></param>
        /// <returns></returns>
        public dmTinh SearchTinh(string giaTriTimKiem)
        {
            int so = 0;
            var giaTri = "";
            if (Int32.TryParse(giaTriTimKiem, out so))
            {
                // MaJALRERO
                if (giaTriTimKiem.Length == 2 && GetByMa(giaTriTimKiem) != null)
                {
                    giaTri = giaTriTimKiem;
                }
                if (giaTri.IsNull() && giaTriTimKiem.Length == 1)
                {
                    if (GetByMa(so.ToString("00")) != null)
                        giaTri = so.ToString("00");
                }
            }
            // không convert chuỗi search ( first search LayTheoTen) Sau thi search co unsignString
            else if (giaTri.IsNull() && giaTriTimKiem.Length >= 2)
            {
                var firstLayTen = LayTheoTen(giaTriTimKiem, false);
                if (firstLayTen != null)
                {
                    giaTri = firstLayTen.ma;
                }
                if (giaTri.IsNull())
                {
                    var layTen = LayTheoTen(giaTriTimKiem, true);
                    if (layTen != null)
                        giaTri = layTen.ma;
                }
            }

            if (giaTri.IsNotNull() && giaTri.Length == 2)
                return GetByMa(giaTri);
            return null;
        }
    }
}
