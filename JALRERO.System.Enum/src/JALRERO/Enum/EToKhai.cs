/*
 * Defines the exact code strings for each kind of declaration form and classifies a code into a
 * LoaiToKhai category. LayLoai is the only logic: it matches the input against a subset of these
 * constants and falls back to DinhKem for null or any code it does not list.
 */
using System;

namespace JALRERO.Enum
{
    public sealed class EToKhai
    {
        #region constants values
        // loại tờ khai
        public const string D03_TS = "D03-TS";
        public const string D05_TS = "D05-TS";
        public const string D07_TS = "D07-TS";
        public const string D01B_PL = "D01B-PL";
        public const string D01B1018_TS = "D01B1018-TS";
        public const string TK09AHSB = "09AHSB";
        public const string TK05AHSB = "TK05A-HSB";
        public const string D01B_TS = "D01B-TS";
        public const string TK2_TS = "TK2-TS";
        public const string D02_TS = "D02-TS";
        public const string D02_TS_HN = "D02-TS-HN";
        public const string D02_TS_HN_595 = "D02-TS-HN-595";
        public const string D03_TS_HN_595 = "D03-TS-HN-595";
        public const string D05_TS_HN_595 = "D05-TS-HN-595";
        public const string D01_TS_HN_595 = "D01-TS-HN-595";
        public const string TK1_TS_HN_595 = "TK1-TS-HN-595";
        public const string D02_TS_SMS = "D02-TS-SMS";
        public const string TK1_TS = "TK1-TS";
        public const string TK1_TS_Sheet = "TK1-TS-Sheet";
        public const string TK3_TS = "TK3-TS";
        public const string TK3_TS_Mau = "TK3-TS-Mau";
        public const string DK05 = "DK05";
        public const string DK05_HN = "DK05-HN";
        public const string DK04 = "DK04";
        public const string DK04_HN = "DK04-HN";
        public const string DinhKem = "DinhKem";
        public const string BangKe = "BK";
        public const string BangKeHoSo = "BangKeHoSo";//Bảng kê hồ sơ
        public const string CamKetTraThe = "CamKetTraThe";
        public const string DK05_SMS = "DK05-Import-SMS";
        public const string DK04_SMS = "DK04-Import-SMS";
        public const string DanhSachCapThe = "DanhSachCapThe";
        public const string PGNHS = "PGNHS";
        public const string TK1_TS_HN = "TK1-TS-HN";
        public const string C65_HD1 = "C65-HD1";
        public const string C70a_HD = "C70a-HD";
        public const string DKBHYT_2017 = "DKBHYT_2017";
        public const string DKBHYTLT = "DKBHYTLT";
        #endregion constants values

        /// <summary>
        /// Returns the category for a form code through a single switch, defaulting to DinhKem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LoaiToKhai LayLoai(string tokhai)
        {
            var loai = LoaiToKhai.DinhKem;
            // A null code gets DinhKem, the same result as any unrecognised code.
            if (tokhai == null)
                return loai;
            // Matching is exact and case-sensitive: "D02-TS" gives ToKhai, while "d02-ts" or the
            // separate "D02-TS-HN" fall through to the default.
            switch (tokhai)
            {
                // Only these twelve codes map to ToKhai; D03_TS, D07_TS and every "-595" variant
                // are not listed and therefore yield DinhKem.
                case D02_TS:
                case TK1_TS:
                case TK2_TS:
                case TK3_TS:
                case D05_TS:
                case D01B_TS:
                case DK04:
                case DK05:
                case DK04_HN:
                case DK05_HN:
                case TK1_TS_HN:
                case BangKe:
                    {
                        loai = LoaiToKhai.ToKhai;
                        break;
                    }
                // These two codes are the only ones classified as ToKhaiDinhKem.
                case C65_HD1:
                case C70a_HD:
                    {
                        loai = LoaiToKhai.ToKhaiDinhKem;
                        break;
                    }
                case PGNHS:
                    {
                        loai = LoaiToKhai.PhieuGiaoNhan;
                        break;
                    }
                // Every other code lands here, including the DinhKem, BangKeHoSo and SMS import
                // codes.
                default:
                    {
                        loai = LoaiToKhai.DinhKem;
                        break;
                    }
            }
            return loai;
        }

        /// <summary>
        /// The constructor is empty; all members are const or static, so an instance holds no
        /// state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EToKhai()
        {
        }
    }
}
