/*
 * Member-free appendix row type that adds a settable IDServer string to TK1TS_PhuLuc_595Base.
 */
using System;

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class TK1TS_PhuLuc_595 : TK1TS_PhuLuc_595Base
    {
        private string _IDServer;
        public virtual string IDServer
        {
            get { return _IDServer; }
            set { _IDServer = value; }
        }
    }
}
