using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    ///     Lao động hưởng chế độ ốm đau
    /// </summary>
    [Serializable]
    public class C70aHD_LaoDong_CheDoOmDau : Base_LaoDong_C70aHD, IC70aHD_LaoDong_CheDoOmDau
    {
        private string _tuyenBenhVien;
        private string _tuNgayBacSi;
        private string _denNgayBacSi;
        private string _ngaySinhCon;
        private byte? _soConValue;
        private string _soCon;
        private string _maBenhDaiNgay;
        private int? _soNgayDonViDeNghi;
        private string _ngayNghiTuan;
        private string _dieuKienLamViec;

        /// <summary>
        ///     Tuyến bệnh viện
        /// </summary>
        [XmlElement(ElementName = "TuyenBenhVien")]
        public virtual string TuyenBenhVien
        {
            get => _tuyenBenhVien ?? "";
            set => _tuyenBenhVien = value;
        }

        /// <summary>
        ///     A.2 - Xuất toán theo ngày ngày bắt đầu của Bác sĩ
        /// </summary>
        [XmlElement(ElementName = "TuNgayBacSi")]
        public virtual string TuNgayBacSi
        {
            get => _tuNgayBacSi ?? "";
            set => _tuNgayBacSi = value;
        }

        /// <summary>
        ///     A.2 - Xuất toán theo ngày ngày ngày kết thúc của Bác sĩ
        /// </summary>
        [XmlElement(ElementName = "DenNgayBacSi")]
        public virtual string DenNgayBacSi
        {
            get => _denNgayBacSi ?? "";
            set => _denNgayBacSi = value;
        }

        /// <summary>
        ///     A.3 - Xuất toàn theo ngày ngày sinh của con
        /// </summary>
        [XmlElement(ElementName = "NgaySinhCon")]
        public virtual string NgaySinhCon
        {
            get => _ngaySinhCon ?? "";
            set => _ngaySinhCon = value;
        }

        /// <summary>
        ///     SoCon
        /// </summary>
        [XmlIgnore]
        public virtual byte? SoCon
        {
            get => _soConValue;
            set
            {
                _soConValue = value;
                _soCon = value.ToString();
            }
        }

        /// <summary>
        ///     A.3 - Xuất toàn theo ngày Số con
        /// </summary>
        [XmlElement(ElementName = "SoCon")]
        public virtual string SoCon_Str
        {
            get => SoCon.HasValue ? SoCon.ToString() : "";
            set
            {
                _soCon = value;
                if (byte.TryParse(value, out var temp))
                {
                    _soConValue = temp;
                }
            }
        }

        /// <summary>
        ///     A.2 - Xuất toán theo ngày mã bệnh đại ngày
        /// </summary>
        [XmlElement(ElementName = "MaBenhDaiNgay")]
        public virtual string MaBenhDaiNgay
        {
            get => _maBenhDaiNgay ?? "";
            set => _maBenhDaiNgay = value;
        }

        /// <summary>
        ///     A.2 - Số ngày do đơn vị đề nghị - Của đợt bắt đầu hoàn cảnh xuất toán
        /// </summary>
        [XmlElement(ElementName = "SoNgayDonViDeNghi")]
        public virtual int? SoNgayDonViDeNghi
        {
            get => _soNgayDonViDeNghi.GetValueOrDefault();
            set => _soNgayDonViDeNghi = value;
        }

        /// <summary>
        ///     A.2 - Xuất toán Trường hợp nghỉ ốm đau tuần tính lương
        /// </summary>
        [XmlElement(ElementName = "NgayNghiTuan")]
        public virtual string NgayNghiTuan
        {
            get => _ngayNghiTuan ?? "";
            set => _ngayNghiTuan = value;
        }

        /// <summary>
        ///     A.2 - Xuất toán Trường hợp nghỉ ốm đau điều kiện làm việc
        /// </summary>
        [XmlElement(ElementName = "DieuKienLamViec")]
        public virtual string DieuKienLamViec
        {
            get => _dieuKienLamViec ?? "";
            set => _dieuKienLamViec = value;
        }
    }

    /// <summary>
    ///     Danh sách điều chỉnh chế độ ốm đau
    /// </summary>
    [Serializable]
    public class CheDoOmDau_DieuChinh
    {
        [XmlElement(ElementName = "LaoDong")] public List<C70aHD_LaoDong_CheDoOmDau_DieuChinh> LaoDong { get; set; } = new List<C70aHD_LaoDong_CheDoOmDau_DieuChinh>();
    }

    /// <summary>
    ///     Danh sách điều chỉnh chế độ thai sản
    /// </summary>
    [Serializable]
    public class CheDoThaiSan_DieuChinh
    {
        [XmlElement(ElementName = "LaoDong")] public List<C70aHD_LaoDong_CheDoThaiSan_DieuChinh> LaoDong { get; set; } = new List<C70aHD_LaoDong_CheDoThaiSan_DieuChinh>();
    }

    /// <summary>
    /// Danh sách điều chỉnh chế độ dưỡng sức
    /// </summary>
    [Serializable]
    public class CheDoDuongSuc_DieuChinh
    {
        [XmlElement(ElementName = "LaoDong")]
        public List<C70aHD_LaoDong_CheDoDuongSuc_DieuChinh> LaoDong { get; set; } = new List<C70aHD_LaoDong_CheDoDuongSuc_DieuChinh>();
    }

    /// <summary>
    ///     Trường hợp nghỉ dưỡng sức sửa chữa thông tin hồ sơ thay đổi
    /// </summary>
    [Serializable]
    public class C70aHD_LaoDong_CheDoDuongSuc_DieuChinh : C70aHD_LaoDong_CheDoDuongSuc, IBase_CheDo_DieuChinh_C70aHD
    {
        private string _dienGiaiNoiDung;
        private string _lyDo;

        /// <summary>
        ///     Diễn giải nội dung - Hồ sơ thay đổi
        /// </summary>
        [XmlElement(ElementName = "DienGiaiNoiDung")]
        public virtual string DienGiaiNoiDung
        {
            get => _dienGiaiNoiDung ?? "";
            set => _dienGiaiNoiDung = value;
        }

        /// <summary>
        ///     Lý do - Hồ sơ thay đổi
        /// </summary>
        [XmlElement(ElementName = "LyDo")]
        public virtual string LyDo
        {
            get => _lyDo ?? "";
            set => _lyDo = value;
        }
    }

    /// <summary>
    ///     Trường hợp nghỉ thai sản sửa chữa thông tin hồ sơ thay đổi
    /// </summary>
    [Serializable]
    public class C70aHD_LaoDong_CheDoThaiSan_DieuChinh : C70aHD_LaoDong_CheDoThaiSan, IBase_CheDo_DieuChinh_C70aHD
    {
        private string _dienGiaiNoiDung;
        private string _lyDo;

        /// <summary>
        ///     Diễn giải nội dung - Hồ sơ thay đổi
        /// </summary>
        [XmlElement(ElementName = "DienGiaiNoiDung")]
        public virtual string DienGiaiNoiDung
        {
            get => _dienGiaiNoiDung ?? "";
            set => _dienGiaiNoiDung = value;
        }

        /// <summary>
        ///     Lý do - Hồ sơ thay đổi
        /// </summary>
        [XmlElement(ElementName = "LyDo")]
        public virtual string LyDo
        {
            get => _lyDo ?? "";
            set => _lyDo = value;
        }

        /// <summary>
        ///     Thời điểm tính
        /// </summary>
        [XmlIgnore]
        public override string ThoiDiemTinh => null;
    }

    /// <summary>
    ///     Trường hợp nghỉ ốm đau sửa chữa thông tin hồ sơ thay đổi
    /// </summary>
    [Serializable]
    public class C70aHD_LaoDong_CheDoOmDau_DieuChinh : C70aHD_LaoDong_CheDoOmDau, IBase_CheDo_DieuChinh_C70aHD
    {
        private string _dienGiaiNoiDung;
        private string _lyDo;

        /// <summary>
        ///     Diễn giải nội dung - Hồ sơ thay đổi
        /// </summary>
        [XmlElement(ElementName = "DienGiaiNoiDung")]
        public virtual string DienGiaiNoiDung
        {
            get => _dienGiaiNoiDung ?? "";
            set => _dienGiaiNoiDung = value;
        }

        /// <summary>
        ///     Lý do - Hồ sơ thay đổi
        /// </summary>
        [XmlElement(ElementName = "LyDo")]
        public virtual string LyDo
        {
            get => _lyDo ?? "";
            set => _lyDo = value;
        }

        /// <summary>
        ///     Thời điểm tính
        /// </summary>
        [XmlIgnore]
        public override string ThoiDiemTinh => null;
    }
}
