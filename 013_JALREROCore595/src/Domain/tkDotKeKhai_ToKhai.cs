using JALRERO.Utils;


namespace JALRERO.Core595.Domain
{
    public class tkDotKeKhai_ToKhai : tkDotKeKhai
    {
        public tkDotKeKhai_ToKhai()
            : base()
        {
        }

        /// <summary>Code of the form (ma_to_khai).</summary>
        public virtual string maToKhai
        {
            get { return ma_to_khai; }
            set { ma_to_khai = value; }
        }
    }
}
