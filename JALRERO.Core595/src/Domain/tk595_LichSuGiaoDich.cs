/*
 * Defines a serializable tkBase subtype with an integer code, a name, a folder string and three
 * flags, which are false until set.
 */
using System;

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class tk595_LichSuGiaoDich : tkBase
    {
        public virtual int ma { get; set; }
        public virtual string ten { get; set; }
        public virtual bool da_ky { get; set; }
        public virtual bool da_gui { get; set; }
        public virtual string folder_ket_xuat { get; set; }
        public virtual bool hasdata { get; set; }
    }
}
