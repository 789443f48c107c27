/*
 * Switches the unit-information controls between editable and locked. EnabledText applies the flag
 * to eighteen controls alike. EnabledText2 applies the inverse of the flag to a smaller set, shows
 * ID64ojd9rO only outside create mode, and keeps three controls locked whenever DangkyView.Current
 * yields a registration object.
 */
using System.Windows.Forms;
using JALRERO.Utils;

namespace JALRERO.Frm.Frm
{
    public partial class ThongTinChung : ModuleHeThong.UcBaseThongTin
    {
        public override void EnabledText(bool enabled)
        {
            hBZ4sYHQ5Q.Enabled = enabled;
            Fnq45tjMvB.Enabled = enabled;
            FN1vj9ouZr.Enabled = enabled;
            uQt4volH7p.Enabled = enabled;
            c5vvAfwccA.Enabled = enabled;
            cXs447Jwyb.Enabled = enabled;
            E4W4DG09aV.Enabled = enabled;
            HGovdi3TNT.Enabled = enabled;
            KPJvT5d1ul.Enabled = enabled;
            XwmvL1HClK.Enabled = enabled;
            I3Iv9itEPp.Enabled = enabled;
            DfSvSwZU5W.Enabled = enabled;
            rnnvFFybWb.Enabled = enabled;
            MRa4N2xfnT.Enabled = enabled;
            yTx4bR7g3t.Enabled = enabled;
            Ugq4kVtYFO.Enabled = enabled;
            ONQ4M63NUj.Enabled = enabled;
            hQZ46k3Ywc.Enabled = enabled;
        }
        /// <summary>
        /// The flag works inverted here: true disables these controls and false enables them.
        /// </summary>
        public override void EnabledText2(bool enabled)
        {
            XwmvL1HClK.Enabled = !enabled;
            uQt4volH7p.Enabled = !enabled;
            cXs447Jwyb.Enabled = !enabled;
            c5vvAfwccA.Enabled = !enabled;
            FN1vj9ouZr.Enabled = !enabled;
            dangky_dichvu ctDichVu = null;
            // In create mode the object comes from NewObject and ID64ojd9rO is hidden; otherwise
            // it comes from CurrentObject and ID64ojd9rO is shown.
            if (DangkyView.Current.IsCreate)
            {
                ctDichVu = (dangky_dichvu)DangkyView.Current.Dangky.NewObject;
                ID64ojd9rO.Visible = false;
            }
            else
            {
                ctDichVu = (dangky_dichvu)DangkyView.Current.Dangky.CurrentObject;
                ID64ojd9rO.Visible = true;
            }
            // A present object locks hQZ46k3Ywc, Ugq4kVtYFO and E4W4DG09aV regardless of the flag;
            // only with no object do they follow !enabled like the other five. For example,
            // enabled false with an object leaves five controls enabled and three locked.
            if (ctDichVu != null)
            {
                hQZ46k3Ywc.Enabled = false;
                Ugq4kVtYFO.Enabled = false;
                E4W4DG09aV.Enabled = false;
            }
            else
            {
                hQZ46k3Ywc.Enabled = !enabled;
                Ugq4kVtYFO.Enabled = !enabled;
                E4W4DG09aV.Enabled = !enabled;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
