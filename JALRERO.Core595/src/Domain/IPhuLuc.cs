/*
 * Exposes a settable list of TK1TS_PhuLuc_595_Model items from the Model namespace.
 */
using JALRERO.Core595.Model;
using System.Collections.Generic;

namespace JALRERO.Core595.Domain
{
   public interface IPhuLuc
    {
        List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595 { get; set; }
    }
}
