/*
 * Root type for deserializing a complete SOAP 1.2 response envelope. XmlSerializer reads Envelope,
 * then its Header and Body children in the soap-envelope namespace, descending from there into the
 * header blocks and the response payload. Env captures the env prefix declaration.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    /// <summary>
    /// As the root, this XmlRoot name and namespace must match the document's outermost element, or
    /// XmlSerializer rejects the document.
    /// </summary>
    [XmlRoot(ElementName = "Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public  class Envelope
    {
        private Header _header;

        private Body _body;

        private string _env;

        [XmlElement(ElementName = "Header", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
        public Header Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._header;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._header = value;
            }
        }

        [XmlElement(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
        public Body Body
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._body;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._body = value;
            }
        }

        [XmlAttribute(AttributeName = "env", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Env
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._env;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._env = value;
            }
        }       

    }

}
