/*
 * Finds one TK1TS_PhuLuc_595 record by its ID_LaoDong_595 value, using the base service's Query.
 */
using System;
using System.Linq;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using DataObject;
using System.Linq.Expressions;
using JALRERO.Services595;
using JALRERO.Utils;
using LORSANIA.Data;

namespace JALRERO.Service595.Implements
{
    public class tkTK1TS_PhuLuc_595Service : tkServiceBase<TK1TS_PhuLuc_595, Guid>, ItkTK1TS_PhuLuc_595Service
    {
        public TK1TS_PhuLuc_595 GetByIDLaoDong(Guid IDLaoDong)
        {
            // Returns null when nothing matches; if several rows match, which one comes back
            // depends on Query's ordering.
            return Query.FirstOrDefault(n => n.ID_LaoDong_595 == IDLaoDong);
        }
    }
}
