/*
 * Calls a remote HTTP service whose address comes from app settings and turns its reply into a
 * MessageReturn. Each public method puts its location codes and period into a ParamC12, serializes
 * that to JSON inside a MessageInput naming the remote method, and hands the outer JSON string to
 * GrabDataC12. GrabDataC12 posts the string, Base64-decodes the reply and maps it to either a
 * payload or a message.
 */
using JALRERO.Utils.C12;
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace JALRERO.Utils
{
    public static class C12Service
    {
        /// <summary>
        /// One static serializer is reused for both the inner parameters and the outer envelope.
        /// </summary>
        private static JavaScriptSerializer js = new JavaScriptSerializer();

        /// <summary>
        /// The argument is cast to string before sending, so any other type fails with
        /// InvalidCastException.
        /// </summary>
        private static MessageReturn GrabDataC12(object c)
        {
            WebClient wc = null;
            try
            {
                // These enum models turn a failure code in the reply into its ValueString.
                var lstEnums = Enum.EnumHelper.GetEnumListModels<EMessage>();
                wc = new WebClient();
                // NoCacheNoStore makes each call reach the server instead of reusing a cached
                // reply.
                wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                // The service address and its key header are settings (C12ServiceURL, C12ServiceHeader, C12ServiceKey)
                wc.BaseAddress = ConfigurationManager.AppSettings["C12ServiceURL"];
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["C12ServiceHeader"]))
                    wc.Headers.Add(ConfigurationManager.AppSettings["C12ServiceHeader"], ConfigurationManager.AppSettings["C12ServiceKey"]);
                // Posts to the base address with an empty relative path, reads the reply as UTF-8,
                // removes every "Data=" and Base64-decodes the rest.
                string x = StringUtil.Base64Decode(Encoding.UTF8.GetString(wc.UploadData("", "POST", Encoding.Default.GetBytes((string)c))).Replace("Data=", ""));
                if (x.Contains("|"))
                {
                    var arrs = x.Split('|');
                    // A reply such as "ThanhCong|payload" gives OutObject "payload"; any text
                    // after a second '|' is dropped.
                    if (x.StartsWith(EMessage.ThanhCong.ToString()))
                    {
                        return new MessageReturn()
                        {
                            OutObject = arrs[1]
                        };
                    }
                    else
                    {
                        // For a failed reply, the text before the first '|' is matched against
                        // EMessage names.
                        return new MessageReturn()
                        {
                            OutMessage = lstEnums.FirstOrDefault(l => l.Name == arrs[0]).ValueString
                        };
                    }
                }
                else
                {
                    // A decoded reply with no '|' is reported as a structure error.
                    return new MessageReturn()
                    {
                        OutMessage = Enum.EnumHelper.GetDescription(EMessage.DuLieuTraVeSaiCauTruc)
                    };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (wc != null) wc.Dispose();
            }
        }

        public static MessageReturn GetByListC12(string ma_tinh, string ma_huyen, string ma_don_vi, int nam)
        {
            try
            {
                // The list request always sends thang as 1 and an empty tai_khoan.
                ParamC12 r = new ParamC12()
                {
                    ma_tinh = ma_tinh,
                    ma_huyen = ma_huyen,
                    ma_don_vi = ma_don_vi,
                    nam = nam,
                    thang = 1,
                    tai_khoan = ""
                };
                // Params carries JSON text, so the outer serialization embeds it as an escaped
                // string.
                MessageInput i = new MessageInput()
                {
                    Method = "GetListC12",
                    Params = js.Serialize(r)
                };
                return GrabDataC12(js.Serialize(i));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static MessageReturn GetFileC12(string ma_tinh, string ma_huyen, string ma_don_vi, int nam, int thang)
        {
            try
            {
                ParamC12 r = new ParamC12()
                {
                    ma_tinh = ma_tinh,
                    ma_huyen = ma_huyen,
                    ma_don_vi = ma_don_vi,
                    nam = nam,
                    thang = thang,
                    tai_khoan = ""
                };
                MessageInput i = new MessageInput()
                {
                    Method = "GetFileC12",
                    Params = js.Serialize(r)
                };
                return GrabDataC12(js.Serialize(i));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
