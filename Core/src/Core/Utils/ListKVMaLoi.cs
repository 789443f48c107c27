/*
 * Builds a fixed catalogue of error entries, each a KVMaLoi whose MaLoi, TenLoi and TruongHop
 * fields are filled from HiddenStrings.Get by integer index rather than from literal text. The
 * list comes from the static GetList property, and CE006 is the file's one error code written as a
 * literal. ListKVMaLoi holds no instance state, and its members are all static, so no call order
 * or setup is needed before reading them. Code that needs the entry for a given code must search
 * the returned list itself, because no lookup by code is provided here. Nothing here stops two
 * entries from carrying the same MaLoi.
 */
using System.Collections.Generic;

namespace Core.Utils
{
    /// <summary>
    /// Thông tin lỗi hệ thống
    /// </summary>
    public class ListKVMaLoi
    {
        /// <summary>
        /// Unlike the codes in GetList, which are fetched at run time, this value is a compile-time
        /// literal. Because it is const, C# copies the value into every assembly that references it
        /// when that assembly is built, so changing it here has no effect on those callers until
        /// they are rebuilt. Nothing in this class checks that an entry with this MaLoi exists in
        /// GetList, so a caller comparing it against the list may find no match.
        /// </summary>
        public const string CE006 = "CE006";

        /// <summary>
        /// Lấy danh sách lỗi từ hệ thống
        /// </summary>
        public static List<KVMaLoi> GetList
        {
            // Each read builds a new list of 57 entries, with no caching. That means up to 172
            // calls to HiddenStrings.Get per access (57 × 3 fields plus one CachXuLy). A caller can add
            // to, remove from or reorder the returned list without affecting any other caller.
            // Code that reads this property inside a loop should keep the result in a local
            // variable instead of reading it again on every pass.
            get
            {
                // Several entries pass the same TruongHop index, so they all receive whatever
                // HiddenStrings.Get returns for that index. For example, index 1454 serves the
                // first, second, fourth and eleventh entries, and indices 2260 and 1678 are shared
                // by many more. Only the third entry assigns CachXuLy, from index 1700. In the
                // other 56 entries that field keeps KVMaLoi's default value, so callers reading
                // CachXuLy must handle an entry that never set it. Entries come back in the order
                // written, and a new entry takes one more initializer line in this list.
                return new List<KVMaLoi>() {
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(1366) , TenLoi = HiddenStrings.Get(1380) , TruongHop = HiddenStrings.Get(1454)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(1470) , TenLoi = HiddenStrings.Get(1484) , TruongHop = HiddenStrings.Get(1454)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(1568) , TenLoi = HiddenStrings.Get(1582) , TruongHop = HiddenStrings.Get(1678) , CachXuLy = HiddenStrings.Get(1700)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(1842) , TenLoi = HiddenStrings.Get(1856) , TruongHop = HiddenStrings.Get(1454)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(1992) , TenLoi = HiddenStrings.Get(2006) , TruongHop = HiddenStrings.Get(2080)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2176) , TenLoi = HiddenStrings.Get(2190) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2378) , TenLoi = HiddenStrings.Get(2392) , TruongHop = HiddenStrings.Get(2454)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2492) , TenLoi = HiddenStrings.Get(2506) , TruongHop = HiddenStrings.Get(2454)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2584) , TenLoi = HiddenStrings.Get(2598) , TruongHop = HiddenStrings.Get(2694)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2712) , TenLoi = HiddenStrings.Get(2726) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2800) , TenLoi = HiddenStrings.Get(2814) , TruongHop = HiddenStrings.Get(1454)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(2874) , TenLoi = HiddenStrings.Get(2888) , TruongHop = HiddenStrings.Get(3142)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3178) , TenLoi = HiddenStrings.Get(3192) , TruongHop = HiddenStrings.Get(3264)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3342) , TenLoi = HiddenStrings.Get(3356) , TruongHop = HiddenStrings.Get(3264)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3428) , TenLoi = HiddenStrings.Get(3442) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3518) , TenLoi = HiddenStrings.Get(3532) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3636) , TenLoi = HiddenStrings.Get(3650) , TruongHop = HiddenStrings.Get(3142)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3688) , TenLoi = HiddenStrings.Get(3702) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3770) , TenLoi = HiddenStrings.Get(3784) , TruongHop = HiddenStrings.Get(3142)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(3932) , TenLoi = HiddenStrings.Get(3946) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(4090) , TenLoi = HiddenStrings.Get(4104) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(4294) , TenLoi = HiddenStrings.Get(4308) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(4474) , TenLoi = HiddenStrings.Get(4488) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(4552) , TenLoi = HiddenStrings.Get(4566) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(4710) , TenLoi = HiddenStrings.Get(4724) , TruongHop = HiddenStrings.Get(4862)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(4962) , TenLoi = HiddenStrings.Get(4976) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5106) , TenLoi = HiddenStrings.Get(5120) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5248) , TenLoi = HiddenStrings.Get(5262) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5380) , TenLoi = HiddenStrings.Get(5394) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5444) , TenLoi = HiddenStrings.Get(5458) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5504) , TenLoi = HiddenStrings.Get(5518) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5568) , TenLoi = HiddenStrings.Get(5582) , TruongHop = HiddenStrings.Get(4862)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5718) , TenLoi = HiddenStrings.Get(5732) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(5860) , TenLoi = HiddenStrings.Get(5874) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6000) , TenLoi = HiddenStrings.Get(6014) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6098) , TenLoi = HiddenStrings.Get(6112) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6194) , TenLoi = HiddenStrings.Get(6208) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6242) , TenLoi = HiddenStrings.Get(6256) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6466) , TenLoi = HiddenStrings.Get(6480) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6590) , TenLoi = HiddenStrings.Get(6604) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6658) , TenLoi = HiddenStrings.Get(6672) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6772) , TenLoi = HiddenStrings.Get(6786) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(6896) , TenLoi = HiddenStrings.Get(6910) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(7004) , TenLoi = HiddenStrings.Get(7018) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(7138) , TenLoi = HiddenStrings.Get(7152) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(7272) , TenLoi = HiddenStrings.Get(7286) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(7406) , TenLoi = HiddenStrings.Get(7420) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(7496) , TenLoi = HiddenStrings.Get(7510) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(7636) , TenLoi = HiddenStrings.Get(7650) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8010) , TenLoi = HiddenStrings.Get(8024) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8094) , TenLoi = HiddenStrings.Get(8108) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8158) , TenLoi = HiddenStrings.Get(8172) , TruongHop = HiddenStrings.Get(8334)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8340) , TenLoi = HiddenStrings.Get(8354) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8516) , TenLoi = HiddenStrings.Get(8530) , TruongHop = HiddenStrings.Get(1678)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8630) , TenLoi = HiddenStrings.Get(8644) , TruongHop = HiddenStrings.Get(8770)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8788) , TenLoi = HiddenStrings.Get(8802) , TruongHop = HiddenStrings.Get(2260)},
                    new KVMaLoi() { MaLoi = HiddenStrings.Get(8876) , TenLoi = HiddenStrings.Get(8890) , TruongHop = HiddenStrings.Get(4862)},
                };
            }
        }
    }
}
