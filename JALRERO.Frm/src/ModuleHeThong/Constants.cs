namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Values the welcome screen names when it sets up the 595 departments (UCWellComeScreen.KhoiTaoPhongBan595).
    /// </summary>
    internal static class Constants
    {
        /// <summary>parent_id of the unit's default department, the root that InsPhongBan595Service.KhoiTaoPhongBanMacDinh creates.</summary>
        public const string ma_phong_ban_ho_tro = "0";
    }
}
