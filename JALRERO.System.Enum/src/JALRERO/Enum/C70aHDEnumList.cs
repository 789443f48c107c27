/*
 * Holds a fixed table of coded entries, each with a numeric code, a text label and a level, and
 * serves a filtered view of it. The static constructor builds the shared list once, before the
 * class is first used. Get reads that list on each call and returns a fresh list holding only the
 * level 2 and level 4 entries, kept in table order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;

namespace JALRERO.Enum
{
    public static class C70aHDEnumList
    {
        /// <summary>
        /// Shared by every caller and filled by the static constructor. Codes repeat: 111, 121 and
        /// others appear twice, once with an empty label, so a code alone does not identify one
        /// entry.
        /// </summary>
        public static List<C70aType> list;
        /// <summary>
        /// Lấy danh sách Loại hợp đồng - liêu lương
        /// </summary>
        /// <returns>Danh sách loại hợp đồng - liêu lương</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<C70aType> Get()
        {
            // Where keeps source order, so results follow the table rather than code order; for
            // example, 280 comes before 240. Tracing the table: 110 (level 2) and 231 (level 4)
            // pass. 111 (level 3), 100 (level 1) and 230 (level 2.5, equal to neither) drop out,
            // as do entries that never set the level unless its default is 2 or 4. ToList builds a
            // new list on each call, so adding to or removing from the result leaves the table
            // unchanged.
            return list.Where(c => c.bac == 2 || c.bac == 4).ToList();
        }
        /// <summary>
        /// Runs once, before Get or the field is first touched, so Get never sees the list before
        /// it is built.
        /// </summary>
        static C70aHDEnumList()
        {
            // Entries group as a level 1 heading followed by level 2 rows. Each level 2 row is
            // usually trailed by a row with no level set and a level 3 row with the next code. The
            // 230 group differs: level 4 rows sit under a 2.5 row.
            list = new List<C70aType>()
            {
                new C70aType(){ma = 100, ten = "Không thời hạn", bac = 1},
                new C70aType(){ma = 110, ten = "< 1 tháng", bac = 2},
                new C70aType(){ma = 111, ten = ""},
                new C70aType(){ma = 111, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 120, ten = "Từ 1 - 3 tháng", bac = 2},
                new C70aType(){ma = 121, ten = ""},
                new C70aType(){ma = 121, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 130, ten = "Trên 3 tháng đến 12 tháng", bac = 2},
                new C70aType(){ma = 131, ten = ""},
                new C70aType(){ma = 131, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 200, ten = "Có thời hạn", bac = 1},
                new C70aType(){ma = 210, ten = "Từ 12 - 36 tháng", bac = 2},
                new C70aType(){ma = 211, ten = ""},
                new C70aType(){ma = 211, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 220, ten = "Trên 36 tháng", bac = 2},
                new C70aType(){ma = 221, ten = ""},
                new C70aType(){ma = 221, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 230, ten = "Công chức loại A1", bac = 2.5},
                new C70aType(){ma = 231, ten = "Từ 1 đến <3 năm", bac = 4},
                new C70aType(){ma = 231, ten = ""},
                new C70aType(){ma = 232, ten = "Từ 3 đến 8 năm", bac = 4},
                new C70aType(){ma = 232, ten = ""},
                new C70aType(){ma = 233, ten = "> 8 đến 15 năm", bac = 4},
                new C70aType(){ma = 233, ten = ""},
                new C70aType(){ma = 234, ten = "> 15 đến 25 năm", bac = 4},
                new C70aType(){ma = 234, ten = ""},
                new C70aType(){ma = 235, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 250, ten = "Công chức loại A0", bac = 2},
                new C70aType(){ma = 251, ten = ""},
                new C70aType(){ma = 251, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 260, ten = "Công chức loại A1", bac = 2},
                new C70aType(){ma = 261, ten = ""},
                new C70aType(){ma = 261, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 270, ten = "Công chức loại A2", bac = 2},
                new C70aType(){ma = 271, ten = ""},
                new C70aType(){ma = 271, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 280, ten = "Công chức loại A3", bac = 2},
                new C70aType(){ma = 281, ten = ""},
                new C70aType(){ma = 282, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 240, ten = "Công chức loại A1", bac = 2},
                new C70aType(){ma = 241, ten = ""},
                new C70aType(){ma = 241, ten = "ngạch 02.007", bac = 3},

                new C70aType(){ma = 300, ten = "Không xác định thời hạn hoặc có thời hạn từ đủ 12 tháng trở lên", bac = 1},
                new C70aType(){ma = 310, ten = "Chuyên gia bậc 1", bac = 2},
                new C70aType(){ma = 311, ten = ""},
                new C70aType(){ma = 311, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 320, ten = "Chuyên gia bậc 2", bac = 2},
                new C70aType(){ma = 321, ten = ""},
                new C70aType(){ma = 321, ten = "ngạch 02.007", bac = 3},
                new C70aType(){ma = 330, ten = "Chuyên gia bậc 3", bac = 2},
                new C70aType(){ma = 331, ten = ""},
                new C70aType(){ma = 332, ten = "ngạch 02.007", bac = 3},
            };
        }
    }
}
