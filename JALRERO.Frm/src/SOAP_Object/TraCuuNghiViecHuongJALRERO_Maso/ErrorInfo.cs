using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_Maso
{
    [XmlRoot(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
    public  class ErrorInfo
    {
        /// <summary>
        /// Text of the SrcAppID element, or null if that element is absent.
        /// </summary>
        private string _srcAppID;

        /// <summary>
        /// Kept as a string, so codes with leading zeros or letters survive deserialization
        /// unchanged.
        /// </summary>
        private string _errorCode;

        private string _errorMessage;

        [XmlElement(ElementName = "SrcAppID", Namespace = "http://response.register.soa/")]
        public string SrcAppID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._srcAppID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._srcAppID = value;
            }
        }

        [XmlElement(ElementName = "ErrorCode", Namespace = "http://response.register.soa/")]
        public string ErrorCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._errorCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._errorCode = value;
            }
        }

        [XmlElement(ElementName = "ErrorMessage", Namespace = "http://response.register.soa/")]
        public string ErrorMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._errorMessage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._errorMessage = value;
            }
        }        
    }

}
