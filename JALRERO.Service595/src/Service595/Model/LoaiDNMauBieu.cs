namespace JALRERO.Service595.Model
{
    /// <summary>
    /// Parts of the M01B-HSB list (LoaiCheDo of a row): new claims by regime (1 sickness, 2 maternity,
    /// 3 convalescence, as the enum LoaiCheDo) and their adjustments.
    /// </summary>
    public enum LoaiDNMauBieu
    {
        TANG_OM_DAU = 1,
        TANG_THAI_SAN = 2,
        TANG_DUONG_SUC = 3,
        TANG_DUONG_SUC_DIEU_CHINH = 4,
        TANG_OM_DAU_DIEU_CHINH = 5,
        TANG_THAI_SAN_DIEU_CHINH = 8
    }
}
