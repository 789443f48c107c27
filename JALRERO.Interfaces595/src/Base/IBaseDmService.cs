/*
 * Declares lookups over T: the whole list, one item by name or by Ma, and a list by Ma.
 */
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Base
{
    public interface IBaseDmService<T, Tid>
    {
        List<T> GetAll();

        T GetByName(string name, bool UnsignString);

        T GetByMa(string Ma);

        T GetByName_SearchToList(List<T> lst, string name, bool unsignString);

        List<T> GetListByMa(string ma);
    }
}
