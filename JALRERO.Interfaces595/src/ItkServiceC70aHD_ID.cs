/*
 * Declares a delete and a fetch of T by one Guid. The delete's result is typed only as object.
 */
using System;

namespace JALRERO.Interfaces595
{
    public interface ItkServiceC70aHD_ID<T, Tid>
    {
        object DeleteByIDC70a(Guid id_C70a);
        T GetByIDC70a(Guid id_C70a);
    }
}
