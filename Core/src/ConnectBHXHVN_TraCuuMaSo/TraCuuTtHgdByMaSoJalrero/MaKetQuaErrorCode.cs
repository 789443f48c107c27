/*
 * Result codes are compared as exact strings, so "00" and "0" are not equal.
 */
namespace ConnectBHXHVN_TraCuuMaSo.TraCuuTtHgdByMaSoJalrero
{
    public class MaKetQuaErrorCode
    {
        public const string Loi = "1";
        public const string CoKetQua = "2";
        public const string ThanhCong = "00";

    }

    
}
