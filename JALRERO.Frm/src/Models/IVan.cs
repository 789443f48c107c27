/*
 * Converts between the app's models and the delimited text exchanged with a remote service, and
 * fetches registration and notice records from it. Outgoing records join fields with
 * IVanConst.SPLIT_CONTENT_MESSAGE_CHAR in a fixed order. Replies from ServicesClient.SendRequest
 * are used only when the first result element contains "0000"; they are then cut on
 * RETVAL_CODE_SPLIT_CHAR, NEWLINE_SPLIT_CHAR and the field separator, and fields are read by
 * position. The registration and transaction requests send the account and encrypted password from
 * CurrentContext.ThongTinChung, so that context must be filled before they run, while the C12
 * requests use a fixed account of their own. One method posts to an HTTP endpoint with WebClient
 * instead, two others handle XML deserializing and JSON with Base64 encoding, and no state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using JALRERO.Frm;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using JALRERO.SignService;
using DataObject;
using Newtonsoft.Json;

namespace JALRERO.Frm.Models
{
    public static class IVan
    {
        /// <summary>
        /// Parses the first line of msgContent into a User, taking ten fields in order: UserId,
        /// UserName, FirstName, LastName, Email, ParentUser, OrgId, DelegateOrgList, Dept,
        /// LevelCode; fields after the tenth and all later lines are ignored.
        /// </summary>
        public static User UserStringSpilit(string msgContent)
        {
            try
            {
                User user = new User();
                // When the text has no newline separator, or its first line has no field
                // separator, an empty User is returned rather than null.
                if (msgContent.Contains(IVanConst.NEWLINE_SPLIT_CHAR))
                {
                    // char.Parse throws unless the constant is exactly one character, so every
                    // separator constant split on this way must stay a single character.
                    string[] moreInfos = msgContent.Split(char.Parse(IVanConst.NEWLINE_SPLIT_CHAR));
                    if (moreInfos[0].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                    {
                        string[] userInfos = moreInfos[0].Split(char.Parse(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
                        user.UserId = userInfos[0];
                        user.UserName = userInfos[1];
                        user.FirstName = userInfos[2];
                        user.LastName = userInfos[3];
                        user.Email = userInfos[4];
                        user.ParentUser = userInfos[5];
                        user.OrgId = userInfos[6];
                        user.DelegateOrgList = userInfos[7];
                        // Dept must be an integer string; any other text throws FormatException,
                        // which the catch below turns into a null result.
                        user.Dept = Convert.ToInt32(userInfos[8]);
                        user.LevelCode = userInfos[9];
                    }
                }
                return user;
            }
            catch (Exception ex)
            {
                // Any exception lands here, including a null msgContent or
                // IndexOutOfRangeException when the first line has fewer than ten fields; the
                // message box is shown and null returned, so callers must handle both null and an
                // empty User.
                ShowLogWinForm.ShowException_MessageBox(ex,false,"");
                return null;
            }
        }

        /// <summary>
        /// Writes a registration as one line of 22 separator-joined fields, or an empty string when
        /// dky is null; a null string property adds nothing, so its slot is empty but later
        /// positions do not shift.
        /// </summary>
        public static string GetDangKyDichVuContent(dangky_dichvu dky,string loai_quy_trinh)
        {
            // A fixed "0" goes into position 17 (index 16), while dky.NhanKetQua is appended as
            // the last field (index 21).
            string nhanKetQua = "0";
            string dangky_dichvu = string.Empty;
            if (dky!= null)
            {
                // Position is the only key: index 0 is IdCongTy, index 16 the fixed "0", index 17
                // loai_quy_trinh and index 18 TenCongTy, so inserting or reordering a field
                // changes the meaning of every later index.
                dangky_dichvu = dky.IdCongTy + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenChuTheCTS + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenToChucCKS + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoSerialCTS + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ThoiHanTuNgay.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ThoiHanDenNgay.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.Email + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoDienThoai + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.NgayDangKy.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DangHoatDong + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.LyDoNgung + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.NgayNgungDichVu.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.tenfilehoso + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.madonvi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.masothue + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.macoquanql + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + nhanKetQua + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + loai_quy_trinh + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenCongTy + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DiaChi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DiaChiLHE + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.NhanKetQua;
            }
            return dangky_dichvu;
        }

        /// <summary>
        /// Same first 19 fields as GetDangKyDichVuContent, through TenCongTy at index 18, then
        /// SoCMND, TenTinhCapCMND, NgayCapCMND, NguoiGiaoDich and DangKyID instead of the address
        /// fields and NhanKetQua, giving 24 fields.
        /// </summary>
        public static string GetDangKyDichVuContentHN(dangky_dichvu dky, string loai_quy_trinh)
        {

            string dangky_dichvu = string.Empty;
            if (dky != null)
            {
                dangky_dichvu = dky.IdCongTy + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.TenChuTheCTS + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.TenToChucCKS + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.SoSerialCTS + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.ThoiHanTuNgay.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.ThoiHanDenNgay.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.Email + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.SoDienThoai + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.NgayDangKy.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.DangHoatDong + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.LyDoNgung + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.NgayNgungDichVu.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.tenfilehoso + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.madonvi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.masothue + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.macoquanql + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + "0" + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + loai_quy_trinh + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.TenCongTy + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.SoCMND + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.TenTinhCapCMND + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.NgayCapCMND.ConvertDateToStringVN() + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.NguoiGiaoDich + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR
                   + dky.DangKyID;
            }


            return dangky_dichvu;
        }

        /// <summary>
        /// Requests the registration for id_cong_ty and builds a dangky_dichvu from the first line
        /// of reply segment [1]; null is returned whenever a check below fails.
        /// </summary>
        public static dangky_dichvu GetDangKyDichVuInfo(string id_cong_ty)
        {
            dangky_dichvu info = null;
            object[] result = null;
            byte[] binres = new byte[0];
            ServicesClient services = ServicesClient.GetServicesClient();
            services.SendRequest("im011", CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa, "5", "<DANG_KY_DICH_VU_SERVICE_KEY>",
                id_cong_ty, binres, ref result);
            // The check only looks for "0000" anywhere in the first element's text, not at a fixed
            // place.
            if (result != null && result[0].ToString().IndexOf("0000") != -1)
            {
                string retval = result[0].ToString();
                if (retval.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
                {
                    // Only segment [1] is read; if it lacks the field separator or a newline
                    // separator, info stays null and nothing is logged.
                    string[] retvals = retval.Split(char.Parse(IVanConst.RETVAL_CODE_SPLIT_CHAR));
                    if (retvals[1].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                    {
                        retval = retvals[1];
                        if (retval.Contains(IVanConst.NEWLINE_SPLIT_CHAR))
                        {
                            string[] lines = retval.Split(char.Parse(IVanConst.NEWLINE_SPLIT_CHAR));
                            if (lines[0].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                            {
                                string[] ret = lines[0].Split(char.Parse(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
                                // Index 22 is read, so at least 23 fields are required; a shorter
                                // line shows a stop message and returns null. Indexes 16 to 19 are
                                // not read by this method.
                                if (ret.Count() < 23)
                                {
                                    ZMessageNotify.OkStop("Thông tin đăng ký chưa đầy đủ", "Thông báo");
                                    return null;
                                }
                                info = new dangky_dichvu();
                                // The read order differs from the write order of
                                // GetDangKyDichVuContent, e.g. TenCongTy is read from index 1 here
                                // but written at index 18, so a written line cannot be read back
                                // with this method.
                                info.IdCongTy = ret[0];
                                info.TenCongTy = ret[1];
                                info.madonvi = ret[2];
                                info.macoquanql = ret[3];
                                info.TenChuTheCTS = ret[4];
                                info.TenToChucCKS = ret[5];
                                info.SoSerialCTS = ret[6];
                                // An empty or unparseable date falls back to DateTime.Now instead
                                // of failing; the parser runs twice for each date field.
                                info.ThoiHanTuNgay = System.StringUtil.ConvertStringToDateVN(ret[7]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[7]).Value : DateTime.Now;
                                info.ThoiHanDenNgay = System.StringUtil.ConvertStringToDateVN(ret[8]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[8]).Value : DateTime.Now;
                                info.Email = ret[9];
                                info.SoDienThoai = ret[10];
                                info.NgayDangKy = System.StringUtil.ConvertStringToDateVN(ret[11]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[11]).Value : DateTime.Now;
                                // Convert.ToBoolean accepts only "True" or "False" in any letter
                                // case; other text throws FormatException, which is not caught in
                                // this method and reaches the caller.
                                info.DangHoatDong = Convert.ToBoolean(ret[12]);
                                info.NgayNgungDichVu = System.StringUtil.ConvertStringToDateVN(ret[13]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[13]).Value : DateTime.Now;
                                info.LyDoNgung = ret[14];
                                info.masothue = ret[15];
                                // MaDonVi and CoQuanJALREROQuanLy take indexes 2 and 3 again, so
                                // they hold the same text as madonvi and macoquanql.
                                info.MaDonVi = ret[2];
                                info.CoQuanJALREROQuanLy = ret[3];
                                info.DiaChi = ret[20];
                                info.DiaChiLHE = ret[21];
                                info.NhanKetQua = ret[22];
                            }
                        }
                    }
                }
            }
            else if (result == null)
            {
                // A null result is logged as plain info text, while a non-null reply without
                // "0000" is passed whole to LogService below.
                LogFile.LogToFile(LogFileType.Info, "GetDangKyDichVuInfo: result is null", "");
            }
            else
            {
                LogFile.LogService(result, LogFileType.Service);
            }
            return info;
        }

        /// <summary>
        /// Same flow as GetDangKyDichVuInfo with another service key, but it reads indexes 16 to 21
        /// as NguoiGiaoDich, SoCMND, TenTinhCapCMND, NgayCapCMND, UserHaNoi and DangKyID and sets
        /// no address or NhanKetQua fields.
        /// </summary>
        public static dangky_dichvu GetDangKyDichVuInfoHN(string id_cong_ty)
        {

            dangky_dichvu info = null;
            object[] result = null;
            byte[] binres = new byte[0];
            ServicesClient services = ServicesClient.GetServicesClient();
            services.SendRequest("im011", CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa, "5", "<DANG_KY_DICH_VU_HN_SERVICE_KEY>",
                id_cong_ty, binres, ref result);
            if (result != null && result[0].ToString().IndexOf("0000") != -1)
            {
                string retval = result[0].ToString();
                if (retval.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
                {
                    string[] retvals = retval.Split(char.Parse(IVanConst.RETVAL_CODE_SPLIT_CHAR));
                    if (retvals[1].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                    {
                        retval = retvals[1];
                        if (retval.Contains(IVanConst.NEWLINE_SPLIT_CHAR))
                        {
                            string[] lines = retval.Split(char.Parse(IVanConst.NEWLINE_SPLIT_CHAR));
                            if (lines[0].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                            {
                                string[] ret = lines[0].Split(char.Parse(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
                                // Index 21 is the last read, so 22 fields suffice here: a 22-field
                                // line is accepted and a 21-field line stops with the message.
                                if (ret.Count()<22)
                                {
                                    ZMessageNotify.OkStop("Thông tin đăng ký chưa đầy đủ", "Thông báo");
                                    return null;
                                }
                                info = new dangky_dichvu();
                                info.IdCongTy = ret[0];
                                info.TenCongTy = ret[1];
                                info.madonvi = ret[2];
                                info.macoquanql = ret[3];
                                info.TenChuTheCTS = ret[4];
                                info.TenToChucCKS = ret[5];
                                info.SoSerialCTS = ret[6];
                                info.ThoiHanTuNgay = System.StringUtil.ConvertStringToDateVN(ret[7]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[7]).Value : DateTime.Now;
                                info.ThoiHanDenNgay = System.StringUtil.ConvertStringToDateVN(ret[8]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[8]).Value : DateTime.Now;
                                info.Email = ret[9];
                                info.SoDienThoai = ret[10];
                                info.NgayDangKy = System.StringUtil.ConvertStringToDateVN(ret[11]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[11]).Value : DateTime.Now;
                                info.DangHoatDong = Convert.ToBoolean(ret[12]);
                                info.NgayNgungDichVu = System.StringUtil.ConvertStringToDateVN(ret[13]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[13]).Value : DateTime.Now;
                                info.LyDoNgung = ret[14];
                                info.masothue = ret[15];
                                info.MaDonVi = ret[2];
                                info.CoQuanJALREROQuanLy = ret[3];
                                info.NguoiGiaoDich = ret[16];
                                info.SoCMND = ret[17];
                                info.TenTinhCapCMND = ret[18];
                                info.NgayCapCMND = System.StringUtil.ConvertStringToDateVN(ret[19]).HasValue ? System.StringUtil.ConvertStringToDateVN(ret[19]).Value : DateTime.Now;
                                info.UserHaNoi = ret[20];
                                info.DangKyID = ret[21];
                            }
                        }
                    }
                }
            }
            else
            {
                // Unlike GetDangKyDichVuInfo, a null result is also handed to LogService rather
                // than logged separately.
                LogFile.LogService(result, LogFileType.Service);
            }
            return info;
        }
        /// <summary>
        /// Sends MessageId, ma_cq_bhxhhn and the formatted TimeSend as one separator-joined string
        /// and returns reply segment [1] after Base64Decode, or null when the reply lacks "0000" or
        /// the code separator.
        /// </summary>
        public static string GetTransactionInfo(string MessageId, string ma_cq_bhxhhn, DateTime TimeSend)
        {
            object[] result = null;
            byte[] binres = new byte[0];
            string send_message_content;
            send_message_content = MessageId + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + ma_cq_bhxhhn + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + TimeSend.ConvertDateToStringVN();
            ServicesClient services = ServicesClient.GetServicesClient();
            services.SendRequest("im011", CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa, "5", "<TRANSACTION_INFO_SERVICE_KEY>",
                send_message_content, binres, ref result);
            if (result != null && result[0].ToString().IndexOf("0000") != -1)
            {
                string ret = result[0].ToString();
                if (ret.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
                {
                    // This reply is read at index 1, while the C12 requests below read index 2.
                    return ret.Split(char.Parse(IVanConst.RETVAL_CODE_SPLIT_CHAR))[1].Base64Decode();
                }
            }
            return null;
        }
        /// <summary>
        /// Lists C12 notices for toChucID and nam: reply segment [2] is Base64 text holding a JSON
        /// array of ThongBaoC12HN, each mapped to a C12 with ID, Month, Year and Filename.
        /// </summary>
        public static List<C12> GetListC12(string toChucID, string nam)
        {
            List<C12> c12List = new List<C12>();
            try
            {
                object[] result = null;
                string send_message_content;
                send_message_content = toChucID + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + nam;
                ServicesClient services = ServicesClient.GetServicesClient();
                // Uses its own fixed account instead of CurrentContext, so this call does not
                // depend on the signed-in user.
                string ad_diachi = "thongbao_c12_get";
                string ad_uusinh = "<SERVICE_PASSWORD>";
                byte[] binres = new byte[0];
                services.SendRequest("im011", ad_diachi, ad_uusinh, "5", "<THONG_BAO_C12_SERVICE_KEY>",
                  send_message_content, binres, ref result);
                if (result != null && result[0].ToString().IndexOf("0000") != -1)
                {
                    string retVal = result[0].ToString();
                    if (retVal.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
                    {
                        retVal = retVal.Split(char.Parse(IVanConst.RETVAL_CODE_SPLIT_CHAR))[2].Base64Decode();
                        // A JSON "null" gives a null srv, and the foreach then throws
                        // NullReferenceException, which is caught below.
                        var srv = JsonConvert.DeserializeObject<List<ThongBaoC12HN>>(retVal);
                        foreach (var ss in srv)
                        {
                            c12List.Add(new C12()
                            {
                                ID = ss.id,
                                Month = ss.thang,
                                Year = ss.nam,
                                Filename = ss.ten_file_ho_so
                            });
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // Exceptions are only logged, and items added before the failure stay in the list,
                // so the result may be empty or partial but is never null.
                ex2.LogExceptionToFile();
            }
            return c12List;
        }
        /// <summary>
        /// Lấy thông tin C12 từ BNH
        /// </summary>
        /// <param name="ma_quan">Mã quận</param>
        /// <param name="ma_don_vi">Mã đơn vị</param>
        /// <param name="nam">Năm</param>
        /// <param name="thang">Tháng </param>
        /// <returns>Nội dung</returns>
        public static C12 GetItemC12BNH(string ma_quan, string ma_don_vi, string nam, string thang, string ma_tinh = "27")
        {
            string result = "";
            string[] str1;
            C12 c12 = new C12();
            try
            {
                using (System.Net.WebClient w = new System.Net.WebClient())
                {
                    // The path is sent as the request body, not as part of the address; only
                    // "api/c12" is joined to BaseAddress.
                    string url = "/MaDonVi/" + ma_don_vi + "/MaTinh/" + ma_tinh + "/MaQuan/" + ma_quan + "/Thang/" + thang + "/Nam/" + nam + "/";
                    w.BaseAddress = "https://c12.example/";
                    w.Headers.Add("token", "<C12_API_TOKEN>");
                    // The body is encoded with the system default code page, but the reply is
                    // decoded as ASCII, so any reply byte above 127 becomes '?'.
                    result = Encoding.ASCII.GetString(w.UploadData("api/c12", "POST", Encoding.Default.GetBytes(url)));
                    // Every U+0005 character is removed before the prefix check, wherever it
                    // appears.
                    result = result.Replace("\u0005", string.Empty);
                    // Only a reply starting with "00" is used: "00|abc|x" sets Filecontent to
                    // "abc", while "00" alone leaves Filecontent unassigned.
                    if (result.StartsWith("00"))
                    {
                        str1 = result.Split('|');
                        if (str1.Length > 1)
                        {
                            c12.Filecontent = str1[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network or HTTP errors are only logged, and the C12 is returned without
                // Filecontent set.
                ex.LogExceptionToFile();
            }

            return c12;
        }

        /// <summary>
        /// Fetches one C12 by idC12HN with the same fixed account and stores reply segment [2] as
        /// it arrives, without the Base64 decoding that GetListC12 applies.
        /// </summary>
        public static C12 GetItemC12_HN(string idC12HN)
        {
            C12 c12 = new C12();
            try
            {
                object[] result = null;
                string send_message_content = idC12HN;
                ServicesClient services = ServicesClient.GetServicesClient();
                string ad_diachi = "thongbao_c12_get";
                string ad_uusinh = "<SERVICE_PASSWORD>";
                byte[] binres = new byte[0];
                services.SendRequest("im011", ad_diachi, ad_uusinh, "5", "<C12_HN_SERVICE_KEY>",
                   send_message_content, binres, ref result);
                if (result != null && result[0].ToString().IndexOf("0000") != -1)
                {
                    string ret = result[0].ToString();
                    if (ret.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
                    {
                        string[] srvList = ret.Split(char.Parse(IVanConst.RETVAL_CODE_SPLIT_CHAR));
                        c12.Filecontent = srvList[2];
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and an empty C12 is returned, never null.
                ex.LogExceptionToFile();
            }
            return c12;
        }
        /// <summary>
        /// Reads inputString as XML into a T with XmlSerializer; Convert.ChangeType then needs the
        /// deserialized object to already be a T or convertible to it.
        /// </summary>
        public static T Deserializer<T>(string inputString)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                System.IO.StringReader sr = new System.IO.StringReader(inputString);
                return (T)Convert.ChangeType(serializer.Deserialize(sr), typeof(T));
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
                // For a reference type T, Convert.ChangeType(null, typeof(T)) gives null, so
                // callers see null after the failure is logged.
                return (T)Convert.ChangeType(null, typeof(T));
            }
        }

        /// <summary>
        /// Serializes register to JSON with JavaScriptSerializer and returns that JSON after the
        /// Base64Encode extension.
        /// </summary>
        public static String GetFirstRegisterHNContent(FirstRegisterHN register)
        {
            string retVal = String.Empty;
            JavaScriptSerializer jss = new JavaScriptSerializer();
            // Raising MaxJsonLength keeps Serialize from throwing InvalidOperationException when a
            // large registration exceeds the serializer's default length limit.
            jss.MaxJsonLength = int.MaxValue;
            return jss.Serialize(register).Base64Encode();
        }
    
    }
}
