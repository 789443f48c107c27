using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_Maso
{
    /// <summary>
    /// The root name and namespace apply only when AppHdr is serialized on its own; when it is
    /// nested in Header, the XmlElement attribute on Header.AppHdr decides the element name and
    /// namespace.
    /// </summary>
    [XmlRoot(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
    public  class AppHdr
    {
        private string _from;

        private string _to;

        /// <summary>
        /// Kept as text exactly as received, with no date format enforced, so callers that need a
        /// real date must parse this value themselves.
        /// </summary>
        private string _creDt;

        private string _prty;

        private string _sgntr;

        private string _svcName;

        private string _xmlns;

        [XmlElement(ElementName = "From", Namespace = "http://response.register.soa/")]
        public string From
        {
            // Every accessor in this class is marked NoInlining and does nothing beyond reading or
            // writing its backing field.
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._from;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._from = value;
            }
        }

        [XmlElement(ElementName = "To", Namespace = "http://response.register.soa/")]
        public string To
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._to;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._to = value;
            }
        }

        [XmlElement(ElementName = "CreDt", Namespace = "http://response.register.soa/")]
        public string CreDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._creDt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._creDt = value;
            }
        }

        [XmlElement(ElementName = "Prty", Namespace = "http://response.register.soa/")]
        public string Prty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._prty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._prty = value;
            }
        }

        [XmlElement(ElementName = "Sgntr", Namespace = "http://response.register.soa/")]
        public string Sgntr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._sgntr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._sgntr = value;
            }
        }

        [XmlElement(ElementName = "SvcName", Namespace = "http://response.register.soa/")]
        public string SvcName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._svcName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._svcName = value;
            }
        }

        /// <summary>
        /// Bound to an attribute named xmlns on the AppHdr element rather than to a child element,
        /// so it does not appear among the header's child elements.
        /// </summary>
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._xmlns;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._xmlns = value;
            }
        }       

    }

}
