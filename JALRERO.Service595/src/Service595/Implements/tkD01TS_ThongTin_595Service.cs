/*
 * Reads D01TS_ThongTin_595 records for one dot_ke_khai_id through the inherited Query, splitting
 * them into rows with an empty or null DuongDanFile and rows that carry one. Listing methods page
 * the results, and the check methods report whether either group has any rows.
 */
using System;
using System.Collections.Generic;
using JALRERO.Core595.Domain.D01_TS;
using LORSANIA.Data;
using System.Linq;
using JALRERO.Interfaces595;
using JALRERO.Services595;

namespace JALRERO.Service595.Implements
{
    public class tkD01TS_ThongTin_595Service : tkServiceBase<D01TS_ThongTin_595, Guid>, ItkD01TS_ThongTin_595Service
    {
        /// <summary>
        /// Page 0 returns every matching row unpaged, so callers wanting the first page must pass
        /// 1.
        /// </summary>
        public List<D01TS_ThongTin_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            // lấy đối tượng trong danh sách
            if (page == 0)
            {
                return Query.Where(i => i.dot_ke_khai_id == dotId && (i.DuongDanFile == null || i.DuongDanFile == "")).ToList();
            }
            else
            {
                // Pages are 1-based: page 3 with size 20 skips 40 rows and takes up to 20.
                return Query.Where(i => i.dot_ke_khai_id == dotId && (i.DuongDanFile == null || i.DuongDanFile == "")).Skip((page - 1) * size).Take(size).ToList();
            }
        }
        /// <summary>
        /// Mirrors GetDataByDotID with the opposite DuongDanFile filter and the same paging rule.
        /// </summary>
        public List<D01TS_ThongTin_595> GetDinhKem(Guid dot_ke_khai_id, int pageIndex, int pageSize)
        {
            // lấy đối tượng đính kèm
            if (pageIndex == 0)
            {
                return Query.Where(i => i.dot_ke_khai_id == dot_ke_khai_id 
                && i.DuongDanFile != null 
                && i.DuongDanFile != ""
                ).ToList();
            }
            else
            {
                return Query.Where(i => i.dot_ke_khai_id == dot_ke_khai_id 
                && i.DuongDanFile != null && i.DuongDanFile != "").Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
            }
        }

        /// <summary>
        /// Rows count only when HoTen is neither null nor empty, whatever their DuongDanFile.
        /// </summary>
        public bool HasData(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId)
        {
            // kiểm tra dữ liệu
            return Query.Count(i => i.dot_ke_khai_id == dotId && i.HoTen != null && i.HoTen !="") > 0;
        }

        public bool HasDataDinhKem(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId)
        {
            // kiểm tra dữ liệu đính kèm
            return Query.Count(i => i.dot_ke_khai_id == dotId && i.DuongDanFile != null && i.DuongDanFile != "") > 0;
        }  
    }
}
