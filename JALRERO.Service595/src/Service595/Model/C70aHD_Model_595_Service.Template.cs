/*
 * Builds text and row skeletons for C70aHD_595_Model. ChangferData reads a format string from a
 * dmNhomHuong property chosen by name, assembles text from the model properties that string names,
 * and writes the result into another model property. It resolves every name by reflection at run
 * time, so a name in the format string that matches no property simply contributes nothing.
 * GenerateTemplate reads no data and returns a freshly built, fixed list of header and detail rows
 * grouped by LoaiCheDo.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        /// <summary>
        /// keyC70a must name a writable property of c70A_HD_model that accepts a string, because
        /// the final SetValue runs without a null check once the early returns are passed.
        /// </summary>
        protected void ChangferData(dmNhomHuong dmNhomHuong, string KeyColumn, C70aHD_595_Model c70A_HD_model, string keyC70a)
        {
            // keyC70a is left untouched when KeyColumn names no property of dmNhomHuong, names a
            // non-string one, or that property holds null.
            PropertyInfo Property = dmNhomHuong.GetType().GetProperty(KeyColumn);
            if (Property == null)
                return;
            if (Property.PropertyType != typeof(string))
                return;

            object Value = Property.GetValue(dmNhomHuong, null);
            if (Value == null)
                return;

            List<string> listValue = new List<string>();
            // A value containing "0|1" is split on every '|' into segments, so "0|1|HoTen" gives
            // "0", "1" and "HoTen". Any other value, even one with '|' elsewhere such as
            // "HoTen|STT_Str", stays a single segment.
            if (Value.ToString().Contains("0|1"))
            {
                var splStr = Value.ToString().Split('|');
                listValue.AddRange(splStr.ToList());
            }
            else
            {
                listValue.Add(Value.ToString());
            }

            string valueFixed = string.Empty;
            int countHeader = 0;

            foreach (var item in listValue)
            {
                // val and dicCell are fresh for each segment, so nothing carries over from one
                // segment to the next.
                var val = string.Empty;
                var dicCell = new Dictionary<string, string>();

                // A segment containing "neu~huong~" is split on '~', and each piece is tried in
                // turn as a property name of the model. Pieces that name no property, or a
                // property holding null, are passed over.
                if (item.Contains("neu~huong~"))
                {
                    var splStr = item.Split('~');
                    var valueFound = string.Empty;
                    for (int tangLup = 0; tangLup < splStr.Length; tangLup++)
                    {
                        var valueTangLup = splStr[tangLup];
                        // Once a non-blank value is found the remaining pieces are skipped, so the
                        // first non-blank value wins; a blank value is kept only until a later
                        // piece overwrites it. Example: "neu~huong~HoTen~STT_Str" with HoTen null
                        // and STT_Str "4" gives "4", unless the model has properties named neu or
                        // huong.
                        if (!string.IsNullOrWhiteSpace(valueFound))
                            continue;

                        var valueFind = c70A_HD_model.GetType().GetProperty(valueTangLup);
                        if (valueFind == null)
                            continue;

                        var valueProperty = valueFind.GetValue(c70A_HD_model, null);
                        if (valueProperty == null)
                            continue;

                        valueFound = valueProperty.ToString();
                    }
                    // This branch leaves dicCell empty, so the lookup below is skipped and val is
                    // just the value found, with no label.
                    val += valueFound;
                }
                else if (item.Contains("KeyColumn="))
                {
                    // A "KeyColumn=" segment is split on '=': the part before '=' is the model
                    // property to read and the part after is a label put in front. With any count
                    // of '=' other than one, nothing is added, val stays empty and the segment is
                    // dropped.
                    var splStr = item.Split('=');
                    if (splStr.Count() == 2)
                        dicCell.Add(splStr[0], splStr[1]);
                }
                else
                {
                    // A plain segment is itself the property name, with an empty label. Segments
                    // such as "0" or "1" cannot be C# property names, so they add nothing.
                    dicCell.Add(item, "");
                }

                if (dicCell.Count == 1)
                {
                    var itemDic = dicCell.FirstOrDefault();
                    var propertyCell = c70A_HD_model.GetType().GetProperty(itemDic.Key);
                    if (propertyCell != null)
                    {
                        var valueCell = propertyCell.GetValue(c70A_HD_model, null);
                        // Null values and values that are blank after trimming add nothing.
                        if (valueCell != null && !string.IsNullOrWhiteSpace(valueCell.ToString().Trim()))
                        {
                            // A non-blank label is joined by a comma: label "L" and value "5" give
                            // "L,5", while an empty label gives just "5".
                            val += dicCell[itemDic.Key]
                                + (string.IsNullOrWhiteSpace(dicCell[itemDic.Key]) ? "" : ",")
                                + valueCell.ToString();
                        }
                    }
                }

                countHeader++;

                // Segments that produced no text are skipped, so no empty parts appear between the
                // ';' separators.
                if (string.IsNullOrWhiteSpace(val))
                    continue;

                // Parts are joined with ';', so "ABC" and "4" give "ABC;4".
                if (!string.IsNullOrEmpty(valueFixed))
                    valueFixed += ";";
                valueFixed += val;
            }

            // If every segment came out blank, the property is set to the empty string rather than
            // left as it was.
            c70A_HD_model.GetType().GetProperty(keyC70a).SetValue(c70A_HD_model, valueFixed, null);
        }

        /// <summary>
        /// Rows follow a fixed order: a lettered header for each LoaiCheDo ("A" for "1", "B" for
        /// "2", "C" for "3"), then sub-rows labelled with roman numerals, digits or "a)". Most
        /// sub-rows carry a MaNhomHuong code, and most are followed by a "- Phần Ngày" row that
        /// sets no MaNhomHuong. That gives 7 rows for "1", 21 for "2" and 7 for "3", 35 in all.
        /// Some rows set MaNhomHuong to "" while others leave it out.
        /// </summary>
        public List<C70aHD_595_Model> GenerateTemplate()
        {
            // sdf is the literal "1ldn2"; every row gets this same LoaiDeNghi, and sdf.ToString()
            // returns the same string.
            var sdf = "1" + "ldn" + "2";
            // Each call builds new row objects in a new list, so a caller may change or reorder
            // the result without affecting later calls.
            return new List<Core595.Model.C70aHD_595_Model>
            {
                new Core595.Model.C70aHD_595_Model
                {
                     // STT_Str carries the row label, "" for the detail rows, and HoTen the row
                     // caption. LoaiCheDo is written with int.ToString, so 1.ToString() gives "1".
                     STT_Str = "A",
                     HoTen = "Chế độ ốm đau",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "I",
                     HoTen =  "Đối với bản thân",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString(),
                     MaNhomHuong = "C70aHD_1_1_ban_than"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "II",
                     HoTen =  "Đối với con ốm",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString(),
                     MaNhomHuong = "C70aHD_1_2_ban_than"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "3",
                     HoTen =  "",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString(),
                     MaNhomHuong = ""
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 1.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "B",
                     HoTen =  "Chế độ thai sản",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "I",
                     HoTen =  "Khám thai + sẩy thai, nạo, hút thai",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_1_1"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "II",
                     HoTen =  "Nghỉ đẻ, khi sinh con",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_2"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "3",
                     HoTen =  "Khi sinh đôi trở lên",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "a)",
                     HoTen =  "Từ hai con trở lên",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_2_Sinh_doi"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "a)",
                     HoTen =  "",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = ""
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "a)",
                     HoTen =  "Mẹ chết sau khi sinh",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = ""
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "a)",
                     HoTen =  "",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = ""
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "III",
                     HoTen =  "Khi con ốm, lao, bệnh, tai nạn",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_3firstMonth"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "IV",
                     HoTen =  "Khi nghỉ thực hiện các biện",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_4"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "V",
                     HoTen =  "Khi mang thai hộ",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_4_Sinh_thai_ho"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "VI",
                     HoTen =  "Khi nhận nuôi con nuôi",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = ""
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "VII",
                     HoTen =  "Khi, thựchiện các biện pháp tránh thai",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString(),
                     MaNhomHuong = "C70aHD_2_1_Bien_phap_tranh_thai"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 2.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "C",
                     HoTen =  "Chế độ dưỡng sức phục hồi sức lao động",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "I",
                     HoTen =  "Dưỡng sức thường xuyên",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString(),
                     MaNhomHuong = "C70aHD_3_1_Duong_suc_thuong_xuyen"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "II",
                     HoTen =  "Điều trị phục hồi chức năng",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString(),
                     MaNhomHuong = "C70aHD_3_2_Dieu_tri_phuc_hoi_chuc_nang"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString()
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "3",
                     HoTen =  "Dưỡng sức phục hồi sức khỏe",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString(),
                     MaNhomHuong = "C70aHD_3_3_Duong_suc_phuc_hoi_suc_khoe"
                },
                new Core595.Model.C70aHD_595_Model
                {
                     STT_Str = "",
                     HoTen =  "- Phần Ngày",
                     LoaiDeNghi = sdf.ToString(),
                     LoaiCheDo = 3.ToString()
                },

            };
        }
    }
}
