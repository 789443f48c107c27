/*
 * Holds one C70a-HD row for display and export. It extends the C70aHD_595 record with text fields,
 * code strings and eleven attached content parts: eight single objects and three lists (GCS,
 * GKSTL, GRV). Setting HoTen, SoSoJALREROHienCo, ID or ID_C70a_595_Str copies the value into
 * whichever parts are attached at that moment, so parts attached later do not receive it unless
 * the value is set again. Read-only properties such as TenHinhThucNhanStr and GhichuStr build
 * their text on every read from other fields, turning null values into empty strings or choosing a
 * bank name when payment is by account.
 */
using System;
using System.Collections.Generic;

using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Core595.Domain.GKSTL;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Core595.Domain.NNC;
using JALRERO.Core595.Domain.TDGDT;
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Core595.Domain.XNDT;

using JALRERO.Core595.Domain.GCS;

namespace JALRERO.Core595.Model
{
    [Serializable]
    public partial class C70aHD_595_Model : C70aHD_595, InterfaceBaseModel
    {
        #region .: Field :.

        /// <summary>
        /// Backing store for the HoTen override below; the setter also copies the name into five of
        /// the attached parts.
        /// </summary>
        private string _hoTen;
        /// <summary>
        /// Backing store for the ID override; its setter pushes the same Guid into all eleven
        /// attached parts.
        /// </summary>
        private Guid _id;
        private string _id_C70a_595_Str;
        
        /// <summary>
        /// Starts false and is changed only through da_sua; nothing in this class reads it.
        /// </summary>
        private bool _da_sua = false;
        private Guid _id_LaoDong_595;
        /// <summary>
        /// These code strings are plain stored values; nothing here keeps them in step with the
        /// content parts declared further down.
        /// </summary>
        private string _gcn2;
        private string _gcs;
        private string _gdyk;
        private string _gksTl;
        private string _gktTl;
        private string _grv;
        private string _nnc;
        private string _tdgdt;
        private string _ttba;
        private string _ttmtmh;
        private string _xndt;

        /// <summary>
        /// Every attached part starts null, and each cascading setter skips a null one. A value set
        /// before a part is attached is therefore never copied into it afterwards.
        /// </summary>
        private GCN2_NoiDung_595 _GCN2_NoiDung_595 = null;
        /// <summary>
        /// The three list parts receive ID values item by item; an empty list takes nothing and
        /// raises no error.
        /// </summary>
        private List<GCS_NoiDung_595_View> _GCS_NoiDung_595 = null;
        private GDYK_NoiDung_595 _GDYK_NoiDung_595 = null;
        private List<GKSTL_NoiDung_595_View> _GKSTL_NoiDung_595 = null;
        private List<GRV_NoiDung_595_View> _GRV_NoiDung_595 = null;
        private GKTTL_NoiDung_595 _GKTTL_NoiDung_595 = null;
        private TDGDT_NoiDung_595 _TDGDT_NoiDung_595 = null;
        private NNC_NoiDung_595 _NNC_NoiDung_595 = null;
        private TTBA_NoiDung_595 _TTBA_NoiDung_595 = null;
        private TTMTH_NoiDung_595 _TTMTH_NoiDung_595 = null;
        private XNDT_NoiDung_595 _XNDT_NoiDung_595 = null;

        private string _stt_Str;

        /// <summary>
        /// Dates and codes in this group are held as strings, so nothing checks their format when
        /// they are assigned.
        /// </summary>
        private string _ngaySinh;
        private string _maTinhBenhVien;
        private string _maBenhVien;
        private string _danToc;
        private string _gioiTinh;
        private string _giaTriTuNgay;
        private string _giaTriDenNgay;
        #endregion
        private string _MaDonVi;
        private bool _ChonTuDSNhanSu;
        #region .: Properties :.

