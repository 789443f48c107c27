/*
 * Adds to ItkService a lookup of one tkDKBHYT_2017_Info by declaration period and company.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkDKBHYT_2017_InfoService : ItkService<tkDKBHYT_2017_Info,string>
    {
        tkDKBHYT_2017_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
