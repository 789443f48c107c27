/*
 * Adds to ItkService a lookup of one tkDKBHYTLT_Info by declaration period and company.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkDKBHYTLT_InfoService : ItkService<tkDKBHYTLT_Info,string>
    {
        tkDKBHYTLT_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
