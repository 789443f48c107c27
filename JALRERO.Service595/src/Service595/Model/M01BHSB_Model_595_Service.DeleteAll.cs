/*
 * Deletes every M01B-HSB row and its extra-information record for the current period and unit in
 * one transaction opened on the list service. It returns true after commit. On any exception it
 * rolls back, logs and returns false. new Guid runs before the transaction and outside the try, so
 * a period ID that is not a GUID throws a FormatException to the caller.
 */
using System;
using System.Runtime;
using System.Linq.Expressions;

using LORSANIA.Data;

using JALRERO.Interfaces595;
using JALRERO.Enum;
using JALRERO.Core595;

namespace JALRERO.Service595.Model
{
    #region 01_BHSB
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        public override Boolean DeleteAll(String idDonVi, Object transaction)
        {
            Guid ID_Master = default(Guid);

            Object iTransaction = null;

            ID_Master = new Guid(dot_ke_khai.ID);

            iTransaction = ItkM01BHSB_595Service.BeginTran();

            try
            {
                ItkM01BHSB_595Service.DeleteByDotID(ID_Master, idDonVi);

                // xóa thông tin khác 
                ItkM01BHSB_ThongTinKhac_595Service.DeleteByDotID(ID_Master, idDonVi);

                ItkM01BHSB_595Service.CommitTran(iTransaction);

                return true;
            }
            catch (Exception ex)
            {
                ItkM01BHSB_595Service.RolbackTran(iTransaction);
                ex.LogExceptionToFile();

                return false;
            }
        }
    }
    #endregion
}
