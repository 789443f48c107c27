/*
 * Adds three adjustment strings, each written as a named XML element, to Base_LaoDong_M01BHSB and
 * implements IBase_CheDo_DieuChinh_M01BHSB. Each getter turns a stored null into "", so
 * XmlSerializer writes an empty element instead of leaving it out.
 */
using System;
using System.Xml.Serialization;
namespace JALRERO.Core595.Domain.M01BHSB
{
    [Serializable]
    public class Base_LaoDong_DieuChinh_M01BHSB : Base_LaoDong_M01BHSB, IBase_CheDo_DieuChinh_M01BHSB
    {
        private string _dotDaGiaiQuyet;
        private string _lyDoDieuChinh;
        private string _tuNgayDuyetTruoc;

        [XmlElement(ElementName = "DotDaGiaiQuyet")]
    public virtual string DotDaGiaiQuyet
        {
            // A property set to null reads back as "", so a null never survives a read.
            get { return _dotDaGiaiQuyet ?? ""; }
            set { _dotDaGiaiQuyet = value; }
        }


        [XmlElement(ElementName = "LyDoDieuChinh")]
    public virtual string LyDoDieuChinh
        {
            get { return _lyDoDieuChinh ?? ""; }
            set { _lyDoDieuChinh = value; }
        }


        [XmlElement(ElementName = "TuNgayDuyetTruoc")]
    public virtual string TuNgayDuyetTruoc
        {
            get { return _tuNgayDuyetTruoc ?? ""; }
            set { _tuNgayDuyetTruoc = value; }
        }

    }
}
