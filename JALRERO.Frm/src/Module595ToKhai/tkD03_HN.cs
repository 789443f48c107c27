using JALRERO.Interfaces595.Model;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// The Hà Nội D03-TS form that tkD03TK1_HN (procedure D03_TS_HN) derives from and no file holds: the D03-TS form
    /// over the Hà Nội model (its Excel export), which its subclass saves through <see cref="model"/>.
    /// </summary>
    public class tkD03_HN : tkD03
    {
        protected D03TS_Model_595_HNService model;

        public tkD03_HN(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            model = new D03TS_Model_595_HNService(dotKeKhai);
            base._model = model;
        }
    }
}
