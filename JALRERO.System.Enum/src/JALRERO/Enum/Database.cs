using System;
namespace JALRERO.Enum
{
    public class Database
    {
        /// <summary>
        /// Boolean form of amnd_state_type, with active as true.
        /// </summary>
        public class amnd_state_type595
        {
            /// <summary>
            /// Kích hoạt
            /// </summary>
            public const bool A = true;
            /// <summary>
            /// Ngưng kích hoạt
            /// </summary>
            public const bool I = false;
        }

        /// <summary>
        /// Integer edit types. Delete is 4 here, while amnd_type uses "5", so mapping between the
        /// two needs an explicit conversion.
        /// </summary>
        public class amnd_type595
        {
            /// <summary>
            /// thêm mới
            /// </summary>
            public const int Insert = 1;
            /// <summary>
            /// điều chỉnh
            /// </summary>
            public const int Update = 3;
            /// <summary>
            /// xóa
            /// </summary>
            public const int Delete = 4;
        }
    }
}
