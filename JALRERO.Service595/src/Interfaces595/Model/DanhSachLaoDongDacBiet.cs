namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Groups of the D05-TS Excel export: a row's kind (Loai) tells its group; the other kinds are its heading and total lines.
    /// </summary>
    public enum DanhSachLaoDongDacBiet
    {
        NhomLĐThuDungCu = 1,
        Nhom7 = 2,
        Nhom57 = 3,
        NhomTT6 = 4,
        TT6 = 5,
        NhomNO32 = 6,
        TQBP = 7,
        ThuTruongCQ = 8
    }
}
