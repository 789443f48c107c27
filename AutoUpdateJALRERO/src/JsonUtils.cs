using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace AutoUpdateJALRERO
{
    public class JsonUtils
    {
        /// <summary>
        /// Parse json
        /// </summary>
        public static T GetObjectJson<T>(string pathJson)
        {
            if (!File.Exists(pathJson))
            {
                throw new Exception("Đường dẫn không hợp lệ : " + pathJson);
            }

            string objJson = File.ReadAllText(pathJson);

            System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();

            return js.Deserialize<T>(objJson);
        }

        /// <summary>
        /// Lấy danh sách các đối tượng từ file
        /// </summary>
        public static List<T> GetFromFile<T>(string filePath)
        {
            List<T> lstT = new List<T>();
            if (File.Exists(filePath)) lstT.AddRange(GetObjectJson<List<T>>(filePath));

            return lstT;
        }

        /// <summary>
        /// Ghi đối tượng ra file
        /// </summary>
        public static void WriteObject<T>(List<T> lstT, string duongDan)
        {
            //tạo thư mục nếu thư mục không tồn tại            
            string folder = Path.GetDirectoryName(duongDan);

            if (folder!=null && !Directory.Exists(folder)) Directory.CreateDirectory(folder);

            // nếu file tồn tại thì tạo file mới thay cái cũ
            if (File.Exists(duongDan)) File.Create(duongDan).Close();

            // sử dụng này JavaScriptSerializer để chuyển đối tượng obj thành  objJson  rồi cho ra file.
            JavaScriptSerializer js = new JavaScriptSerializer();

            string objJson = js.Serialize(lstT);

            File.WriteAllText(duongDan, objJson);
        }
    }
}
