using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Base of the old declaration forms: the period (đợt kê khai) and procedure they belong to.
    /// </summary>
    [Serializable]
    public abstract class tkBase : domain, ICloneable
    {
        public virtual string dot_ke_khai_id { get; set; }

        public virtual string ma_quy_trinh { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
