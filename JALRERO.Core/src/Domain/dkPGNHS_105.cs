/*
 * Extends PhieuGiaoNhanHoSo with four settable string properties and is marked Serializable. The
 * properties are virtual, so derived types can override them.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class dkPGNHS_105 : PhieuGiaoNhanHoSo
    {
        public virtual string SoPhieuThuHoi
        {
            get;
            set;
        }
        public virtual string SoTheDRAROLOR
        {
            get;
            set;
        }
        public virtual string SoSoJALRERO
        {
            get;
            set;
        }
        public virtual string NguoiLapBieu
        {
            get;
            set;
        }
    }
}