        /// <summary>
        /// The name is kept in _hoTen rather than handed to the base, so the base's own storage for
        /// HoTen is bypassed by this class.
        /// </summary>
        public override string HoTen
        {
            get
            {
                return _hoTen;
            }
            set
            {
                // Stores the value first, so the getter returns it even when no part is attached.
                _hoTen = value;
                // Only GDYK, GKTTL, TTBA, GCN2 and XNDT take the name; TDGDT, NNC, TTMTH and the
                // three lists are left unchanged.
                if (GDYK_NoiDung_595 != null)
                    GDYK_NoiDung_595.HoTen = value;

                if (GKTTL_NoiDung_595 != null)
                    GKTTL_NoiDung_595.HoTen = value;

                if (TTBA_NoiDung_595 != null)
                    TTBA_NoiDung_595.HoTen = value;

                if (GCN2_NoiDung_595 != null)
                    GCN2_NoiDung_595.HoTen = value;

                if (XNDT_NoiDung_595 != null)
                    XNDT_NoiDung_595.HoTen = value;
            }
        }

        /// <summary>
        /// Unlike HoTen, this value stays in the base class's storage. The override only adds
        /// copying into two parts.
        /// </summary>
        public override string SoSoJALREROHienCo
        {
            get
            {
                return base.SoSoJALREROHienCo;
            }
            set
            {
                base.SoSoJALREROHienCo = value;

                if (GDYK_NoiDung_595 != null)
                    GDYK_NoiDung_595.SoSoJALREROHienCo = value;

                // GKTTL receives this value under a different property name, SoDinhDanh.
                if (GKTTL_NoiDung_595 != null)
                    GKTTL_NoiDung_595.SoDinhDanh = value;
            }
        }

        /// <summary>
        /// Setting ID re-keys every attached part to this row, so assign ID after attaching parts.
        /// A part attached later keeps whatever ID_C70a_595 it had.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                if (GCN2_NoiDung_595 != null)
                    GCN2_NoiDung_595.ID_C70a_595 = value;

                // Each item of the list is updated in place; a null list is skipped.
                if (GCS_NoiDung_595 != null)
                    foreach (GCS_NoiDung_595_View o in GCS_NoiDung_595)
                        o.ID_C70a_595 = value;

                if (GDYK_NoiDung_595 != null)
                    GDYK_NoiDung_595.ID_C70a_595 = value;

                if (GKSTL_NoiDung_595 != null)
                    foreach (GKSTL_NoiDung_595_View o in GKSTL_NoiDung_595)
                        o.ID_C70a_595 = value;

                // The Count test only avoids an empty loop; the outcome matches the GCS and GKSTL
                // handling above.
                if (GRV_NoiDung_595 != null)
                    if (GRV_NoiDung_595.Count > 0)
                        foreach (GRV_NoiDung_595_View o in GRV_NoiDung_595)
                            o.ID_C70a_595 = value;

                if (GKTTL_NoiDung_595 != null)
                    GKTTL_NoiDung_595.ID_C70a_595 = value;

                if (TDGDT_NoiDung_595 != null)
                    TDGDT_NoiDung_595.ID_C70a_595 = value;

                if (NNC_NoiDung_595 != null)
                    NNC_NoiDung_595.ID_C70a_595 = value;

                if (TTBA_NoiDung_595 != null)
                    TTBA_NoiDung_595.ID_C70a_595 = value;

                if (TTMTH_NoiDung_595 != null)
                    TTMTH_NoiDung_595.ID_C70a_595 = value;

