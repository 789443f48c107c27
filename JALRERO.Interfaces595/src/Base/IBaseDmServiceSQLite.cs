/*
 * Declares the same name and Ma lookups as IBaseDmService. It builds on the imported
 * IBaseService<T, Tid> instead of declaring GetAll itself.
 */
using LORSANIA.Data;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Base
{
    public interface IBaseDmServiceSQLite<T, Tid> : IBaseService<T, Tid>
    {
        T GetByName(string name, bool UnsignString);

        T GetByMa(string Ma);

        T GetByName_SearchToList(List<T> lst, string name, bool unsignString);

        List<T> GetListByMa(string ma);
    }
}
