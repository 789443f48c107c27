/*
 * Holds rate records whose number and date values are stored as strings and converted on every
 * read, and loads them once from a JSON file under the application directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JALRERO.Service595.Model
{
    public class TyLeDong
    {        
        public string MaTyLe { set; get; }
        public string TenTyLe { set; get; }
        public string ChuThich { set; get; }        
        public string _TyLe { set; get; }
        public double TyLe { set { _TyLe = value.ToString(); } get { return _TyLe.ConvertStringToDoubleVN() ?? 0; } }
        public string _ThoiGianBatDau { set; get; }
        /// <summary>
        /// If the stored text does not convert, the getter returns the current time, so repeated
        /// reads can differ.
        /// </summary>
        public DateTime ThoiGianBatDau { set { _ThoiGianBatDau = value.ToString(); } get { return _ThoiGianBatDau.ConvertStringToDateVN()??DateTime.Now; } }
        public string _ThoiGianKetThuc { set; get; }
        /// <summary>
        /// Unlike the start time, an unconvertible end time stays null, and setting null stores an
        /// empty string.
        /// </summary>
        public DateTime? ThoiGianKetThuc { set { _ThoiGianKetThuc = value.ToString(); } get { return _ThoiGianKetThuc.ConvertStringToDateVN(); } }
        public string Loai { set; get; }
    }
    public static class TyLeDongModel
    {
        public static List<TyLeDong> LstTyLeDongModels;
        static TyLeDongModel()
        {
            // Runs once, on first use of the class. Any rate that fails to convert sorts as 0.
            LstTyLeDongModels = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.RelativeSearchPath ?? string.Empty, @"Config\TyLeDong.json").GetFileListObjectJson<TyLeDong>().OrderBy(c => c.TyLe).ToList();
        }
        public static PropertyDefault<TyLeDong> mapTLD = new PropertyDefault<TyLeDong>();
    }
}
