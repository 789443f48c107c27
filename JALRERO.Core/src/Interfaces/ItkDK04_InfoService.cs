/*
 * Adds to ItkService a lookup of one tkDK04_Info by declaration period and company.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkDK04_InfoService : ItkService<tkDK04_Info,string>
    {
        tkDK04_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
