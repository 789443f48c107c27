namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Groups of the D03-TS Excel export: a row's kind (ChiTieu, its Loai) tells its group.
    /// </summary>
    public enum CategotyTS
    {
        NguoiLaoDongTrongDonVi_ALDCoKyHanTuyenMoi_TS = 1,
        NguoiLaoDongTrongDonVi_Ky_HDTu_Thangtruoc_TS = 2,
        NguoiLaoDongTrongDonVi_HetHan2 = 3,
        NguoiLaoDongTrongDonVi_ChuaDungBaoHiem = 4,
        NguoiLaoDongTrongDonVi_Ke_HDTu_Thangtruoc_TS = 5,
        NguoiLaoDongNghi_TS = 6,
        TiendongDongTheoNgay_TS = 7
    }
}
