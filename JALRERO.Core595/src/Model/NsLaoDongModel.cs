#pragma warning disable 1591

namespace JALRERO.Core595.Model
{
    using JALRERO.Core595.Domain;
    using JALRERO.Core595.Domain.C70aHD;
    using JALRERO.Core595.Domain.D01_TS;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class NsLaoDongModel : nsLaoDong
        ,ID01TS_ThongTin // Áp dụng cho 01-HSB, 01-HSB CN
        ,IPhuLuc
        ,IC70aHD_595 // Áp dụng cho C70a.HD, C70a.HD CN
        ,IC70aHD_LaoDong_CheDoDuongSuc
        ,IBase_LaoDong_C70aHD
        ,IC70aHD_LaoDong_CheDoThaiSan
        ,IC70aHD_LaoDong_CheDoOmDau
        ,IBase_CheDo_DieuChinh_C70aHD

    {
        /// <summary>
        /// Giới tính dạng chữ: "Nam", "Nữ"
        /// </summary>
        public virtual string GioiTinh_ { get; set; }

        /// <summary>
        /// Số thứ tự, bổ sung cho nsLaoDong áp dụng cho 01-HSB CN, C70a.HD CN
        /// </summary>
        public virtual int STT { get; set; }

        /// <summary>
        /// Mã đơn vị, bổ sung cho nsLaoDong áp dụng cho C70a.HD CN
        /// </summary>
        public virtual string MaDonVi { get; set; }

        /// <summary>
        /// Tên đơn vị, bổ sung cho nsLaoDong áp dụng cho C70a.HD CN
        /// </summary>
        public virtual string TenDonVi { get; set; }

        /// <summary>
        /// Số sổ JALRERO, bổ sung cho nsLaoDong áp dụng cho C70a.HD CN
        /// </summary>
        public virtual string SoSoJALRERO { get; set; }

        /// <summary>Mã số thuế và người chủ trì của lao động (màn hình chọn lao động điền chéo hai giá trị).</summary>
        public virtual string MaSoThue { get; set; }
        public virtual string NguoiChuTri { get; set; }
        
        /// <summary>
        /// Số khám chữa bệnh, bổ sung cho nsLaoDong áp dụng cho C70a.HD CN
        /// </summary>
        public virtual string SoKCB { get; set; }

        #region nsLaoDong

        /// <summary>
        /// Địa chỉ khám chữa bệnh
        /// </summary>
        public virtual string DiaChiKS { get; set; }

        /// <summary>
        /// Tiền lương đóng bảo hiểm
        /// </summary>
        public virtual double? TienLuong_DK { get; set; }

        /// <summary>
        /// Phụ cấp chức vụ
        /// </summary>
        public virtual double? PhuCapCV_DK { get; set; }

        /// <summary>
        /// Phụ cấp thâm niên vượt khung, bảo lưu
        /// </summary>
        public virtual int? PhuCapTNVK_DK { get; set; }

        /// <summary>
        /// Phụ cấp thâm niên nghề, bảo lưu
        /// </summary>
        public virtual int? PhuCapTNNghe_DK { get; set; }

        /// <summary>
        /// Chọn lao động
        /// </summary>
        public bool chon { get; set; }

        public string NSNghiViec
        {
            get;
            set;
        }

        /// <summary>
        /// Phụ cấp thâm niên vượt khung
        /// </summary>
        public virtual double? PhuCapTNVK_ { get; set; }

        /// <summary>
        /// Phụ cấp thâm niên nghề
        /// </summary>
        public virtual double? PhuCapTNNghe_ { get; set; }

        double? _PhuCapTNNgheQuyDoi;

        double? _PhuCapTNVKQuyDoi;

        /// <summary>
        /// Quy đổi phụ cấp thâm niên nghề, thâm niên vượt khung theo tiền lương
        /// </summary>
        public void ChuyenDoiDonVi()
        {
            //Phụ cấp TNN
            if (UltilsSupportCore.DoubleValue(TienLuong) + UltilsSupportCore.DoubleValue(PhuCapCV) + UltilsSupportCore.DoubleValue(PhuCapTNVK) > 0)
            {
                _PhuCapTNNgheQuyDoi = (int)((UltilsSupportCore.DoubleValue(PhuCapTNNghe) / (UltilsSupportCore.DoubleValue(TienLuong) + UltilsSupportCore.DoubleValue(PhuCapCV) + UltilsSupportCore.DoubleValue(PhuCapTNVK))) * 100);
            }
            if (UltilsSupportCore.DoubleValue(_PhuCapTNNgheQuyDoi) > 0)
            {
                PhuCapTNNghe_ = (int)_PhuCapTNNgheQuyDoi.Value;
            }

            //Phụ cấp TNVK
            if (UltilsSupportCore.DoubleValue(TienLuong) > 0)
            {
                _PhuCapTNVKQuyDoi = (int)((UltilsSupportCore.DoubleValue(PhuCapTNVK) / UltilsSupportCore.DoubleValue(TienLuong)) * 100);
            }
            if (UltilsSupportCore.DoubleValue(_PhuCapTNVKQuyDoi) > 0)
            {
                PhuCapTNVK_ = (int)_PhuCapTNVKQuyDoi.Value;
            }
        }

        #endregion

        #region C70aHD

        /// <summary>
        /// Loại văn bản (Hợp đồng, Nghị định, Quyết định, Chỉ thị, Hướng dẫn, Văn bản khác)
        /// </summary>
        public virtual int? Loai { get; set; }

        /// <summary>
        /// Tên loại văn bản (Hợp đồng, Nghị định, Quyết định, Chỉ thị, Hướng dẫn, Văn bản khác)
        /// </summary>
        public string TenLoaiVanBan { get; set; }

        /// <summary>
        /// Số văn bản
        /// </summary>
        public string SoVanBan { get; set; }

        DateTime? _NgayBanHanh;

        /// <summary>
        /// Ngày ban hành văn bản
        /// </summary>
        public string NgayBanHanh 
        {
            get
            {
                if (_NgayBanHanh.HasValue)
                {
                    return UltilsSupportCore.ConvertDateToStringVN(_NgayBanHanh.Value);
                }
                return "";
            }
            set
            {
                if (string.IsNullOrEmpty(value) || UltilsSupportCore.ConvertStringToDateVN(value).HasValue)
                {
                    _NgayBanHanh = UltilsSupportCore.ConvertStringToDateVN(value);
                }
            }
        }

        DateTime? _NgayHieuLuc;

        /// <summary>
        /// Ngay hieu luc van ban
        /// </summary>
        public string NgayHieuLuc 
        {
            get
            {
                if (_NgayHieuLuc.HasValue)
                {
                    return UltilsSupportCore.ConvertDateToStringVN(_NgayHieuLuc.Value);
                }
                return "";
            }
            set
            {
                if (string.IsNullOrEmpty(value) || UltilsSupportCore.ConvertStringToDateVN(value).HasValue)
                {
                    _NgayHieuLuc = UltilsSupportCore.ConvertStringToDateVN(value);
                }
            }
        }

        /// <summary>
        /// Cơ quan ban hành văn bản
        /// </summary>
        public string CoQuanBanHanh { get; set; }

        /// <summary>
        /// Trích yếu
        /// </summary>
        public string TrichYeu { get; set; }

        /// <summary>
        /// Nội dung thẩm định của Giám định viên
        /// </summary>
        public string NoiDungThamDinh { get; set; }

        bool _TinhLai;

        /// <summary>
        /// Cờ tính lại
        /// </summary>
        public virtual bool TinhLai_ 
        {
            get
            {
                if (this.TinhLai != 1)
                {
                    return false;
                }
                return true;
            }
            set 
            { 
                this._TinhLai = value; 
                this.TinhLai = (value == true ? 1 : 0);
                
            }
        }

        bool _DaCoSo;

        /// <summary>
        /// Cờ đã có sổ
        /// </summary>
        public virtual bool DaCoSo_ 
        {
            get
            {
                if (this.DaCoSo != 1)
                {
                    return false;
                }
                return true;
            }
            set 
            { 
                this._DaCoSo = value; 
                this.DaCoSo = (value == true ? 1 : 0);
                
            }
        }

        bool _NangNhocDocHai;

        /// <summary>
        /// Cờ nặng nhọc độc hại
        /// </summary>
        public virtual bool NangNhocDocHai_ 
        {
            get
            {
                return this.NangNhocDocHai == "888";
            }
            set
            {
                this._NangNhocDocHai = value;
                this.NangNhocDocHai = (value == true ? "888" : "");                
            }
        }

        #endregion

        #region IC70aHD_LaoDong_CheDoOm_Dau

        List<TK1TS_PhuLuc_595_Model> _ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();

        public System.Collections.Generic.List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595
        {
            get 
            {
                return _ListTK1TS_PhuLuc_595;
            }
            set 
            {
                _ListTK1TS_PhuLuc_595 = value; 
            }
        }

        #endregion

        #region Thai san - om dau_B
        /// <summary>
        /// Ngày giám định
        /// </summary>
        public string NgayGiamDinh { get; set; }

        /// <summary>
        /// Tỷ lệ suy giảm
        /// </summary>
        public int? TyLeSuyGiam { get; set; }

        /// <summary>
        /// Số ngày
        /// </summary>
        public int? SoNgayDonViDeNghi { get; set; }

        /// <summary>
        /// Từ ngày
        /// </summary>
        public string TuNgayDonViDeNghi { get; set; }

        /// <summary>
        /// Từ ngày
        /// </summary>
        public string TuNgayBacSi { get; set; }

        /// <summary>
        /// Đến ngày
        /// </summary>
        public string DenNgayBacSi { get; set; }

        /// <summary>
        /// Ngày sinh
        /// </summary>
        public string NgaySinhCon { get; set; }

        /// <summary>
        /// Số con
        /// </summary>
        public byte? SoCon { get; set; }

        /// <summary>
        /// Điều kiện khám thai
        /// </summary>
        public string DieuKienKhamThai { get; set; }

        /// <summary>
        /// Biện pháp KHHGĐ
        /// </summary>
        public string BienPhapKHHGD { get; set; }

        /// <summary>
        /// Tuổi thai
        /// </summary>
        public string TuoiThai { get; set; }

        /// <summary>
        /// Điều kiện sinh con
        /// </summary>
        public string DieuKienSinhCon { get; set; }

        /// <summary>
        /// Nghỉ dưỡng thai
        /// </summary>
        public string NghiDuongThai { get; set; }

        /// <summary>
        /// Cha nghỉ chăm con
        /// </summary>
        public string ChaNghiChamCon { get; set; }

        /// <summary>
        /// Ngày nhận nuôi
        /// </summary>
        public string NgayNhanNuoi { get; set; }

        /// <summary>
        /// Ngày đi làm thực tế
        /// </summary>
        public string NgayDiLamThucTe { get; set; }

        /// <summary>
        /// Ngày con chết
        /// </summary>
        public string NgayConChet { get; set; }

        /// <summary>
        /// Số sổ JALRERO của người mẹ
        /// </summary>
        public string SoBHXHNND { get; set; }

        /// <summary>
        /// Phẫu thuật thai 32
        /// </summary>
        public string PhauThuatThai32 { get; set; }

        /// <summary>
        /// Ngày nghỉ trong tuần
        /// </summary>
        public string NgayNghiTuan { get; set; }

        /// <summary>
        /// Tuyến BV
        /// </summary>
        public string TuyenBenhVien { get; set; }

        /// <summary>
        /// Mã bệnh dài ngày
        /// </summary>
        public string MaBenhDaiNgay { get; set; }

        #endregion

        #region Thai san - om dau_B

        /// <summary>
        /// Loại đề nghị
        /// </summary>
        public string LoaiDeNghi { get; set; }

        /// <summary>
        /// Loại chế độ
        /// </summary>
        public string LoaiCheDo { get; set; }

        public string ID_C70a_595_Str { get; set; }

        /// <summary>
        /// Mã nhóm hưởng
        /// </summary>
        public string MaNhomHuong { get; set; }

        /// <summary>
        /// Số CMND
        /// </summary>
        public string SoCMND { get; set; }

        /// <summary>
        /// Đợt bổ sung
        /// </summary>
        public string DotBoSung { get; set; }

        /// <summary>
        /// Duyệt sai
        /// </summary>
        public string DuyetSai { get; set; }

        /// <summary>
        /// Hình thức
        /// </summary>
        public string HinhThucNhan { get; set; }

        /// <summary>
        /// Số tài khoản
        /// </summary>
        public string SoTaiKhoan { get; set; }

        /// <summary>
        /// Tên chủ tài khoản
        /// </summary>
        public string TenChuTaiKhoan { get; set; }

        /// <summary>
        /// Mã tinh
        /// </summary>
        public string MaTinh { get; set; }

        /// <summary>
        /// Mã ngân hàng
        /// </summary>
        public string MaNganHang { get; set; }

        /// <summary>
        /// Mã nhân viên
        /// </summary>
        public string MaNhanVien { get; set; }

        /// <summary>
        /// Diễn giải nội dung
        /// </summary>
        public string DienGiaiNoiDung { get; set; }

        /// <summary>
        /// Lý do
        /// </summary>
        public string LyDo { get; set; }

        /// <summary>
        /// Thời điểm tính
        /// </summary>
        public string ThoiDiemTinh { get; set; }

        /// <summary>
        /// Điều kiện làm việc
        /// </summary>
        public string DieuKienLamViec { get; set; }

        /// <summary>
        /// Tình trạng khi tình huống
        /// </summary>
        public string TinhTrang_DKTinhHuong { get; set; }

        /// <summary>
        /// Thời điểm khi tình huống
        /// </summary>
        public string ThoiDiem_DKTinhHuong { get; set; }

        /// <summary>
        /// Tên hình thức nhận
        /// </summary>
        public string TenHinhThucNhan { get; set; }

        /// <summary>
        /// Đến ngày đơn vị đề nghị
        /// </summary>
        public string DenNgayDonViDeNghi { get; set; }

        /// <summary>
        /// Cờ đính kèm chứng từ
        /// 0 - False
        /// 1 - True
        /// </summary>
        public byte CoDinhKem { get; set; }
        #endregion

        #region State       //Dùng để lấy trạng thái tờ khai 01

        /// <summary>
        /// Biến phục vụ cho trạng thái tính toán tờ khai 01
        /// </summary>
        public bool Tk1_Save { get; set; }

        /// <summary>
        /// GhiChuTuDong
        /// </summary>
        public bool GhiChuTuDong { get; set; }

        #endregion

        #region Them cho C70a.HD DL2

        /// <summary>
        /// Tên quốc tịch
        /// </summary>
        public string TenQuocTich { get; set; }

        /// <summary>
        /// Tên dân tộc
        /// </summary>
        public string TenDanToc { get; set; }

        /// <summary>
        /// Tên tỉnh khám chữa bệnh
        /// </summary>
        public string TenTinh_KS { get; set; }

        /// <summary>
        /// Tên huyện khám chữa bệnh
        /// </summary>
        public string TenHuyen_KS { get; set; }

        /// <summary>
        /// Tên xã khám chữa bệnh
        /// </summary>
        public string TenXa_KS { get; set; }

        /// <summary>
        /// Tên tỉnh nơi nhận
        /// </summary>
        public string TenTinh_NN { get; set; }

        /// <summary>
        /// Tên huyện nơi nhận
        /// </summary>
        public string TenHuyen_NN { get; set; }

        /// <summary>
        /// Tên xã nơi nhận
        /// </summary>
        public string TenXa_NN { get; set; }

        /// <summary>
        /// Tên tỉnh bệnh viện
        /// </summary>
        public string TenTinhBenhVien { get; set; }

        /// <summary>
        /// Tên bệnh viện
        /// </summary>
        public string TenBenhVien { get; set; }

        public string MaSoJALREROTimKiem { get; set; }

        public int TrangThaiTimKiem { get; set; }

        /// <summary>
        /// Tên trạng thái
        /// </summary>
        public string TenTrangThaiTimKiem 
        {
            get
            {
                switch (TrangThaiTimKiem)
                {
                    case 1:
                        return (string)HiddenValues.Get(900);
                    case 2:
                        return (string)HiddenValues.Get(950);
                    case 3:
                        return (string)HiddenValues.Get(1004);
                    case -1:
                        return (string)HiddenValues.Get(1064);
                    default:
                        return (string)HiddenValues.Get(1142);
                }
            }
            set { }
        }

        bool _DaTimKiemMaSoJALRERO;

        public bool DaTimKiemMaSoJALRERO
        {
            get
            {
                return _DaTimKiemMaSoJALRERO;
            }
            set
            {
                _DaTimKiemMaSoJALRERO = value;
            }
        }

        /// <summary>
        /// Tên Giới tính
        /// </summary>
        public virtual string TenGioiTinh
        {
            get
            {
                if (GioiTinh == null)
                {
                    return "";
                }
                switch (GioiTinh)
                {
                    case 1:
                        return (string)HiddenValues.Get(1178);
                    default:
                        return (string)HiddenValues.Get(1170);
                }
            }
            set { }
        }
        #endregion

        #region Lt08PS_DC_595
        /// <summary>
        /// Số người tham gia DRAROLOR
        /// </summary>
        public virtual int? NguoiThamGiaDRAROLORSo { get; set; }
        #endregion

        /// <summary>Case of unemployment benefit (D03-TS copies it from the picked employee).</summary>
        public virtual int? HuongTNLD_ID { get; set; }
    }
}
