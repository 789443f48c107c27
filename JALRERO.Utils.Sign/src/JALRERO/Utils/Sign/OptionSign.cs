/*
 * Holds signing options: an integer option, a serial string and a list of sign-service parameters
 * that the constructor creates empty.
 */
using System.Collections.Generic;

namespace JALRERO.Utils.Sign
{
    public class OptionSign
    {
        public int IOption{get;set;}
        public string Serial { get; set; }
        public List<SignServiceParam> LstSignServiceParams { get; set; }

        public OptionSign()
        {
            LstSignServiceParams = new List<SignServiceParam>();
        }
    }
}
