/*
 * Content block of the D01-TS document: a NoiDung element holding a TenBangKe string, a KemTheo
 * string and a nested BangKe list, built on tkBase. Every property is virtual, so subclasses such
 * as D01TS_NoiDung_595 could override them, though that one does not.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D01_TS
{
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung : tkBase
    {
        private string tenBangKe;

        private string kemTheo;

        private BangKe bangKe;

        [XmlElement(ElementName = "TenBangKe")]
        public virtual string TenBangKe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tenBangKe;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tenBangKe = value;
            }
        }

        [XmlElement(ElementName = "KemTheo")]
        public virtual string KemTheo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return kemTheo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                kemTheo = value;
            }
        }

        /// <summary>
        /// BangKe is a separate element whose children are the repeated ThongTin entries; a null
        /// value drops the whole BangKe element from the output.
        /// </summary>
        [XmlElement(ElementName = "BangKe")]
        public virtual BangKe BangKe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bangKe;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                bangKe = value;
            }
        }
    }
}
