/*
 * Maps an XML BangKe element to a list of ThongTin entries; XmlElement on the list makes each
 * entry a repeated ThongTin child directly under BangKe, with no wrapping element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D01_TS
{
    [Serializable]
    [XmlRoot(ElementName = "BangKe")]
    public partial class BangKe
    {
        private List<ThongTin> thongTin;

        [XmlElement(ElementName = "ThongTin")]
        public List<ThongTin> ThongTin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return thongTin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                thongTin = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BangKe()
        {
            // No list is created here, so whether ThongTin is null after construction depends on
            // InitializeFields.
            InitializeFields(this);
        }
    }
}
