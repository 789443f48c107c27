namespace JALRERO.Core595
{
    /// <summary>Yes/no flags stored as int (TinhLai, DaCoSo).</summary>
    public enum LaBienDong
    {
        Khong = 0,
        Co = 1
    }

    /// <summary>Identity paper types (LoaiGiayTo); CMND is the default.</summary>
    public enum eLoaiGiayTo
    {
        CMND = 1,
        CCCD = 2,
        HoChieu = 3
    }

    /// <summary>Procedure codes (ma_quy_trinh) set on new forms.</summary>
    public static class TypeProcedureConst
    {
        public const string KhaiQuanHuyen = "KhaiQuanHuyen";
    }
}
