using System;
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Attachments for a period and company, readable paged, unpaged, or as form attachments only.
    /// </summary>
    public interface ItkDinhKemService : ItkService<tkDinhKem,string>
    {
        /// <summary>
        /// Lấy danh sách hồ sơ
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="congTyID">Id đơn vị</param>
        /// <param name="pageIndex">Index của trang</param>
        /// <param name="pageSize">Số records của 1 trang</param>
        /// <param name="total">Tổng số bản ghi</param>
        /// <returns></returns>
        List<tkDinhKem> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
        /// <summary>
        /// Unpaged overload: returns every attachment for the period and company.
        /// </summary>
        List<tkDinhKem> LayTheoDotKeKhai(string dotId, string congTyID);
        /// <summary>
        /// Same inputs as the unpaged overload above. This one selects form attachments.
        /// </summary>
        List<tkDinhKem> LayToKhaiTheoDotKeKhai(string dotId, string congTyID);
        /// <summary>
        /// Same argument order as HasData below: period, process code, organisation.
        /// </summary>
        bool HasDataBangKe(string dotId, string maQuyTrinh, string toChucId);
        bool HasData(string dotId, string maQuyTrinh, string toChucId);
        /// <summary>
        /// Adds a form code after the organisation id, narrowing the check to one form.
        /// </summary>
        bool HasDataToKhai(string dot_ke_khai_id, string ma_quy_trinh, string to_chuc_id, string ma_to_khai);
        /// <summary>
        /// Xóa tất cả đính kèm tờ khai
        /// </summary>
        /// <param name="dot_ke_khai_id"></param>
        /// <param name="to_chuc_id"></param>
        /// <param name="ma_to_khai"></param>
        void XoaTatCaDinhKemToKhai(string dot_ke_khai_id, string to_chuc_id, string ma_to_khai);
    }
}
