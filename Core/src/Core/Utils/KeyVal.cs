/*
 * Defines three-character result codes and a shared list that pairs each code with a Vietnamese
 * message, plus a plain holder for error details. The static constructor of KVMaKetQuaHoSo fills
 * the list once, before GetList is first read, so callers receive a populated list.
 */
using System;
using System.Collections.Generic;

namespace Core.Utils
{
    public class KVMaKetQuaHoSo
    {
        /// <summary>
        /// Codes are zero-padded strings, so a lookup must use "001", not "1".
        /// </summary>
        public const string _001_ThanhCongVaoCong = "001";
        public const string _002_ThanhCongVaoCong_DoiEmail = "002";
        public const string _003_GuiEmailThanhCong = "003";
        public const string _004_TraCuuThanhCong = "004";
        public const string _005_HoSoBiTuChoi_DoCanBo = "005";
        public const string _006_HoSoHopLe = "006";
        public const string _007_HoSoDaXuLyXong = "007";

        public const string _100_CoMaKichHoatQuaEmail = "100";
        public const string _101_HoanTatThuTuc_SauKhiDaNhapMaKichHoat = "101";
        public const string _102_ThayDoiThongTinDangKyThanhCong = "102";
        public const string _103_NgungGiaoDichThanhCong = "103";

        /// <summary>
        /// GetList returns this same instance to every caller, so an Add or Remove by one caller
        /// changes what all later callers see.
        /// </summary>
        static List<System.KeyValue> _GetLst;
        public static List<System.KeyValue> GetList
        {
            get
            {
                return _GetLst;
            }
        }

        static KVMaKetQuaHoSo()
        {
            // Finding a message means scanning this list for a matching code; 001 and 002 map to
            // identical text, so the message alone cannot tell them apart.
            _GetLst = new List<KeyValue>()
            {
                 new KeyValue(_001_ThanhCongVaoCong, "Đăng ký thành công!")
                ,new KeyValue(_002_ThanhCongVaoCong_DoiEmail, "Đăng ký thành công!")
                ,new KeyValue(_003_GuiEmailThanhCong, "Đã gởi email thành công!")
                ,new KeyValue(_004_TraCuuThanhCong, "Tra cứu thông tin thành công!")
                ,new KeyValue(_005_HoSoBiTuChoi_DoCanBo, "Đăng ký bị từ chối!")
                ,new KeyValue(_006_HoSoHopLe, "Đăng ký hợp lệ!")
                ,new KeyValue(_007_HoSoDaXuLyXong, "Đăng ký đã được xử lý!")
                ,new KeyValue(_100_CoMaKichHoatQuaEmail, "Đăng ký mã kích hoạt!")
                ,new KeyValue(_101_HoanTatThuTuc_SauKhiDaNhapMaKichHoat, "Hoàn tất đăng ký để kích hoạt mã!")
                ,new KeyValue(_102_ThayDoiThongTinDangKyThanhCong, "Thay đổi thông tin thành công!")
                ,new KeyValue(_103_NgungGiaoDichThanhCong, "Ngưng sử dụng thành công!")
            };
        }

    }

    /// <summary>
    /// Each property is backed by a field that starts as an empty string, so a new instance reads
    /// "" rather than null until a setter assigns another value, including null.
    /// </summary>
    public class KVMaLoi
    {
        private string _MaLoi = "";
        public string MaLoi { get { return _MaLoi; } set { _MaLoi = value; } }

        private string _TenLoi = "";
        public string TenLoi { get { return _TenLoi; } set { _TenLoi = value; } }

        private string _TruongHop = "";
        public string TruongHop { get { return _TruongHop; } set { _TruongHop = value; } }

        private string _CachXuLy = "";
        public string CachXuLy { get { return _CachXuLy; } set { _CachXuLy = value; } }
               
    }
}
