namespace JALRERO.Core595.DanhMuc
{
    public class dmBenhDaiNgay : dmBase
    {
        public virtual string ma_benh_icd10 { get; set; }

        public virtual string ma_benh_tt33 { get; set; }

        public virtual string ma_benh_tt34 { get; set; }

        public virtual string ma_benh_tt46 { get; set; }

        /// <summary>Days of leave that count as long-term for this illness (M01B-HSB list).</summary>
        public virtual int? SoNgayDuocQuyDoiLaDaiNgayGioiHan { get; set; }

    }
}
