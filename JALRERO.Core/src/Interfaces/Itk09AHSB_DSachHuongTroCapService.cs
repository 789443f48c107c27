/*
 * Extends ItkService for tk09AHSB_DSachHuongTroCap rows with a paged DSThanNhan listing by
 * nhan_su_id, lookup and delete by reference id, and a paged listing by declaration period, each
 * paged call reporting the full count through total.
 */
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface Itk09AHSB_DSachHuongTroCapService : ItkService<tk09AHSB_DSachHuongTroCap,string>
    {
        List<tk09AHSB_DSachHuongTroCap> DSThanNhan(string nhan_su_id, string toChucId, int pageIndex, int pageSize, out int total);
        List<tk09AHSB_DSachHuongTroCap> LayTheoRefId(string idReferences, string congTyID);
        void Delete_ByReferenceId(string referenceID);
        List<tk09AHSB_DSachHuongTroCap> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
    }
}
