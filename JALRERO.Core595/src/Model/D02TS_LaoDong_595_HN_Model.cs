/*
 * Wraps a stored declaration row with properties that turn its raw values into display and import
 * forms. Flags stored as the marker "x" or as 1/0 integers get boolean wrappers, and some codes
 * get "x" markers. Two pairs of allowance amounts are derived from the salary fields. The computed
 * getters read the base-class values each time, so they follow any later change to those values.
 * Each occupational allowance reads its sibling seniority allowance getter, so both depend on the
 * same inputs.
 */
using JALRERO.Core595.Base;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    [Serializable]
    public class D02TS_LaoDong_595_HN_Model : D02TS_LaoDong_595, ITK1TS_LaoDong, IBase_HoTen, IBase_BV, IBase_KS, IBase_NN, InterfaceBaseModel, IPhuLuc, IMS1_SMS, IBase_HK
    {
        /// <summary>
        /// Marker for a true or matching value in the string forms; every other case yields an
        /// empty string.
        /// </summary>
        private const string KyHieuDanhDau = "x";

        private bool nangNhocDocHai_;
        private bool tinhLai_;
        private bool daCoSo_;
        private string tinhLai_str;
        private string daCoSo_str;

        /// <summary>
        /// Reads from the stored NangNhocDocHai string, so only an exact "x" counts as true;
        /// setting false stores an empty string, not null.
        /// </summary>
        public virtual bool NangNhocDocHai_
        {
            get { return NangNhocDocHai == KyHieuDanhDau; }
            set
            {
                nangNhocDocHai_ = value;
                NangNhocDocHai = value ? KyHieuDanhDau : "";
            }
        }

        /// <summary>
        /// True only when TinhLai is exactly 1; setting writes 1 or 0 into the stored value.
        /// </summary>
        public virtual bool TinhLai_
        {
            get { return TinhLai == 1; }
            set
            {
                tinhLai_ = value;
                TinhLai = value ? 1 : 0;
            }
        }
        /// <summary>
        /// True only when DaCoSo is exactly 1; setting writes 1 or 0 into the stored value.
        /// </summary>
        public virtual bool DaCoSo_
        {
            get { return DaCoSo == 1; }
            set
            {
                daCoSo_ = value;
                DaCoSo = value ? 1 : 0;
            }
        }

        public virtual string TinhLai_str
        {
            // Display form of the TinhLai flag: "x" for 1, empty for anything else.
            get { return TinhLai == 1 ? KyHieuDanhDau : ""; }
            set { tinhLai_str = value; }
        }
        public virtual string DaCoSo_str
        {
            // Display form of the DaCoSo flag: "x" for 1, empty for anything else.
            get { return DaCoSo == 1 ? KyHieuDanhDau : ""; }
            set { daCoSo_str = value; }
        }

        /// <summary>
        /// Gives "x" only when CCNS equals 2; a null or any other code gives an empty string, and
        /// assignments are ignored.
        /// </summary>
        public virtual string CCNS_
        {
            get { return CCNS == 2 ? KyHieuDanhDau : ""; }
            set { }
        }

        /// <summary>
        /// Gives "x" when GioiTinh is 0; a null or any other value gives an empty string.
        /// </summary>
        public virtual string GioiTinh_
        {
            get { return GioiTinh == 0 ? KyHieuDanhDau : ""; }
            set { }
        }

        /// <summary>
        /// Returns SoSoJALREROHienCo unless it is null, then MasoJALRERO; an empty string is still
        /// returned as it is.
        /// </summary>
        public virtual string SoSoJALRERO_import {
            get { return(SoSoJALREROHienCo == null ? MasoJALRERO : SoSoJALREROHienCo); }
            set { }
        }
        /// <summary>
        /// When the salary's text form has at most five characters, the allowance is a percentage
        /// of it. For example, TienLuong_DK 4.5 and PhuCapTNVK_DK 10 give 10 × 4.5 / 100 = 0.45,
        /// rounded to three places. A longer value such as 5000000 returns PhuCapTNVK_DK unchanged,
        /// and a null allowance returns 0.
        /// </summary>
        public virtual double PhuCapTNVK_DK_import
        {
            get { return (TienLuong_DK != null && TienLuong_DK.Value.ToString().Length <= 5 && PhuCapTNVK_DK != null) ? Math.Round(UltilsSupportCore.DoubleValue(PhuCapTNVK_DK) * UltilsSupportCore.DoubleValue(TienLuong_DK) / 100, 3) : (PhuCapTNVK_DK == null ? 0 : PhuCapTNVK_DK.Value); }
            set { }
        }
        /// <summary>
        /// Applies the percentage to salary plus position allowance plus the computed seniority
        /// allowance. For example, 4.5 + 0.5 + 0.45 = 5.45, and 5.45 / 100 × 8 = 0.436. If
        /// PhuCapTNVK_DK is null, the seniority term is 0. Otherwise the same five-character rule
        /// falls back to the stored value or 0.
        /// </summary>
        public virtual double PhuCapTNNghe_DK_import
        {
            get { return (TienLuong_DK != null && TienLuong_DK.Value.ToString().Length <= 5 && PhuCapTNNghe_DK != null) ? Math.Round((UltilsSupportCore.DoubleValue(TienLuong_DK) + UltilsSupportCore.DoubleValue(PhuCapCV_DK) + Convert.ToDouble(PhuCapTNVK_DK_import)) / 100 * UltilsSupportCore.DoubleValue(PhuCapTNNghe_DK), 3) : (PhuCapTNNghe_DK == null ? 0 : PhuCapTNNghe_DK.Value); }
            set { }
        }
        /// <summary>
        /// Same rule as PhuCapTNVK_DK_import, applied to TienLuong and PhuCapTNVK instead of the
        /// _DK values.
        /// </summary>
        public virtual double PhuCapTNVK_import
        {
            get { return (TienLuong != null && TienLuong.Value.ToString().Length <= 5 && PhuCapTNVK != null) ? Math.Round(UltilsSupportCore.DoubleValue(PhuCapTNVK) * UltilsSupportCore.DoubleValue(TienLuong) / 100, 3) : (PhuCapTNVK == null ? 0 : PhuCapTNVK.Value); }
            set { }
        }
        /// <summary>
        /// Same rule as PhuCapTNNghe_DK_import, built on PhuCapTNVK_import and the values without
        /// the _DK suffix.
        /// </summary>
        public virtual double PhuCapTNNghe_import
        {
            get { return (TienLuong != null && TienLuong.Value.ToString().Length <= 5 && PhuCapTNNghe != null) ? Math.Round((UltilsSupportCore.DoubleValue(TienLuong) + UltilsSupportCore.DoubleValue(PhuCapCV) + Convert.ToDouble(PhuCapTNVK_import)) / 100 * UltilsSupportCore.DoubleValue(PhuCapTNNghe), 3) : (PhuCapTNNghe == null ? 0 : PhuCapTNNghe.Value); }
            set { }
        }

        public string STT_str { get; set; }
        public Guid IDD02 { get; set; }
        public Guid IDTk1 { get; set; }
        public string MaTinhBenhVien { get; set; }

        public string MaBenhVien { get; set; }

        public string Matinh_KS { get; set; }

        public string Mahuyen_KS { get; set; }

        public string Maxa_KS { get; set; }

        public string Matinh_NN { get; set; }

        public string Mahuyen_NN { get; set; }

        public string Maxa_NN { get; set; }

        public string NgaySinh { get; set; }

        public int? GioiTinh { get; set; }

        public string QuocTich { get; set; }

        public string DanToc { get; set; }

        public string Diachi_NN { get; set; }

        public string Ten_ChaMe_Giamho { get; set; }

        public string Dienthoai_LH { get; set; }

        public string CMND { get; set; }

        public string Maho_Giadinh { get; set; }

        public int? Mucdong { get; set; }

        public int? Phuongthuc { get; set; }

        public string StrPhuongthuc { get; set; }

        public string Noidung_Thaydoi { get; set; }

        public string HosoKemtheo { get; set; }

        public int? CCNS { get; set; }

        public string ID_TK1TS_STR { get; set; }
        public bool da_sua { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new instance can take appendix items without a null check.
        /// </summary>
        public List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595 { get; set; } = new List<TK1TS_PhuLuc_595_Model>();

        public string SoSoJALREROHienCo { get; set; }

        public string NgayCapCMND { get; set; }

        public string NoiCapCMND { get; set; }

        public string MaTinh_CMND { get; set; }

        public string NoiKhaiSinh { get; set; }

        public string DiaChiHoKhau { get; set; }

        public string NangNhocDocHai { get; set; }

        public string MaDonViDC { get; set; }

        public string TenDonVi { get; set; }

        public bool TraThe { get; set; }

        public string SoTheDRAROLOR { get; set; }

        public string Matinh_HK { get; set; }

        public string Mahuyen_HK { get; set; }

        public string Maxa_HK { get; set; }

        public string TenQuocTich { get; set; }

        public string TenDanToc { get; set; }

        public string TenTinh_KS { get; set; }

        public string TenHuyen_KS { get; set; }

        public string TenXa_KS { get; set; }

        public string TenTinh_NN { get; set; }
        public string TenHuyen_NN { get; set; }

        public string TenXa_NN { get; set; }

        public string TenTinhBenhVien { get; set; }
        public string TenBenhVien { get; set; }

        public virtual bool LaChuHo { get; set; }

        public virtual bool LayDiaChiHKTheoKH { get; set; } = false;

        public virtual bool LayDiaChiHKTheoKH_TV { get; set; }

        public virtual bool LayDiaChiHKTheoNN { get; set; } = false;

    }
}
