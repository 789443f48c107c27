using System;
using System.Data;
using JALRERO.Utils;
using Newtonsoft.Json;

namespace JALRERO.Frm
{
    /// <summary>
    /// C12 notices (payment notices of a unit for a month) from the C12 service (JALRERO.Utils.Gateway C12Service).
    /// </summary>
    public static class API_Service
    {
        /// <summary>
        /// Rows of the C12 notice of a unit for a month, as a table (one column per field of the service's rows,
        /// MaDonVi among them); null when the service has no notice for them.
        /// </summary>
        /// <param name="maCQBHXH">District of the managing agency</param>
        public static DataTable GetC12(string maCQBHXH, string maDonVi, string thang, string nam)
        {
            string maTinh = CurrentContext.ThongTinChung == null ? "" : CurrentContext.ThongTinChung.MaTinhThanh;
            MessageReturn result = C12Service.GetFileC12(maTinh, maCQBHXH, maDonVi, int.Parse(nam), int.Parse(thang));
            if (result == null || result.OutObject == null)
            {
                if (result != null && !string.IsNullOrEmpty(result.OutMessage))
                {
                    LogFile.LogToFile(LogFileType.Service, result.OutMessage, "");
                }
                return null;
            }
            return JsonConvert.DeserializeObject<DataTable>(result.OutObject.ToString());
        }
    }
}
