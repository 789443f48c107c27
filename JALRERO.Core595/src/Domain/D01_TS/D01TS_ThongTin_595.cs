/*
 * Extends ThongTin with a file path, a derived Loai flag and a Guid identifier, none of which
 * carry XML mapping attributes.
 */
using System;
using System.Runtime.CompilerServices;

namespace JALRERO.Core595.Domain.D01_TS
{
    [Serializable]
    public class D01TS_ThongTin_595 : ThongTin
    {
        private string duongDanFile;

        /// <summary>
        /// Holds Guid.Empty until ID_LaoDong_595 is set.
        /// </summary>
        private Guid idLaoDong595;

        public virtual string DuongDanFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return duongDanFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                duongDanFile = value;
            }
        }

        /// <summary>
        /// Loai is computed from DuongDanFile: a path such as "a.pdf" gives 0, while null or ""
        /// gives 1; the setter discards its value, so any assignment, including one made during
        /// deserialization, never changes the result.
        /// </summary>
        public virtual int Loai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrEmpty(DuongDanFile))
                {
                    return 0;
                }
                return 1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public virtual Guid ID_LaoDong_595
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return idLaoDong595;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                idLaoDong595 = value;
            }
        }
    }
}
