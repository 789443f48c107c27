/*
 * Enum with two values: Da_DongBo is set to 1, so Chua_DongBo is 2.
 */
namespace ConnectBHXHVN_TraCuuMaSo.TraCuuTtHgdByMaSoJalrero
{
    public enum TinhTrang
    {
        Da_DongBo = 1,
        Chua_DongBo
    }
}
