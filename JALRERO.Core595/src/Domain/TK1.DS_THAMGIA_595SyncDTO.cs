/*
 * Adds a settable IDServer string to the inherited base type and marks the class serializable.
 */
using System;
using System.Web;

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class TK1TS_ThanhVien_595Syn : TK1TS_ThanhVien_595Base
    {
        public virtual string IDServer { get; set; }
        public TK1TS_ThanhVien_595Syn()
        {

        }
    }
}
