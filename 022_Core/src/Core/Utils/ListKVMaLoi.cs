using System.Collections.Generic;
using Lib = fTCFFTbWGcmd3FmYi9.XekLcVyP95CN52Hsqe;

namespace Core.Utils
{
    /// <summary>
    /// Thông tin lỗi hệ thống
    /// </summary>
    public class ListKVMaLoi
    {
        /// <summary>
        /// This is a compile-time constant. Its value is copied into every assembly that references
        /// it, so changing it has no effect on those assemblies until they are rebuilt. Its value
        /// is a plain literal and is not read from the list below.
        /// </summary>
        public const string CE006 = "CE006";

        /// <summary>
        /// Lấy danh sách lỗi từ hệ thống
        /// </summary>
        public static List<KVMaLoi> GetList
        {
            // Each read builds a new list of 57 entries, with no caching. That means up to 172
            // calls to To1Vr3BYn per access (57 × 3 fields plus one CachXuLy). A caller can add
            // to, remove from or reorder the returned list without affecting any other caller.
            // Code that reads this property inside a loop should keep the result in a local
            // variable instead of reading it again on every pass.
            get
            {
                // Entries appear in the list in the order written here, so code that takes the
                // first match or shows the list directly depends on this order. Several entries
                // pass the same argument for TruongHop, such as 1454, 1678 and 2260, so they share
                // one situation text. Changing one of those arguments affects only that entry.
                // Only the third entry sets CachXuLy; every other entry leaves it at its default
                // value. Code that displays handling advice must therefore handle an entry without
                // it.
                return new List<KVMaLoi>() {
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(1366) , TenLoi = Lib.To1Vr3BYn(1380) , TruongHop = Lib.To1Vr3BYn(1454)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(1470) , TenLoi = Lib.To1Vr3BYn(1484) , TruongHop = Lib.To1Vr3BYn(1454)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(1568) , TenLoi = Lib.To1Vr3BYn(1582) , TruongHop = Lib.To1Vr3BYn(1678) , CachXuLy = Lib.To1Vr3BYn(1700)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(1842) , TenLoi = Lib.To1Vr3BYn(1856) , TruongHop = Lib.To1Vr3BYn(1454)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(1992) , TenLoi = Lib.To1Vr3BYn(2006) , TruongHop = Lib.To1Vr3BYn(2080)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2176) , TenLoi = Lib.To1Vr3BYn(2190) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2378) , TenLoi = Lib.To1Vr3BYn(2392) , TruongHop = Lib.To1Vr3BYn(2454)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2492) , TenLoi = Lib.To1Vr3BYn(2506) , TruongHop = Lib.To1Vr3BYn(2454)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2584) , TenLoi = Lib.To1Vr3BYn(2598) , TruongHop = Lib.To1Vr3BYn(2694)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2712) , TenLoi = Lib.To1Vr3BYn(2726) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2800) , TenLoi = Lib.To1Vr3BYn(2814) , TruongHop = Lib.To1Vr3BYn(1454)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(2874) , TenLoi = Lib.To1Vr3BYn(2888) , TruongHop = Lib.To1Vr3BYn(3142)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3178) , TenLoi = Lib.To1Vr3BYn(3192) , TruongHop = Lib.To1Vr3BYn(3264)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3342) , TenLoi = Lib.To1Vr3BYn(3356) , TruongHop = Lib.To1Vr3BYn(3264)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3428) , TenLoi = Lib.To1Vr3BYn(3442) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3518) , TenLoi = Lib.To1Vr3BYn(3532) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3636) , TenLoi = Lib.To1Vr3BYn(3650) , TruongHop = Lib.To1Vr3BYn(3142)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3688) , TenLoi = Lib.To1Vr3BYn(3702) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3770) , TenLoi = Lib.To1Vr3BYn(3784) , TruongHop = Lib.To1Vr3BYn(3142)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(3932) , TenLoi = Lib.To1Vr3BYn(3946) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(4090) , TenLoi = Lib.To1Vr3BYn(4104) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(4294) , TenLoi = Lib.To1Vr3BYn(4308) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(4474) , TenLoi = Lib.To1Vr3BYn(4488) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(4552) , TenLoi = Lib.To1Vr3BYn(4566) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(4710) , TenLoi = Lib.To1Vr3BYn(4724) , TruongHop = Lib.To1Vr3BYn(4862)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(4962) , TenLoi = Lib.To1Vr3BYn(4976) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5106) , TenLoi = Lib.To1Vr3BYn(5120) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5248) , TenLoi = Lib.To1Vr3BYn(5262) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5380) , TenLoi = Lib.To1Vr3BYn(5394) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5444) , TenLoi = Lib.To1Vr3BYn(5458) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5504) , TenLoi = Lib.To1Vr3BYn(5518) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5568) , TenLoi = Lib.To1Vr3BYn(5582) , TruongHop = Lib.To1Vr3BYn(4862)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5718) , TenLoi = Lib.To1Vr3BYn(5732) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(5860) , TenLoi = Lib.To1Vr3BYn(5874) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6000) , TenLoi = Lib.To1Vr3BYn(6014) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6098) , TenLoi = Lib.To1Vr3BYn(6112) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6194) , TenLoi = Lib.To1Vr3BYn(6208) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6242) , TenLoi = Lib.To1Vr3BYn(6256) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6466) , TenLoi = Lib.To1Vr3BYn(6480) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6590) , TenLoi = Lib.To1Vr3BYn(6604) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6658) , TenLoi = Lib.To1Vr3BYn(6672) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6772) , TenLoi = Lib.To1Vr3BYn(6786) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(6896) , TenLoi = Lib.To1Vr3BYn(6910) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(7004) , TenLoi = Lib.To1Vr3BYn(7018) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(7138) , TenLoi = Lib.To1Vr3BYn(7152) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(7272) , TenLoi = Lib.To1Vr3BYn(7286) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(7406) , TenLoi = Lib.To1Vr3BYn(7420) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(7496) , TenLoi = Lib.To1Vr3BYn(7510) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(7636) , TenLoi = Lib.To1Vr3BYn(7650) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8010) , TenLoi = Lib.To1Vr3BYn(8024) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8094) , TenLoi = Lib.To1Vr3BYn(8108) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8158) , TenLoi = Lib.To1Vr3BYn(8172) , TruongHop = Lib.To1Vr3BYn(8334)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8340) , TenLoi = Lib.To1Vr3BYn(8354) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8516) , TenLoi = Lib.To1Vr3BYn(8530) , TruongHop = Lib.To1Vr3BYn(1678)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8630) , TenLoi = Lib.To1Vr3BYn(8644) , TruongHop = Lib.To1Vr3BYn(8770)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8788) , TenLoi = Lib.To1Vr3BYn(8802) , TruongHop = Lib.To1Vr3BYn(2260)},
                    new KVMaLoi() { MaLoi = Lib.To1Vr3BYn(8876) , TenLoi = Lib.To1Vr3BYn(8890) , TruongHop = Lib.To1Vr3BYn(4862)},
                };
            }
        }
    }
}
