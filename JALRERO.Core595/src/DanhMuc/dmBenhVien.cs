namespace JALRERO.Core595.DanhMuc
{
    /// <summary>
    /// Hospital (KCB place) of the DanhMuc list, by province (ma_tinh_thanh) and district.
    /// </summary>
    public class dmBenhVien : dmBase
    {
        public virtual string viet_tat { get; set; }
        public virtual string ma_tinh_thanh { get; set; }
        public virtual string ma_quan_huyen { get; set; }
        public virtual string ma_cap_tren { get; set; }
        public virtual string tuyen { get; set; }
        public virtual string ma_hanh_chinh { get; set; }
        public virtual string dia_chi { get; set; }
        public virtual string loai { get; set; }
    }
}
