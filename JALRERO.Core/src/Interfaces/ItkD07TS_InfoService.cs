/*
 * Adds to ItkService a lookup of one tkD07TS_Info by declaration period and company.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkD07TS_InfoService : ItkService<tkD07TS_Info,string>
    {
        tkD07TS_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
