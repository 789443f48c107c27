using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;

using JALRERO.Enum;


namespace JALRERO.Frm
{
    [Serializable]
    public class ThongTin
    {
        /// <summary>
        /// Tài khoản đăng nhập
        /// </summary>
        public String TaiKhoan { get; set; }

        /// <summary>
        /// Tên đăng nhập
        /// </summary>
        public String TenDangNhap { get; set; }

        /// <summary>
        /// Mật khẩu ghi nhớ đã mã hóa
        /// </summary>
        public String MatKhauMaHoa { get; set; }

        /// <summary>
        /// Mã đơn vị
        /// </summary>
        public String MaDonVi { get; set; }

        /// <summary>
        /// Tên đơn vị
        /// </summary>
        public String TenDonVi { get; set; }

        /// <summary>
        /// Id đơn vị
        /// </summary>
        public String IdDonVi { get; set; }

        /// <summary>
        /// Người ký
        /// </summary>
        public String NguoiKy { get; set; }

        /// <summary>
        /// Chức danh
        /// </summary>
        public String ChucDanhNguoiKy { get; set; }

        public String MaSoThue { get; set; }

        /// <summary>
        /// Loại hình kinh doanh
        /// </summary>
        public String MaLoaiHinhKD { get; set; }

        /// <summary>
        /// Loại hình doanh nghiệp
        /// </summary>
        public String MaLHinhDN { get; set; }

        /// <summary>
        /// Mã tỉnh thành
        /// </summary>
        public String MaTinhThanh { get; set; }

        /// <summary>
        /// Tên tỉnh thành
        /// </summary>
        public String TenTinhThanh { get; set; }

        /// <summary>
        /// Mã cơ quan JALRERO
        /// </summary>
        public String MaCQBHXH { get; set; }

        public String CQBHXHMaSMSHN { get; set; }

        /// <summary>
        /// Tên cơ quan JALRERO
        /// </summary>
        public String TenCQBHXH { get; set; }

        /// <summary>
        /// Mã vùng cơ quan bảo hiểm xã hội
        /// </summary>
        public String CQBHXHMaVung { get; set; }

        /// <summary>
        /// Địa chỉ trụ sở cơ quan, đơn vị
        /// </summary>
        public String DiaChi { get; set; }

        /// <summary>
        /// Điện thoại DĐ
        /// </summary>
        public String DiDong { get; set; }

        /// <summary>
        /// Điện thoại LĐ
        /// </summary>
        public String DienThoai { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// Người đại diện, chức vụ, người liên hệ, điện thoại cố định (màn hình ngừng IVAN khác)
        /// </summary>
        public String NguoiDaiDien { get; set; }
        public String ChucVu { get; set; }
        public String NguoiLienHe { get; set; }
        public String DienThoaiCoDinh { get; set; }

        /// <summary>
        /// Năm tài chính
        /// </summary>
        public String NamTaiChinh { get; set; }

        /// <summary>
        /// Fax
        /// </summary>
        public String Fax { get; set; }

        /// <summary>
        /// Số tài khoản
        /// </summary>
        public String SoTaiKhoan { get; set; }

        /// <summary>
        /// Nơi mở tài khoản
        /// </summary>
        public String NoiMoTaiKhoan { get; set; }

        /// <summary>
        /// Chi nhánh ngân hàng
        /// </summary>
        public String ChiNhanhNganHang { get; set; }

        /// <summary>
        /// Chủ tài khoản
        /// </summary>
        public String ChuTaiKhoan { get; set; }

        /// <summary>
        /// Mã vùng
        /// </summary>
        public String MaVung { get; set; }

        /// <summary>
        /// Tên vùng
        /// </summary>
        public String TenVung { get; set; }
        [ScriptIgnore] 

        /// <summary>
        /// Cách tính lương
        /// </summary>
        public CachTinhLuong cach_tinh_luong { get; set; }
        [ScriptIgnore]
        /// <summary>
        /// Phương thức nhập lịch sử đóng
        /// </summary>
        public PhuongThucNhap phuong_thuc_nhap { get; set; }

        public String GoiSanPham { get; set; }
        public String Service_id { get; set; }
        public String ThoiHan { get; set; }
        public String ma_nghanh_nghe { get; set; }

        public String trang_thai_dich_vu { get; set; }

        public String agency_code { get; set; }

        public int GetSoNguoi
        {
            get
            {
                try
                {
                    if (!String.IsNullOrEmpty(GoiSanPham))
                    {
                        string[] arrGoiSanPham = GoiSanPham.Split('-');
                        string str_so_nguoi = "";

                        if (arrGoiSanPham.Length > 1)
                        {
                            str_so_nguoi = arrGoiSanPham[0];

                            Regex r = new Regex(@"[^0-9]");
                            str_so_nguoi = r.Replace(str_so_nguoi, "");
                        }

                        if (String.IsNullOrEmpty(str_so_nguoi.Trim()))
                        {
                            return 0;
                        }
                        else
                        {
                            int so = -1;
                            if (int.TryParse(str_so_nguoi, out so))
                            {
                                return Convert.ToInt32(str_so_nguoi.Trim());
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                    return 0;
                }
                return 0;
            }
        }


        /// <summary>
        /// Địa bàn Hà Nội
        /// </summary>
        public bool DiaBanHN
        {
		    get 
		    {
                if (this.MaDonVi.ToLower() == "01")
                {
                    return false;
                }

                if (ThongTin.ChuyenDoiHN_VN)
                {
                    if (!this.XemGiaoDienCuHN)
                    {
                        return false;
                    }
                    return this.MaTinhThanh == "01";
                }

                return this.MaTinhThanh == "01";
            }
        }

        /// <summary>
        /// Địa bàn TP Hồ Chí Minh
        /// </summary>
        public bool DiaBanHCM
        {
            get { return this.MaTinhThanh == "79"; }
        }

        /// <summary>
        /// Địa bàn Đà Nẵng
        /// </summary>
        public bool DiaBanDN
        {
            get { return this.MaTinhThanh == "48"; }
        }

        public bool XemGiaoDienCuHN;

        public static bool ChuyenDoiHN_VN = true;

        // version hien tai
        public double currentVersion { get; set; }

        public List<string> lst_sms_sdt { get; set; }

        public virtual int sms_so_thang { get; set; }

        public virtual DateTime? sms_ngay_bat_dau { get; set; }

        public virtual DateTime? sms_ngay_ket_thuc { get; set; }

        public virtual bool sms_trang_thai { get; set; }

        public virtual bool TaiKhoanTest
        {
            get 
            {
                return true ;
            }
        }
    }
}
