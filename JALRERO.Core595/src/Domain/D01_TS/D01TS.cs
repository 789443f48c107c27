/*
 * Represents the D01-TS XML document root, named D01TS because a C# class name cannot contain a
 * hyphen. It carries a NoiDung content element, a Cky string element and two string attributes
 * bound to the reserved xmlns namespace, so that XmlSerializer writes them as the xsi and xsd
 * namespace declarations. The properties are plain field wrappers with no checks, and a null value
 * leaves that element or attribute out when serialized.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D01_TS
{
    [Serializable]
    [XmlRoot(ElementName = "D01-TS")]
    public partial class D01TS
    {
        private NoiDung noiDung;

        private string cky;

        private string xsi;

        private string xsd;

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
        /// The value is the namespace URI that the xsi prefix is bound to, not a prefix name.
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
        /// Construction runs InitializeFields on the new instance; no field is assigned directly
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D01TS()
        {
            InitializeFields(this);
        }
    }
}
