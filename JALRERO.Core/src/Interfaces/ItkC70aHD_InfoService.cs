/*
 * Adds to ItkService a lookup of one tkC70aHD_Info by declaration period and company.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkC70aHD_InfoService : ItkService<tkC70aHD_Info,string>
    {
        tkC70aHD_Info LayTheoDotKeKhai(string dotId, string congTyID);
    }
}
