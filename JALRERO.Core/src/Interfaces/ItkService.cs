using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// The shared contract for declaration forms. T must derive from tkBase, and every form service
    /// inherits these members.
    /// </summary>
    public interface ItkService<T,Tid> : IBaseService<T, Tid> where T : JALRERO.Core.Domain.tkBase
    {
        /// <summary>
        /// Lấy thông tin tờ khai thông tin theo ID
        /// </summary>
        /// <param name="id">Id tờ khai</param>
        /// <returns></returns>
        T LayTheoId(string id);
        /// <summary>
        /// Takes an array of ids and returns a list, one call for many records.
        /// </summary>
        List<T> LayTheoDanhSachId(string[] lstId);
        /// <summary>
        /// The single-record form returns the record. The three-argument overload below deactivates
        /// by period and returns nothing.
        /// </summary>
        T InActive(string id, string taiKhoan);
        /// <summary>
        /// Hủy kích hoạt tờ khai thông tin
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="taiKhoan">Tài khoản xóa</param>
        /// <returns></returns>
        void InActive(string dotId, string toChucId, string taiKhoan);
        /// <summary>
        /// Xóa tờ khai thông tin
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        void Delete(string dotId, string toChucId);
        bool HasData(string dotId, string maQuyTrinh, string toChucId);
        /// <summary>
        /// Copies from period dotNguon to period dotDich within one organisation. importType is
        /// passed through as given.
        /// </summary>
        void Copy(string dotNguon, string dotDich, string toChucId, string taiKhoan, string importType);
    }
}
