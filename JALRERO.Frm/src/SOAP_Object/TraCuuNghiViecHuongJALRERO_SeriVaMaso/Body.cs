/*
 * Models the SOAP Body of the SeriVaMaso lookup response, holding a single
 * EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse payload element.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    [XmlRoot(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public  class Body
    {
        private EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse _response;

        /// <summary>
        /// The element name and namespace must match the response payload exactly, or XmlSerializer
        /// leaves this property null.
        /// </summary>
        [XmlElement(ElementName = "EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse", Namespace = "http://response.register.soa/")]
        public EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._response;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._response = value;
            }
        }        

    }

}
