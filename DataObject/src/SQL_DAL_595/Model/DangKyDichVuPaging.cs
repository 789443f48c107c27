/*
 * Holds one page of DataObject.DangKyDichVuBaseModel records together with the total record count,
 * page size and current page.
 */
using System.Collections.Generic;

namespace SQL_DAL_595.Model
{
    public class DangKyDichVuPaging
    {
        public List<DataObject.DangKyDichVuBaseModel> lstDangKyDichVuBase { get; set; }
        public int TotalRecord { get; set; }
        public int PageSized { get; set; }
        public int CurrentPage { get; set; }
    }
}
