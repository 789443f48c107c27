/*
 * Joins ItkService and IBaseService for nsPhongBan595 with string keys. It adds list lookups by
 * toChucId and by parent_id, and a bool check for a root element. It also adds
 * KhoiTaoPhongBanMacDinh and TaoPhongBanTheoTen, both taking amndOfficer.
 */
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface InsPhongBan595Service : ItkService<nsPhongBan595, string>, IBaseService<nsPhongBan595, string>
    {
        List<nsPhongBan595> LayDanhSachPhongBan(string toChucId);

        bool CheckExistRootElement(string toChucId);

        /// <summary>
        /// Unlike LayDanhSachPhongBan, this also takes parent_id, so results are selected within
        /// one toChucId under one parent.
        /// </summary>
        List<nsPhongBan595> LayDanhSachPhongBanCon(string toChucId, string parent_id);

        /// <summary>
        /// This returns a bool, whereas TaoPhongBanTheoTen, with the same first two arguments,
        /// returns a string.
        /// </summary>
        bool KhoiTaoPhongBanMacDinh(string toChucId, string amndOfficer, string rootName);
        string TaoPhongBanTheoTen(string toChucId, string amndOfficer, string tenPhongBan);

        /// <summary>Makes the unit's department list ready for use: the default root is created when missing.</summary>
        bool DongBoPhongBan(string toChucId, string maTinh, string dmMaTinh);
    }
}
