using System;
using CS_Core;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
namespace DataObject
{
    [Serializable]
    /// <summary>
    /// Object HosoCN
    /// </summary>
    public class HosoCn : BaseDomain
    {
        /// <summary>
        /// Mã Đơn Vị
        /// </summary>
        private string _ma_don_vi;
        public virtual string ma_don_vi
        {
            get { return this._ma_don_vi; }
            set { this._ma_don_vi = value; }
        }

        /// <summary>
        /// Tỉnh khai sinh
        /// </summary>
        private string _ma_tinh;
        public virtual string ma_tinh
        {
            get { return this._ma_tinh; }
            set { this._ma_tinh = value; }
        }

        /// <summary>
        /// Huyện khai sinh
        /// </summary>
        private string _ma_huyen;
        public virtual string ma_huyen
        {
            get { return this._ma_huyen; }
            set { this._ma_huyen = value; }
        }

        /// <summary>
        /// Số đinh danh
        /// </summary>
        private string _so_dinh_danh;
        public virtual string so_dinh_danh
        {
            get { return this._so_dinh_danh; }
            set { this._so_dinh_danh = value; }
        }

        /// <summary>
        /// Họ tên
        /// </summary>
        private string _ho_ten;
        public virtual string ho_ten
        {
            get { return this._ho_ten; }
            set { this._ho_ten = value; }
        }

        /// <summary>
        /// Ngày sinh
        /// </summary>
        private string _ngay_sinh;
        public virtual string ngay_sinh
        {
            get { return this._ngay_sinh; }
            set { this._ngay_sinh = value; }
        }

        /// <summary>
        /// Giới tính - 1:Nam;2:Nữ
        /// </summary>
        private string _gioi_tinh;
        public virtual string gioi_tinh
        {
            get { return this._gioi_tinh; }
            set { this._gioi_tinh = value; }
        }

        /// <summary>
        /// Dân tộc.MSNN15
        /// </summary>
        private string _ma_dan_toc;
        public virtual string ma_dan_toc
        {
            get { return this._ma_dan_toc; }
            set { this._ma_dan_toc = value; }
        }

        /// <summary>
        /// Chức vụ
        /// </summary>
        private string _chuc_vu;
        public virtual string chuc_vu
        {
            get { return this._chuc_vu; }
            set { this._chuc_vu = value; }
        }

        /// <summary>
        /// Mã xã GKS
        /// </summary>
        private string _ma_xa_gks;
        public virtual string ma_xa_gks
        {
            get { return this._ma_xa_gks; }
            set { this._ma_xa_gks = value; }
        }

        /// <summary>
        /// Mã huyện GKS
        /// </summary>
        private string _ma_huyen_gks;
        public virtual string ma_huyen_gks
        {
            get { return this._ma_huyen_gks; }
            set { this._ma_huyen_gks = value; }
        }

        /// <summary>
        /// Mã tỉnh GKS
        /// </summary>
        private string _ma_tinh_gks;
        public virtual string ma_tinh_gks
        {
            get { return this._ma_tinh_gks; }
            set { this._ma_tinh_gks = value; }
        }

        /// <summary>
        /// Tên cha mẹ
        /// </summary>
        private string _cha_me;
        public virtual string cha_me
        {
            get { return this._cha_me; }
            set { this._cha_me = value; }
        }

        /// <summary>
        /// Người thân khi cần báo tin
        /// </summary>
        private string _than_nhan;
        public virtual string than_nhan
        {
            get { return this._than_nhan; }
            set { this._than_nhan = value; }
        }

        /// <summary>
        /// Số CMT/ND
        /// </summary>
        private string _so_cmtnd;
        public virtual string so_cmtnd
        {
            get { return this._so_cmtnd; }
            set { this._so_cmtnd = value; }
        }

        /// <summary>
        /// Ngày cấp CMT/ ND
        /// </summary>
        private string _ngay_cap_cmtnd;
        public virtual string ngay_cap_cmtnd
        {
            get { return this._ngay_cap_cmtnd; }
            set { this._ngay_cap_cmtnd = value; }
        }

        /// <summary>
        /// Nơi cấp CMT/ND
        /// </summary>
        private string _noi_cap_cmtnd;
        public virtual string noi_cap_cmtnd
        {
            get { return this._noi_cap_cmtnd; }
            set { this._noi_cap_cmtnd = value; }
        }

        /// <summary>
        /// Địa chỉ thường trú (có thể đồng nhất với place of birth)
        /// </summary>
        private string _dia_chi_thuong_tru;
        public virtual string dia_chi_thuong_tru
        {
            get { return this._dia_chi_thuong_tru; }
            set { this._dia_chi_thuong_tru = value; }
        }

        /// <summary>
        /// Mã xã thường trú
        /// </summary>
        private string _ma_xa_thuong_tru;
        public virtual string ma_xa_thuong_tru
        {
            get { return this._ma_xa_thuong_tru; }
            set { this._ma_xa_thuong_tru = value; }
        }

