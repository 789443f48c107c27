/*
 * Represents the D02-TS XML root, which has the same shape as D01TS plus an extra ThongTinKhac
 * element. NoiDung and ThongTinKhac resolve from the D02_TS namespace or the namespaces enclosing
 * it, because D01_TS is not imported here, so this NoiDung cannot be the D01-TS content type. Like
 * D01TS, the members are plain field wrappers, with a Cky element and the xsi and xsd namespace
 * declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D02_TS
{
    [Serializable]
    [XmlRoot(ElementName = "D02-TS")]
    public partial class D02TS
    {
        /// <summary>
        /// The fields are declared in a different order from the properties; only the public
        /// properties are serialized, so the order of the fields has no effect on the output.
        /// </summary>
        private string cky;

        private ThongTinKhac thongTinKhac;

        private NoiDung noiDung;

        private string xsi;

        private string xsd;

        [XmlElement(ElementName = "ThongTinKhac")]
        public ThongTinKhac ThongTinKhac
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return thongTinKhac;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                thongTinKhac = value;
            }
        }

        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return noiDung;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                noiDung = value;
            }
        }

        [XmlElement(ElementName = "Cky")]
        public string Cky
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cky;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                cky = value;
            }
        }

        /// <summary>
        /// Attributes in the reserved xmlns namespace become xmlns:xsi and xmlns:xsd declarations,
        /// and their values are namespace URIs.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return xsi;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                xsi = value;
            }
        }

        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return xsd;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                xsd = value;
            }
        }

        /// <summary>
        /// Calls InitializeFields on the new instance, as D01TS does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D02TS()
        {
            InitializeFields(this);
        }
    }
}
