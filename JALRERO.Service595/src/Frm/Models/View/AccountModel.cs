/*
 * Signs an account in through ConnectGateway.DangNhap and turns the gateway's status enum and
 * error text into a ResultLogin code. On success it copies the returned organization's fields into
 * the caller's ThongTin, passed by reference, and reads the local version number. It also adjusts
 * the tax code and stores the organization in a static cache shared by all callers. An exception
 * inside that copy step gives Error; any other exception is logged and gives Invalid_Input with
 * the lost-internet message.
 */
using JALRERO.Utils;
using DataObject;
using System;
using System.Collections.Generic;

using System.Web.Script.Serialization;

namespace JALRERO.Frm.Models.View
{
    public class AccountModel
    {
        /// <summary>
        /// Starts as an empty Organization and is replaced only when a Success login gets through
        /// the inner try without an exception.
        /// </summary>
        public static Organization OrganizationCache = new Organization();

        /// <summary>
        /// Lấy thông tin chung
        /// </summary>
        /// <param name="thongTinChung"></param>
        /// <returns></returns>
        public static ResultLogin LayThongTinTaiKhoan(string username, string passHashed, ref ThongTin thongTinChung, out string message)
        {
            message = "";
            try
            {
                // Starts at the enum's default value; DangNhap fills it in through the ref
                // parameter.
                MessageReturn noti = new MessageReturn { OutEnum = default(EnumMessageReturn) };
                Organization organization = ConnectGateway.DangNhap(username, passHashed, ref noti);
                // These three gateway statuses are all reported to the caller as the same
                // Not_Exist result.
                if (noti.OutEnum == EnumMessageReturn.TaiKhoanKhongTonTai || noti.OutEnum == EnumMessageReturn.DangKyTaiKhoanDaTonTai || noti.OutEnum == EnumMessageReturn.TaiKhoanTrongThoiGianChuyen)
                {
                    message = "";
                    return ResultLogin.Not_Exist;
                }
                if (noti.OutEnum == EnumMessageReturn.TaiKhoanDangKyChuaDuocXacNhan)
                {
                    message = "";
                    return ResultLogin.Account_Unconfirmed;
                }
                if (noti.OutEnum == EnumMessageReturn.Error)
                {
                    // A wrong password is recognised only by the prefix of the string in
                    // OutObject, and this check runs before the null OutMessage check.
                    if (noti.OutObject is string && noti.OutObject.ToString().StartsWith(ConnectGateway.message_tai_khoan_mat_khau_khong_dung))
                    {
                        message = "";
                        return ResultLogin.Password_Incorrect;
                    }
                    // Among Error results, a missing OutMessage is read as no network; every other
                    // error becomes Not_Active.
                    if (noti.OutMessage == null)
                    {
                        message = "";
                        return ResultLogin.NoNetWork;
                    }
                    message = "";
                    return ResultLogin.Not_Active;
                }

                DateTime? serviceExpired = StringUtil.ConvertStringToDateVN(organization.service_expired_date);
                DateTime now = DateTime.Now;
                // Null when the expiry string converts to null, and then the near-expiry check at
                // the end is skipped.
                TimeSpan? remain = serviceExpired != null ? (TimeSpan?)((DateTime)serviceExpired - now) : null;

                if (noti.OutEnum == EnumMessageReturn.Success)
                {
                    // The account must have service_active equal to ConstantLogin.ActiveInstall
                    // and a non-empty expiry date to be treated as logged in.
                    if (string.IsNullOrEmpty(organization.service_active) || organization.service_active != ConstantLogin.ActiveInstall || string.IsNullOrEmpty(organization.service_expired_date))
                    {
                        message = "";
                        return ResultLogin.Not_Active;
                    }
                    thongTinChung.TaiKhoan = username;
                    thongTinChung.MatKhauMaHoa = passHashed;
                    thongTinChung.TenDangNhap = username;
                    thongTinChung.IdDonVi = organization.to_chuc_id;
                    thongTinChung.MaDonVi = organization.ma_don_vi;
                    thongTinChung.MaDonVi = organization.ma_don_vi.ToUpper();
                    thongTinChung.TenDonVi = organization.ten_to_chuc;
                    thongTinChung.NguoiKy = organization.ten_nguoi_ky;
                    thongTinChung.agency_code = organization.agency_code;
                    thongTinChung.ChucDanhNguoiKy = organization.job_title;
                    thongTinChung.DiaChi = organization.dia_chi;
                    // Prefixing string.Empty turns a null phone into "" so Replace cannot throw;
                    // "090,123" becomes "090123".
                    thongTinChung.DiDong = (string.Empty + organization.tel_receiver).Replace(",", "");
                    thongTinChung.DienThoai = (string.Empty + organization.dien_thoai).Replace(",", "");
                    thongTinChung.Email = organization.mail_lien_lac;
                    thongTinChung.MaLHinhDN = organization.organization_type;
                    thongTinChung.MaCQBHXH = organization.province_id;
                    thongTinChung.GoiSanPham = organization.service_name;
                    thongTinChung.ThoiHan = organization.service_expired_date;
                    thongTinChung.MaLoaiHinhKD = organization.business_type;
                    thongTinChung.Service_id = organization.service_id;
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    thongTinChung.sms_so_thang = organization.sms_so_thang;
                    thongTinChung.sms_ngay_bat_dau = organization.sms_ngay_bat_dau;
                    thongTinChung.sms_ngay_ket_thuc = organization.sms_ngay_ket_thuc;
                    thongTinChung.sms_trang_thai = organization.sms_trang_thai.GetValueOrDefault();
                    thongTinChung.lst_sms_sdt = new List<string>();
                    // sms_sdt holds a JSON array of strings; without it the list stays empty
                    // rather than null.
                    if (StringUtil.IsNotNull(organization.sms_sdt))
                    {
                        thongTinChung.lst_sms_sdt = serializer.Deserialize<List<string>>(organization.sms_sdt);
                    }
                    // A failure here returns Error instead of Invalid_Input and leaves
                    // OrganizationCache unchanged.
                    try
                    {
                        thongTinChung.currentVersion = UpdateConst.GetLocalVersionNumber("NhatKyCapNhat.txt");
                        // Only an exactly empty district_id sets MaTinhThanh; a null district_id
                        // leaves it as the caller passed it.
                        if (organization.district_id == "")
                        {
                            thongTinChung.MaTinhThanh = "95";
                        }
                        if (organization.tax_code != null)
                        {
                            // DiaBanHN is read from the ThongTin the caller passed in, since
                            // nothing above sets it.
                            if (thongTinChung.DiaBanHN)
                            {
                                thongTinChung.MaSoThue = organization.tax_code;
                            }
                            else
                            {
                                // Strips a leading "79": "790123456" becomes "0123456", while
                                // "0101234567" is kept unchanged.
                                thongTinChung.MaSoThue = (!organization.tax_code.StartsWith("79") ? organization.tax_code : organization.tax_code.Substring(2));
                            }
                        }
                        OrganizationCache = organization;
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                        return ResultLogin.Error;
                    }

                    // TimeSpan.Days truncates, so 30 days 23 hours left gives 30 and already
                    // triggers; a past expiry gives a negative value and also triggers.
                    if (remain != null && remain?.Days <= 30) return ResultLogin.HeartBeatExpired;
                    return ResultLogin.Logged;
                }
                // Reached by any gateway status not matched above.
                return ResultLogin.Not_Exist;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            // Reached only through the outer catch, since every other path returns earlier.
            message = ConstantLogin.StringLostInternet;
            return ResultLogin.Invalid_Input;
        }
    }
}