        /// <summary>
        /// Xã thường trú
        /// </summary>
        private string _ten_xa_thuong_tru;
        public virtual string ten_xa_thuong_tru
        {
            get { return this._ten_xa_thuong_tru; }
            set { this._ten_xa_thuong_tru = value; }
        }

        /// <summary>
        /// Huyện thường trú
        /// </summary>
        private string _ma_huyen_thuong_tru;
        public virtual string ma_huyen_thuong_tru
        {
            get { return this._ma_huyen_thuong_tru; }
            set { this._ma_huyen_thuong_tru = value; }
        }

        /// <summary>
        /// Huyện thường trú
        /// </summary>
        private string _ten_huyen_thuong_tru;
        public virtual string ten_huyen_thuong_tru
        {
            get { return this._ten_huyen_thuong_tru; }
            set { this._ten_huyen_thuong_tru = value; }
        }

        /// <summary>
        /// Tỉnh thường trú
        /// </summary>
        private string _ma_tinh_thuong_tru;
        public virtual string ma_tinh_thuong_tru
        {
            get { return this._ma_tinh_thuong_tru; }
            set { this._ma_tinh_thuong_tru = value; }
        }

        /// <summary>
        /// Địa chỉ tạm trú (0)
        /// </summary>
        private string _dia_chi_tam_tru;
        public virtual string dia_chi_tam_tru
        {
            get { return this._dia_chi_tam_tru; }
            set { this._dia_chi_tam_tru = value; }
        }

        /// <summary>
        /// Mã xã tạm trú
        /// </summary>
        private string _ma_xa_tam_tru;
        public virtual string ma_xa_tam_tru
        {
            get { return this._ma_xa_tam_tru; }
            set { this._ma_xa_tam_tru = value; }
        }

        /// <summary>
        /// Xã thường trú
        /// </summary>
        private string _ten_xa_thuong_tru1;
        public virtual string ten_xa_thuong_tru1
        {
            get { return this._ten_xa_thuong_tru1; }
            set { this._ten_xa_thuong_tru1 = value; }
        }

        /// <summary>
        /// Mã huyện tạm trú
        /// </summary>
        private string _ma_huyen_tam_tru;
        public virtual string ma_huyen_tam_tru
        {
            get { return this._ma_huyen_tam_tru; }
            set { this._ma_huyen_tam_tru = value; }
        }

        /// <summary>
        /// Huyện thường trú
        /// </summary>
        private string _ten_huyen_thuong_tru1;
        public virtual string ten_huyen_thuong_tru1
        {
            get { return this._ten_huyen_thuong_tru1; }
            set { this._ten_huyen_thuong_tru1 = value; }
        }

        /// <summary>
        /// SĐT liên hệ
        /// </summary>
        private string _so_dien_thoai_lh;
        public virtual string so_dien_thoai_lh
        {
            get { return this._so_dien_thoai_lh; }
            set { this._so_dien_thoai_lh = value; }
        }

        /// <summary>
        /// Email liên hệ
        /// </summary>
        private string _email_lh;
        public virtual string email_lh
        {
            get { return this._email_lh; }
            set { this._email_lh = value; }
        }

        /// <summary>
        /// Mã tỉnh bệnh viện
        /// </summary>
        private string _ma_tinh_bv;
        public virtual string ma_tinh_bv
        {
            get { return this._ma_tinh_bv; }
            set { this._ma_tinh_bv = value; }
        }

        /// <summary>
        /// Mã bệnh viện
        /// </summary>
        private string _ma_bv;
        public virtual string ma_bv
        {
            get { return this._ma_bv; }
            set { this._ma_bv = value; }
        }

        /// <summary>
        /// Số hợp đồng
        /// </summary>
        private string _so_hop_dong;
        public virtual string so_hop_dong
        {
            get { return this._so_hop_dong; }
            set { this._so_hop_dong = value; }
        }

        /// <summary>
        /// Ngày kí hợp đồng
        /// </summary>
        private string _ngay_ky_hop_dong;
        public virtual string ngay_ky_hop_dong
        {
            get { return this._ngay_ky_hop_dong; }
            set { this._ngay_ky_hop_dong = value; }
        }

        /// <summary>
        /// Ngày hiệu lực
        /// </summary>
        private string _ngay_hieu_luc_hop_dong;
        public virtual string ngay_hieu_luc_hop_dong
        {
            get { return this._ngay_hieu_luc_hop_dong; }
            set { this._ngay_hieu_luc_hop_dong = value; }
        }

        /// <summary>
        /// Loại hợp đồng
        /// </summary>
        private string _loai_hop_dong;
        public virtual string loai_hop_dong
        {
            get { return this._loai_hop_dong; }
            set { this._loai_hop_dong = value; }
        }

        /// <summary>
        /// Số JALRERO
        /// </summary>
        private string _so_jalrero;
        public virtual string so_jalrero
        {
            get { return this._so_jalrero; }
            set { this._so_jalrero = value; }
        }