                if (XNDT_NoiDung_595 != null)
                    XNDT_NoiDung_595.ID_C70a_595 = value;
            }
        }

        /// <summary>
        /// Mirrors the ID setter over the same eleven parts, but for the string form of the key.
        /// The two are not derived from each other, so both must be set.
        /// </summary>
        public override string ID_C70a_595_Str
        {
            get
            {
                return _id_C70a_595_Str;
            }
            set
            {
                _id_C70a_595_Str = value;

                if (GCN2_NoiDung_595 != null)
                    GCN2_NoiDung_595.ID_C70a_595_Str = value;

                if (GCS_NoiDung_595 != null)
                    foreach (GCS_NoiDung_595_View o in GCS_NoiDung_595)
                        o.ID_C70a_595_Str = value;

                if (GDYK_NoiDung_595 != null)
                    GDYK_NoiDung_595.ID_C70a_595_Str = value;

                if (GKSTL_NoiDung_595 != null)
                    foreach (GKSTL_NoiDung_595_View o in GKSTL_NoiDung_595)
                        o.ID_C70a_595_Str = value;

                if (GRV_NoiDung_595 != null)
                    foreach (GRV_NoiDung_595_View o in GRV_NoiDung_595)
                        o.ID_C70a_595_Str = value;

                if (GKTTL_NoiDung_595 != null)
                    GKTTL_NoiDung_595.ID_C70a_595_Str = value;

                if (TDGDT_NoiDung_595 != null)
                    TDGDT_NoiDung_595.ID_C70a_595_Str = value;

                if (NNC_NoiDung_595 != null)
                    NNC_NoiDung_595.ID_C70a_595_Str = value;

                if (TTBA_NoiDung_595 != null)
                    TTBA_NoiDung_595.ID_C70a_595_Str = value;

                if (TTMTH_NoiDung_595 != null)
                    TTMTH_NoiDung_595.ID_C70a_595_Str = value;

                if (XNDT_NoiDung_595 != null)
                    XNDT_NoiDung_595.ID_C70a_595_Str = value;

            }
        }

        /// <summary>
        /// Plain flag with no side effects, unlike the overridden properties above.
        /// </summary>
        public bool da_sua
        {
            get { return _da_sua; }
            set { _da_sua = value; }
        }

        public Guid ID_LaoDong_595
        {
            get { return _id_LaoDong_595; }
            set { _id_LaoDong_595 = value; }
        }

        /// <summary>
        /// Holds only text; it is unrelated to GCN2_NoiDung_595, and setting one leaves the other
        /// unchanged.
        /// </summary>
        public string GCN2
        {
            get { return _gcn2; }
            set { _gcn2 = value; }
        }

        public string GCS
        {
            get { return _gcs; }
            set { _gcs = value; }
        }

        public string GDYK
        {
            get { return _gdyk; }
            set { _gdyk = value; }
        }

        public string GKSTL
        {
            get { return _gksTl; }
            set { _gksTl = value; }
        }

        public string GKTTL
        {
            get { return _gktTl; }
            set { _gktTl = value; }
        }

        public string GRV
        {
            get { return _grv; }
            set { _grv = value; }
        }

        public string NNC
        {
            get { return _nnc; }
            set { _nnc = value; }
        }

        public string TDGDT
        {
            get { return _tdgdt; }
            set { _tdgdt = value; }
        }

        public string TTBA
        {
            get { return _ttba; }
            set { _ttba = value; }
        }

        public string TTMTH
        {
            get { return _ttmtmh; }
            set { _ttmtmh = value; }
        }

        public string XNDT
        {
            get { return _xndt; }
            set { _xndt = value; }
        }

        /// <summary>
        /// Assigning a part here copies nothing into it. Set ID, ID_C70a_595_Str, HoTen and
        /// SoSoJALREROHienCo again afterwards if the new part must carry them.
        /// </summary>
        public GCN2_NoiDung_595 GCN2_NoiDung_595
        {
            get { return _GCN2_NoiDung_595; }
            set { _GCN2_NoiDung_595 = value; }
        }

        public List<GCS_NoiDung_595_View> GCS_NoiDung_595
        {
            get { return _GCS_NoiDung_595; }
            set { _GCS_NoiDung_595 = value; }
        }

        public GDYK_NoiDung_595 GDYK_NoiDung_595
        {
            get { return _GDYK_NoiDung_595; }
            set { _GDYK_NoiDung_595 = value; }
        }

        public List<GKSTL_NoiDung_595_View> GKSTL_NoiDung_595
        {
            get { return _GKSTL_NoiDung_595; }
            set { _GKSTL_NoiDung_595 = value; }
        }

        public List<GRV_NoiDung_595_View> GRV_NoiDung_595
        {
            get { return _GRV_NoiDung_595; }
            set { _GRV_NoiDung_595 = value; }
        }

        public GKTTL_NoiDung_595 GKTTL_NoiDung_595
        {
            get { return _GKTTL_NoiDung_595; }
            set { _GKTTL_NoiDung_595 = value; }
        }

        public TDGDT_NoiDung_595 TDGDT_NoiDung_595
        {
            get { return _TDGDT_NoiDung_595; }
            set { _TDGDT_NoiDung_595 = value; }
        }

        public NNC_NoiDung_595 NNC_NoiDung_595
        {
            get { return _NNC_NoiDung_595; }
            set { _NNC_NoiDung_595 = value; }
        }

        public TTBA_NoiDung_595 TTBA_NoiDung_595
        {
            get { return _TTBA_NoiDung_595; }
            set { _TTBA_NoiDung_595 = value; }
        }

        public TTMTH_NoiDung_595 TTMTH_NoiDung_595
        {
            get { return _TTMTH_NoiDung_595; }
            set { _TTMTH_NoiDung_595 = value; }
        }

        public XNDT_NoiDung_595 XNDT_NoiDung_595
        {
            get { return _XNDT_NoiDung_595; }
            set { _XNDT_NoiDung_595 = value; }
        }

        /// <summary>
        /// Row number kept as text for display; nothing in this class fills it.
        /// </summary>
        public string STT_Str
        {
            get { return _stt_Str; }
            set { _stt_Str = value; }
        }

        public string NgaySinh
        {
            get { return _ngaySinh; }
            set { _ngaySinh = value; }
        }

        public string MaTinhBenhVien
        {
            get { return _maTinhBenhVien; }
            set { _maTinhBenhVien = value; }
        }

        public string MaBenhVien
        {
            get { return _maBenhVien; }
            set { _maBenhVien = value; }
        }

        public string DanToc
        {
            get { return _danToc; }
            set { _danToc = value; }
        }

        public string GioiTinh
        {
            get { return _gioiTinh; }
            set { _gioiTinh = value; }
        }

        public string GiaTriTuNgay
        {
            get { return _giaTriTuNgay; }
            set { _giaTriTuNgay = value; }
        }

        public string GiaTriDenNgay
        {
            get { return _giaTriDenNgay; }
            set { _giaTriDenNgay = value; }
        }

        /// <summary>
        /// Read-only and recomputed on every read, so it always reflects the current
        /// TinhTrang_DKTinhHuong and TenBenhDaiNgay.
        /// </summary>
        public virtual string TinhTrang_DKTinhHuong_Excel
        {
            get
            {
                return Get_TinhTrang_DKTinhHuong_Excel();
            }
        }

        /// <summary>
        /// Overrides the base property as read-only here; reads return the base value with null
        /// turned into an empty string.
        /// </summary>
        public override string ThoiDiem_DKTinhHuong
        {
            get
            {
                return Get_ThoiDiem_DKTinhHuong();
            }
        }

        /// <summary>
        /// Taken from TuNgayDonViDeNghi, with null returned as an empty string.
        /// </summary>
        public virtual string TuNgay_TinhHuong
        {
            get
            {
                return Get_TuNgay_TinhHuong();
            }
        }

        /// <summary>
        /// Taken from DenNgayDonViDeNghi, with null returned as an empty string.
        /// </summary>
        public virtual string DenNgay_TinhHuong
        {
            get
            {
                return Get_DenNgay_TinhHuong();
            }
        }

        public string TenHinhThucNhanStr
        {
            get
            {
                return Get_TenHinhThucNhanStr();
            }
        }

        public string GhichuStr
        {
            get
            {
                return Get_Ghichu();
            }
        }

        /// <summary>
        /// Tries TinhTrang_DKTinhHuong, then TenBenhDaiNgay, then an empty string. For example,
        /// null with "X" gives "X", and null with null gives "".
        /// </summary>
        private string Get_TinhTrang_DKTinhHuong_Excel()
        {
            // a long-term sickness row's condition is its illness, named by the Excel export (TenBenhDaiNgay)
            return TinhTrang_DKTinhHuong ?? TenBenhDaiNgay ?? "";
        }

        /// <summary>
        /// Reads base.ThoiDiem_DKTinhHuong explicitly, because reading ThoiDiem_DKTinhHuong here
        /// would call this class's override and recurse without end.
        /// </summary>
        private string Get_ThoiDiem_DKTinhHuong()
        {
            return base.ThoiDiem_DKTinhHuong ?? "";
        }

        private string Get_TuNgay_TinhHuong()
        {
            return TuNgayDonViDeNghi ?? "";
        }

        private string Get_DenNgay_TinhHuong()
        {
            return DenNgayDonViDeNghi ?? "";
        }

        private string Get_TenHinhThucNhanStr()
        {
            // The IsNull check comes first, so ToUpper below is reached only after HinhThucNhan
            // has passed it.
            if (HinhThucNhan.IsNull()) return "";
            // Upper-cases HinhThucNhan and compares it with the text of
            // Constant.HinhThucNhan.TaiKhoan. On a match the result is the prefix plus SoTaiKhoan,
            // so SoTaiKhoan "123" yields "Tài khoản: 123"; any other form returns TenHinhThucNhan.
            if (HinhThucNhan.ToUpper().Equals(Constant.HinhThucNhan.TaiKhoan.ToString()))
                return "Tài khoản: " + SoTaiKhoan;

            return TenHinhThucNhan;
        }

        /// <summary>
        /// Uses Ghichu itself when set. Otherwise, for the TaiKhoan form, it uses TenNganHang.
        /// Otherwise it returns Ghichu unchanged, which is whatever value IsNull matched, possibly
        /// null.
        /// </summary>
        private string Get_Ghichu()
        {
            if (!Ghichu.IsNull())
                return Ghichu;

            // IsNotNull guards the ToUpper call, because here HinhThucNhan has not been checked
            // yet.
            if (HinhThucNhan.IsNotNull() && HinhThucNhan.ToUpper().Equals(Constant.HinhThucNhan.TaiKhoan.ToString()))
                return TenNganHang;

            return Ghichu;
        }

        public string MaDonVi
        {
            get { return _MaDonVi; }
            set { _MaDonVi = value; }
        }

        /// <summary>The C70a-HD row this model shows; papers created for the row are linked to it.</summary>
        public C70aHD_595 C70aHD
        {
            // Returns this same instance, not a copy, so changes made through C70aHD affect this
            // row directly.
            get { return this; }
        }

        /// <summary>Row ticked in the grid ("1") or not ("0").</summary>
        public string CHON { get; set; }

        /// <summary>Keys the total rows of the C70a-HD sheet group by.</summary>
        public string IdChucDanh { get; set; }
        /// <summary>
        /// Stored only; grouping happens elsewhere using these keys.
        /// </summary>
        public string IdLoaiNguoiLaoDong { get; set; }
        public string IdNhomNguyenNhanHuongSS { get; set; }

        /// <summary>
        /// Starts false and has no side effects when set.
        /// </summary>
        public bool ChonTuDSNhanSu
        {
            get { return _ChonTuDSNhanSu; }
            set { _ChonTuDSNhanSu = value; }
        }
    

        #endregion

        #region .: For Excel C70a-TS :.

        /// <summary>
        /// Values used only by the C70a-TS Excel export; they are stored and returned without
        /// checks or derivation.
        /// </summary>
        string _loaiDieuKien;
        /// <summary>
        /// Typed as object, so a reader must know the stored type and cast it back.
        /// </summary>
        object _giaTriLoaiDieuKien;
        string _tenBenhDaiNgay;
        string _tenTuyenBenhVien;
        string _tenDieuKienLamViec;

        public string LoaiDieuKien
        {
            get { return _loaiDieuKien; }
            set { _loaiDieuKien = value; }
        }
        public object GiaTriLoaiDieuKien
        {
            get { return _giaTriLoaiDieuKien; }
            set { _giaTriLoaiDieuKien = value; }
        }
        /// <summary>
        /// Also read by TinhTrang_DKTinhHuong_Excel as its fallback when TinhTrang_DKTinhHuong is
        /// null.
        /// </summary>
        public string TenBenhDaiNgay
        {
            get { return _tenBenhDaiNgay; }
            set { _tenBenhDaiNgay = value; }
        }
        public string TenTuyenBenhVien
        {
            get { return _tenTuyenBenhVien; }
            set { _tenTuyenBenhVien = value; }
        }
        public string TenDieuKienLamViec
        {
            get { return _tenDieuKienLamViec; }
            set { _tenDieuKienLamViec = value; }
        }
        #endregion
    }
}
