// Stand-in for the gateway's look-up functions (the real registry of insured persons and of sick-leave certificates
// can't be had here), written from what the client (JALRERO.Utils.Gateway ConnectGateway.GetTraCuuMaSoJalreroTheoTieuChi,
// TraCuuGiayChungNhanNghiViecHuongJALRERO) sends and parses. It answers from its own records in the store:
//   "insured":      { hoTen, ngaySinh, gioiTinh, maTinh, maHuyen, maXa, maSoJalrero, trangThai }
//   "sick_leave":   { maSoJalrero, tuNgay, denNgay, soSeri, noiDung: [17 fields as the certificate screen shows them] }
// Records can be loaded from a JSON file { "insured": [...], "sick_leave": [...] } with --lookups <file>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GatewayServer
{
    public partial class GatewayFunctions
    {
        // Function codes of the look-ups (ConnectGateway static constructor)
        public const string LookupInsuredNumber = "[2326]";
        public const string LookupSickLeave = "[2626]";
        public const string LookupSickLeaveBySerial = "[2646]";

        // errorCode of a look-up answer: "0" found, "1" no insured person matches the criteria
        private const string Found = "0";
        private const string NotFound = "1";

        private string Lookup(string functionCode, string content)
        {
            switch (functionCode)
            {
                case LookupInsuredNumber:
                    return FindInsuredNumbers(content);
                case LookupSickLeave:
                case LookupSickLeaveBySerial:
                    return FindSickLeave(content.Split(new[] { ContentSplit }, StringSplitOptions.None), functionCode == LookupSickLeaveBySerial);
            }
            return null;
        }

        /// <summary>content: Base64(JSON list of TST_GetMaSoJalreroTheoTieuChi_IN_TYPE); one answer per criteria, in order.</summary>
        private string FindInsuredNumbers(string content)
        {
            List<Dictionary<string, object>> criteria = FromJson<List<Dictionary<string, object>>>(content);
            List<Dictionary<string, object>> insured = store.Read(() => store.Records("insured").ToList());
            var answers = criteria.Select(c =>
            {
                Dictionary<string, object> person = insured.FirstOrDefault(p => Same(p, c, "hoTen") && SameBirthDate(p, c) && Same(p, c, "gioiTinh")
                    && Same(p, c, "maTinh") && (IsEmpty(c, "maHuyen") || Same(p, c, "maHuyen")) && (IsEmpty(c, "maXa") || Same(p, c, "maXa")));
                return new Dictionary<string, object>
                {
                    { "LaoDongID", Text(c, "LaoDongID") },
                    { "Successful", new Dictionary<string, object>
                        {
                            { "MaSoJalrero", new Dictionary<string, object> { { "Text", person == null ? "" : Text(person, "maSoJalrero") } } },
                            { "TrangThai", new Dictionary<string, object> { { "Text", person == null ? "" : Text(person, "trangThai") } } },
                            { "ErrorCode", new Dictionary<string, object> { { "Text", person == null ? NotFound : Found } } }
                        }
                    }
                };
            }).ToList();
            return Ok(Json(answers));
        }

        /// <summary>content "maSo*tuNgay*denNgay" or, by serial, "maSo*soSeri"; answers Base64 of the 17 fields joined by '`'.</summary>
        private string FindSickLeave(string[] parts, bool bySerial)
        {
            Dictionary<string, object> certificate = store.Read(() => store.Records("sick_leave").FirstOrDefault(r => Text(r, "maSoJalrero") == parts[0]
                && (bySerial ? parts.Length > 1 && Text(r, "soSeri") == parts[1] : parts.Length > 2 && Text(r, "tuNgay") == parts[1] && Text(r, "denNgay") == parts[2])));
            if (certificate == null)
            {
                return "ERROR" + Split + "Không tìm thấy giấy chứng nhận";
            }
            string fields = string.Join("`", ((IEnumerable)certificate["noiDung"]).Cast<object>().Select(f => Convert.ToString(f)));
            return Ok(Convert.ToBase64String(Encoding.UTF8.GetBytes(fields)));
        }

        /// <summary>Birth dates as the screens send them: "dd/MM/yyyy", "MM/yyyy", "yyyy" or the household look-up's
        /// "yyyyMMdd" / "yyyyMM" (FTraCuuHoGiaDinh.GetKQTraCuu).</summary>
        private static bool SameBirthDate(Dictionary<string, object> record, Dictionary<string, object> criteria)
        {
            return Same(record, criteria, "ngaySinh") || BirthDate(Text(record, "ngaySinh")) == BirthDate(Text(criteria, "ngaySinh"));
        }

        private static string BirthDate(string value)
        {
            string[] parts = (value ?? "").Trim().Split('/');
            return parts.Length > 1 ? string.Concat(parts.Reverse()) : (value ?? "").Trim();
        }

        private static bool IsEmpty(Dictionary<string, object> record, string key)
        {
            return string.IsNullOrWhiteSpace(Text(record, key));
        }

        private static bool Same(Dictionary<string, object> a, Dictionary<string, object> b, string key)
        {
            return string.Equals((Text(a, key) ?? "").Trim(), (Text(b, key) ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Adds the look-up records of a JSON file { kind: [records] } to the store.</summary>
        public static void ImportLookups(GatewayStore store, string path)
        {
            Dictionary<string, List<Dictionary<string, object>>> kinds =
                store.Json.Deserialize<Dictionary<string, List<Dictionary<string, object>>>>(File.ReadAllText(path, Encoding.UTF8));
            store.Change(() =>
            {
                foreach (KeyValuePair<string, List<Dictionary<string, object>>> kind in kinds)
                {
                    store.Records(kind.Key).AddRange(kind.Value);
                }
                return kinds.Count;
            });
        }
    }
}
