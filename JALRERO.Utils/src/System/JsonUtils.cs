/*
 * Reads and writes JSON with JavaScriptSerializer, to and from files and strings. The file readers
 * and GetFromString use one shared serializer with no converters, and the writers each create
 * their own plain serializer, so DateTime values keep the serializer's default form on those
 * paths. Deserialize, Serialize and DeserializeFromFile instead register
 * DataObjectJavaScriptConverter, so DateTime values travel as {"__edatetime__": "dd/MM/yyyy
 * HH:mm:ss"} objects. A missing file makes the single-object readers throw, while
 * GetFileListObjectJson returns an empty list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Script.Serialization;
using JALRERO.Utils;

namespace System
{
    public static class JsonUtils
    {
        /// <summary>
        /// CHuyên đổi đối tượng thành json
        /// </summary>
        private static readonly JavaScriptSerializer js = new JavaScriptSerializer();

        /// <summary>
        /// Matches the text pattern that the converters in Json.cs write and parse.
        /// </summary>
        public const string VN_Format ="dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// Lấy đối tượng json 'T' từ file_name
        /// </summary>
        public static T GetFileObjectJson<T>(string pathJson)
        {
            // A missing path throws a plain Exception carrying the path rather than returning
            // default(T).
            if (!File.Exists(pathJson))
            {
                throw new Exception("JsonUtils -> GetFileObjectJson - PAth không tồn = tại: " + pathJson);
            }

            string stringJson = File.ReadAllText(pathJson);
            return js.Deserialize<T>(stringJson);
        }

        /// <summary>
        /// Lấy danh sách đối tượng từ file json 
        /// </summary>
        public static List<T> GetFileListObjectJson<T>(this string filePath)
        {
            List<T> lstRet = new List<T>();
            if (File.Exists(filePath))
            {
                // An existing file must hold a JSON array, which is read as List<T> and copied
                // into the new list.
                lstRet.AddRange(GetFileObjectJson<List<T>>(filePath));
            }
            return lstRet;
        }

        /// <summary>
        /// Lấy danh sách đối tượng json 'T' từ 1 đoạn string json
        /// </summary>
        public static List<T> GetFromString<T>(this string stringJson)
        {
            List<T> lstRet = new List<T>();
            // Returns the deserialized list directly, so the input must be a JSON array.
            return js.Deserialize<List<T>>(stringJson);
        }

        public static void WriteListObject<T>(List<T> lstT, string duongDan)
        {
            string thuMuc = Path.GetDirectoryName(duongDan);
            if (!string.IsNullOrEmpty(thuMuc) && !Directory.Exists(thuMuc))
            {
                Directory.CreateDirectory(thuMuc);
            }

            // An existing file is cut to zero length and its handle closed, and File.WriteAllText
            // then writes the new content into it, creating the file if it is absent.
            if (File.Exists(duongDan))
            {
                File.Create(duongDan).Close();
            }

            // This new serializer has no converters, so DateTime values use the serializer's
            // default date form rather than the __edatetime__ object.
            JavaScriptSerializer js = new JavaScriptSerializer();
            string JSON = js.Serialize(lstT);
            File.WriteAllText(duongDan, JSON);
        }

        /// <summary>
        /// Follows the same steps as WriteListObject, but for any single value.
        /// </summary>
        public static void WriteObject<T>(T lstT, string duongDan)
        {
            string thuMuc = Path.GetDirectoryName(duongDan);
            if (!string.IsNullOrEmpty(thuMuc) && !Directory.Exists(thuMuc))
            {
                Directory.CreateDirectory(thuMuc);
            }

            if (File.Exists(duongDan))
            {
                File.Create(duongDan).Close();
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            string JSON = js.Serialize(lstT);
            File.WriteAllText(duongDan, JSON);
        }


        /// <summary>
        /// Builds an en-GB culture with SA/CH as the AM/PM designators, dd/MM/yyyy short dates, "."
        /// grouping, "," decimals, zero decimal digits and "đ" as the currency symbol; with it,
        /// 1234567 formatted with "N" reads 1.234.567.
        /// </summary>
        private static CultureInfo CultureInfo()
        {
            CultureInfo rootCulture = new CultureInfo("en-GB");
            {
                rootCulture.DateTimeFormat.AMDesignator = "SA";
            };
            {
                rootCulture.DateTimeFormat.PMDesignator = "CH";
                rootCulture.DateTimeFormat.DateSeparator = "/";
                rootCulture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
                rootCulture.NumberFormat.CurrencyGroupSeparator = ".";
                rootCulture.NumberFormat.CurrencyDecimalDigits = 0;
                rootCulture.NumberFormat.CurrencySymbol = "đ";
                rootCulture.NumberFormat.CurrencyDecimalSeparator = ",";
                rootCulture.NumberFormat.PercentDecimalSeparator = ",";
                rootCulture.NumberFormat.PercentGroupSeparator = ".";
                rootCulture.NumberFormat.NumberGroupSeparator = ".";
                rootCulture.NumberFormat.NumberDecimalDigits = 0;
                rootCulture.NumberFormat.NumberDecimalSeparator = ",";
            }
            return rootCulture;
        }

        /// <summary>
        /// Deserialize từ chuỗi dataJson (có độ sâu dữ liệu)
        /// </summary>
        public static T Deserialize<T>(string dataJson)
        {
            // Writes a log entry on every call, before any parsing and whatever the input.
            LogFile.LogToFile(LogFileType.EXCEPTION,"Deserialize","");
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // With the converter registered, an object like {"__edatetime__": "..."} bound to a
            // DateTime member becomes a DateTime, built from either dd/MM/yyyy HH:mm:ss text or a
            // tick count.
            serializer.RegisterConverters(new DataObjectJavaScriptConverter[] { new DataObjectJavaScriptConverter() });
            return serializer.Deserialize<T>(dataJson);
        }
        /// <summary>
        /// Serialize từ dataJson (có độ sâu dữ liệu)
        /// </summary>
        public static string Serialize<T>(T dataJson)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Each DateTime is written as {"__edatetime__": "dd/MM/yyyy HH:mm:ss"}, which
            // Deserialize reads back; seconds are kept but fractions of a second are dropped.
            serializer.RegisterConverters(new DataObjectJavaScriptConverter[] { new DataObjectJavaScriptConverter() });
            return serializer.Serialize(dataJson);
        }

        /// <summary>
        /// Deserialize từ file dữ liệu Json
        /// </summary>
        public static T DeserializeFromFile<T>(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("JsonUtils -> GetFileObjectJson - PAth không tồn = tại: " + filePath);
            }
            else
            {
                string fileContent = File.ReadAllText(filePath);
                // Goes through Deserialize, so the converter and the log entry apply here, unlike
                // in GetFileObjectJson.
                return Deserialize<T>(fileContent);
            }
        }

    }
}
