using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_Maso
{
    [XmlRoot(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
    public  class CmdHdr
    {
        private string _status;

        private string _soaErrorCode;

        private string _soaErrorMessage;

        /// <summary>
        /// Stays null when the response has no ErrorInfo element, so callers must null-check it
        /// before reading its members.
        /// </summary>
        private ErrorInfo _errorInfo;

        private string _xmlns;

        /// <summary>
        /// Status is stored as plain text, and nothing in this class interprets its value or ties
        /// it to the error fields below.
        /// </summary>
        [XmlElement(ElementName = "Status", Namespace = "http://response.register.soa/")]
        public string Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._status = value;
            }
        }

        [XmlElement(ElementName = "SOAErrorCode", Namespace = "http://response.register.soa/")]
        public string SOAErrorCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._soaErrorCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._soaErrorCode = value;
            }
        }

        [XmlElement(ElementName = "SOAErrorMessage", Namespace = "http://response.register.soa/")]
        public string SOAErrorMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._soaErrorMessage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._soaErrorMessage = value;
            }
        }

        [XmlElement(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
        public ErrorInfo ErrorInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._errorInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._errorInfo = value;
            }
        }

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
