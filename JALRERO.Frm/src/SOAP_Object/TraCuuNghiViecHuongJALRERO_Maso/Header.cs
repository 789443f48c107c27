using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_Maso
{
    [XmlRoot(ElementName = "Header", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public  class Header
    {
        private AppHdr _appHdr;

        private CmdHdr _cmdHdr;
        
        [XmlElement(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
        public AppHdr AppHdr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._appHdr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._appHdr = value;
            }
        }

        /// <summary>
        /// Null after deserialization if the response header lacks CmdHdr, so any status or error
        /// lookup must check it first.
        /// </summary>
        [XmlElement(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
        public CmdHdr CmdHdr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this._cmdHdr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                this._cmdHdr = value;
            }
        }        

    }

}
