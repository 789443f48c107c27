using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Model
{
    /// <summary>
    /// Mức lương cơ sở và thời gian áp dụng (đọc từ Config\LuongCoSo.json, như TyLeDong).
    /// </summary>
    public class LuongCoSo
    {
        public string _SoTien { set; get; }
        public double SoTien { set { _SoTien = value.ToString(); } get { return StringUtil.ConvertStringToDoubleVN(_SoTien) ?? 0; } }
        public string _ThoiGianBatDau { set; get; }
        public DateTime ThoiGianBatDau { set { _ThoiGianBatDau = value.ToString(); } get { return StringUtil.ConvertStringToDateVN(_ThoiGianBatDau) ?? DateTime.Now; } }
        public string _ThoiGianKetThuc { set; get; }
        public DateTime? ThoiGianKetThuc { set { _ThoiGianKetThuc = value.ToString(); } get { return StringUtil.ConvertStringToDateVN(_ThoiGianKetThuc); } }
    }

    /// <summary>
    /// Danh sách mức lương cơ sở, mới nhất trước (cấu hình hệ thống chọn dòng đầu).
    /// </summary>
    public static class LuongCoSoModel
    {
        public static List<LuongCoSo> LstTyLeDongModels;
        static LuongCoSoModel()
        {
            LstTyLeDongModels = System.IO.Path.Combine(AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory, "Config", "LuongCoSo.json").GetFileListObjectJson<LuongCoSo>().OrderByDescending(c => c.ThoiGianBatDau).ToList();
        }
        public static PropertyDefault<LuongCoSo> mapTLD = new PropertyDefault<LuongCoSo>();
    }
}
