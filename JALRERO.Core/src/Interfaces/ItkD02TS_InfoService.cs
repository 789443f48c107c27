/*
 * Adds to ItkService lookups of one tkD02TS_Info by declaration period and company, or by
 * add_info_3 and company.
 */
using JALRERO.Core.Domain;

namespace JALRERO.Core.Interfaces
{
    public interface ItkD02TS_InfoService : ItkService<tkD02TS_Info, string>
    {
        tkD02TS_Info LayTheoDotKeKhai(string dotId, string congTyID);

        tkD02TS_Info LayTheoRefId(string add_info_3, string congTyID);
    }
}
