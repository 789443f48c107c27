using JALRERO.Core595.Base;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Domain.TK1_TS;
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Kế hoạch tham gia JALRERO
    /// </summary>
    [Serializable]
    public class D05TS_LaoDong_595_Model : D05TS_LaoDong_595, ITK1TS_LaoDong, IBase_HoTen, IBase_BV, IBase_KS, IBase_NN, InterfaceBaseModel, IPhuLuc
    {
        /// <summary>
        /// Số thứ tự (2: Chỉ tiêu số 2; 6: Chỉ tiêu số 6...), lưu dạng STRING
        /// </summary>
        public string STT_str { get; set; }
        /// <summary>The order number under the name the Excel export sets.</summary>
        [System.ComponentModel.Browsable(false)]
        public string SoThuTu1 { get { return STT_str; } set { STT_str = value; } }

        #region Thông tin bệnh viện

        /// <summary>
        /// Mã tỉnh (Chi tiết mã tỉnh vào báo cáo tổng hợp)
        /// </summary>	
        public string MaTinhBenhVien { get; set; }

        /// <summary>
        /// Mã bệnh viện
        /// </summary>
        public string MaBenhVien { get; set; }

        /// <summary>
        /// Mã tỉnh (Chi tiết mã tỉnh vào báo cáo tổng hợp)
        /// </summary>
        public string Matinh_KS { get; set; }

        /// <summary>
        /// Mã huyện (Chi tiết mã huyện vào báo cáo tổng hợp)
        /// </summary>
        public string Mahuyen_KS { get; set; }

        /// <summary>
        /// Mã xã (Chi tiết mã xã vào báo cáo tổng hợp)
        /// </summary>
        public string Maxa_KS { get; set; }

        /// <summary>
        /// Mã tỉnh (Chi tiết mã tỉnh vào báo cáo tổng hợp)
        /// </summary>	
        public string Matinh_NN { get; set; }

        /// <summary>
        /// Mã huyện (Chi tiết mã huyện vào báo cáo tổng hợp)
        /// </summary>
        public string Mahuyen_NN { get; set; }

        /// <summary>
        /// Mã xã (Chi tiết mã xã vào báo cáo tổng hợp)
        /// </summary>
        public string Maxa_NN { get; set; }

        #endregion

        #region Thông tin hồ sơ

        /// <summary>
        /// /Ngày sinh
        /// </summary>
        public string NgaySinh { get; set; }

        /// <summary>
        /// Giới tính: (1: Nam; 2: Nữ)
        /// </summary>
        public int? GioiTinh { get; set; }

        /// <summary>
        /// Quốc tịch
        /// </summary>
        public string QuocTich { get; set; }

        /// <summary>
        /// Dân tộc
        /// </summary>
        public string DanToc { get; set; }

        /// <summary>
        /// Địa chỉ nơi nhận sổ JALRERO
        /// </summary>
        public string Diachi_NN { get; set; }

        /// <summary>
        /// Tên cha, mẹ hoặc giám hộ (nếu người lao động dưới 16 tuổi)
        /// </summary>
        public string Ten_ChaMe_Giamho { get; set; }

        /// <summary>
        /// Điện thoại liên hệ
        /// </summary>
        public string Dienthoai_LH { get; set; }

        /// <summary>
        /// Chứng minh nhân dân
        /// </summary>
        public string CMND { get; set; }

        /// <summary>
        /// Mã hộ gia đình
        /// </summary>
        public string Maho_Giadinh { get; set; }

        #endregion

        public int? Mucdong { get; set; }

        /// <summary>
        /// Phương thức đóng
        /// </summary>
        public int? Phuongthuc { get; set; }

        /// <summary>
        /// Nội dung thay đổi
        /// </summary>
        public string Noidung_Thaydoi { get; set; }

        /// <summary>
        /// Hồ sơ kèm theo
        /// </summary>
        public string HosoKemtheo { get; set; }

        /// <summary>
        /// Xác nhận cùng chi trả là 1, còn lại là ngược lại
        /// </summary>
        public int? CCNS { get; set; }

        public string ID_TK1TS_STR { get; set; }

        public int? ID_TK1TS_INT { get; set; }

        //Kiem tra da sua chua
        public bool da_sua { get; set; }

        #region ITK1TS_LaoDong
        /// <summary>
        /// ID của D05TS_LaoDong_595
        /// </summary>
        public Guid IDLaoDong { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public Guid IDD05 { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public Guid IDTk1 { get; set; }

        public List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595 { get; set; } = new List<TK1TS_PhuLuc_595_Model>();

        #endregion
        /// <summary>
        /// Tên quốc tịch
        /// </summary>
        public string TenQuocTich { get; set; }

        /// <summary>
        /// Tên dân tộc
        /// </summary>
        public string TenDanToc { get; set; }

        #region Thông tin bệnh viện

        /// <summary>
        /// Tên tỉnh
        /// </summary>
        public string TenTinh_KS { get; set; }

        /// <summary>
        ///Tên Huyện
        /// </summary>
        public string TenHuyen_KS { get; set; }

        /// <summary>
        /// Tên Xã
        /// </summary>
        public string TenXa_KS { get; set; }

        /// <summary>
        /// Tên tỉnh
        /// </summary>
        public string TenTinh_NN { get; set; }

        /// <summary>
        ///Tên Huyện
        /// </summary>
        public string TenHuyen_NN { get; set; }

        /// <summary>
        /// Tên Xã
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
        /// <summary>
        /// Là chủ hộ
        /// </summary>
        public virtual bool LaChuHo { get; set; } = false;

        public virtual bool LayDiaChiHKTheoKH { get; set; } = false;

        public virtual bool LayDiaChiHKTheoKH_TV { get; set; } = false;

        public virtual bool LayDiaChiHKTheoNN { get; set; } = false;

        #endregion
    }
}