        /// <summary>
        /// Số KCB
        /// </summary>
        private string _so_kcb;
        public virtual string so_kcb
        {
            get { return this._so_kcb; }
            set { this._so_kcb = value; }
        }

        /// <summary>
        /// Mã đối tượng
        /// </summary>
        private string _ma_dt;
        public virtual string ma_dt
        {
            get { return this._ma_dt; }
            set { this._ma_dt = value; }
        }

        /// <summary>
        /// Tiền lương
        /// </summary>
        private float _tien_luong;
        public virtual float tien_luong
        {
            get { return this._tien_luong; }
            set { this._tien_luong = value; }
        }

        /// <summary>
        /// Hệ số lương
        /// </summary>
        private float _he_so_luong;
        public virtual float he_so_luong
        {
            get { return this._he_so_luong; }
            set { this._he_so_luong = value; }
        }

        /// <summary>
        /// Phụ cấp chức vụ lãnh đạo
        /// </summary>
        private float _pc1;
        public virtual float pc1
        {
            get { return this._pc1; }
            set { this._pc1 = value; }
        }

        /// <summary>
        /// Phụ cấp thâm niên vượt khung
        /// </summary>
        private float _pc2;
        public virtual float pc2
        {
            get { return this._pc2; }
            set { this._pc2 = value; }
        }

        /// <summary>
        /// Phụ cấp thâm niên nghề
        /// </summary>
        private float _pc3;
        public virtual float pc3
        {
            get { return this._pc3; }
            set { this._pc3 = value; }
        }

        /// <summary>
        /// Phụ cấp độc hại
        /// </summary>
        private float _pc4;
        public virtual float pc4
        {
            get { return this._pc4; }
            set { this._pc4 = value; }
        }

        /// <summary>
        /// Phụ cấp khu vực
        /// </summary>
        private float _pc5;
        public virtual float pc5
        {
            get { return this._pc5; }
            set { this._pc5 = value; }
        }

        /// <summary>
        /// Mã QT
        /// </summary>
        private string _ma_qt;
        public virtual string ma_qt
        {
            get { return this._ma_qt; }
            set { this._ma_qt = value; }
        }

        /// <summary>
        /// Tên phòng ban trên hợp đồng
        /// </summary>
        private string _pa;
        public virtual string pa
        {
            get { return this._pa; }
            set { this._pa = value; }
        }

        /// <summary>
        /// Id sms
        /// </summary>
        private string _id_sms;
        public virtual string id_sms
        {
            get { return this._id_sms; }
            set { this._id_sms = value; }
        }

        /// <summary>
        /// Mã tỉnh tạm trú
        /// </summary>
        private string _ma_tinh_tam_tru;
        public virtual string ma_tinh_tam_tru
        {
            get { return this._ma_tinh_tam_tru; }
            set { this._ma_tinh_tam_tru = value; }
        }

        /// <summary>
        /// phụ cấp lương theo quy định trên hợp đồng
        /// </summary>
        private string _phu_cap_luong;
        public virtual string phu_cap_luong
        {
            get { return this._phu_cap_luong; }
            set { this._phu_cap_luong = value; }
        }

        /// <summary>
        /// Các khoản bổ sung
        /// </summary>
        private string _cac_khoan_bo_sung;
        public virtual string cac_khoan_bo_sung
        {
            get { return this._cac_khoan_bo_sung; }
            set { this._cac_khoan_bo_sung = value; }
        }

        /// <summary>
        /// 0: Có thông tin ngày/ tháng/ năm; 1: chỉ có năm sinh
        /// </summary>
        private string _chi_co_nam_sinh;
        public virtual string chi_co_nam_sinh
        {
            get { return this._chi_co_nam_sinh; }
            set { this._chi_co_nam_sinh = value; }
        }

        /// <summary>
        /// add info 5
        /// </summary>
        private string _add_info_5;
        public virtual string add_info_5
        {
            get { return this._add_info_5; }
            set { this._add_info_5 = value; }
        }

        /// <summary>
        /// add info 6
        /// </summary>
        private string _add_info_6;
        public virtual string add_info_6
        {
            get { return this._add_info_6; }
            set { this._add_info_6 = value; }
        }

        /// <summary>
        /// add info 7
        /// </summary>
        private string _add_info_7;
        public virtual string add_info_7
        {
            get { return this._add_info_7; }
            set { this._add_info_7 = value; }
        }

        /// <summary>
        /// add info 8
        /// </summary>
        private string _add_info_8;
        public virtual string add_info_8
        {
            get { return this._add_info_8; }
            set { this._add_info_8 = value; }
        }

        /// <summary>
        /// add info 9
        /// </summary>
        private string _add_info_9;
        public virtual string add_info_9
        {
            get { return this._add_info_9; }
            set { this._add_info_9 = value; }
        }

        /// <summary>
        /// add info 10
        /// </summary>
        private string _add_info_10;
        public virtual string add_info_10
        {
            get { return this._add_info_10; }
            set { this._add_info_10 = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HosoCn()
        {
        }
    }
}
