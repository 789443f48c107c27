/*
 * Defines two classes of constants under the same names, LOAI_DANG_KY_IVAN, LOAI_SUA_DOI_IVAN and
 * LOAI_NGUNG_IVAN. The integers 4, 5 and 6 line up with the string prefixes 04, 05 and 06.
 */
using System;

namespace Core.Enum
{
    public static class LoaiDangKyGiaoDich
    {
        public const int LOAI_DANG_KY_IVAN = 4;
        public const int LOAI_SUA_DOI_IVAN = 5;
        public const int LOAI_NGUNG_IVAN = 6;

    }

    public static class MaLoaiDangKyGiaoDich
    {
        public const string LOAI_DANG_KY_IVAN = "04_ĐK-IVAN";
        public const string LOAI_SUA_DOI_IVAN = "05_SĐ-IVAN";
        public const string LOAI_NGUNG_IVAN = "06_NG-IVAN";
    }
   
}
