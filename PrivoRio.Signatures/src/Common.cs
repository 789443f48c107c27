using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace PrivoRio.Signatures
{
    /// <summary>
    /// result for sign functions
    /// 
    /// sigSuccess - success
    /// sigBadInput - bad input files - not found or cannot be opened
    /// sigBadKey - certificate or private key file bad or not found
    /// sigSigningFailed - signing failed
    /// sigNotFoundPrvKey 
    /// sigUnknow 
    /// sigMultiplePagesNotfound 
    /// sigPDFPageNumberNotAllow 
    /// sigXmlNotFoundTagName 
    /// sigXmlCantRefID 
    /// </summary>
    public enum SIGNING_RESULT
    {
        sigSuccess = 0,
        sigBadInput,
        sigBadKey,
        sigSigningFailed,
        sigNotFoundPrvKey,
        sigUnknow,
        sigMultiplePagesNotfound,
        sigPDFPageNumberNotAllow,
        sigXmlNotFoundTagName,
        sigXmlCantRefID,
    }

    /// <summary> 
    /// XML_SIGING_TYPE
    /// </summary>
    public enum XML_SIGING_TYPE
    {
        ENVENLOPED = 0,
        ENVENLOPING = 1,
        DETACHED = 2,
    };


    /// <summary> 
    /// cert status returned from OCSP Service
    /// </summary>
    public enum OcspCertStatus
    {
        GOOD = 0,
        REVOKED,
        UNKNOWN,
    }
}
