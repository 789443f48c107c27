/*
 * Defines form codes as string constants, and LayLoai sorts any code into one of two LoaiToKhai595
 * kinds by comparing it against six of these constants.
 */
using System;
namespace JALRERO.Enum
{
    public static class EToKhai595
    {
        public const string D03_TS = "D03-TS";
        public const string D01_TS = "D01-TS";
        public const string TK3_TS = "TK3-TS";
        public const string D05_TS = "D05-TS";
        public const string D02_TS = "D02-TS";
        public const string TK1_TS = "TK1-TS";
        /// <summary>
        /// DT01 to DT11, like C70a_HD, DKBHYT_2018, DKBHYTLT and M01B_HSB, are not among the codes
        /// LayLoai checks, so LayLoai returns DinhKem for them.
        /// </summary>
        public const string DT01 = "DT01";
        public const string DT02 = "DT02";
        public const string DT03 = "DT03";
        public const string DT04 = "DT04";
        public const string DT05 = "DT05";
        public const string DT06 = "DT06";
        public const string DT07 = "DT07";
        public const string DT08 = "DT08";
        public const string DT09 = "DT09";
        public const string DT10 = "DT10";
        public const string DT11 = "DT11";
        public const string C70a_HD = "C70a-HD";
        public const string DKBHYT_2018 = "DKBHYT_2018";
        public const string DKBHYTLT = "DKBHYTLT";
        public const string M01B_HSB = "M01B-HSB";

        public static LoaiToKhai595 LayLoai(string tokhai)
        {
            // DinhKem is the default, and == compares strings ordinally and case-sensitively, so
            // null, empty, unknown or differently cased input such as "d01-ts" also yields
            // DinhKem.
            var loai = LoaiToKhai595.DinhKem;
            if (tokhai == D01_TS
                || tokhai == TK1_TS
                || tokhai == D03_TS
                || tokhai == TK3_TS
                || tokhai == D02_TS
                || tokhai == D05_TS)
            {
                loai = LoaiToKhai595.ToKhai;
            }

            return loai; 
        }
    }
}
