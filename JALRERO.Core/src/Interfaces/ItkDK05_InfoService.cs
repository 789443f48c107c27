/*
 * Adds to ItkService a lookup of one tkDK05_Info by declaration period and company.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkDK05_InfoService : ItkService<tkDK05_Info,string>
    {
        tkDK05_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
