/*
 * Checks, for one C70aHD_595_Model, whether any entry returned by one of eleven lookup services
 * points at the same ID_C70a_595_Str. Each private method queries one service with the same
 * comparison, so a change to the matching rule has to be repeated in every one of them.
 */
#region Using

using System.Data.OleDb;
using System.Linq;

using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using UltilsLog;

#endregion

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        #region Check tra cứu

        /// <summary>
        /// Entries with a null ID_C70a_595_Str never match, so a model whose ID_C70a_595_Str is
        /// null always gets false. Otherwise, string == is an ordinal, case-sensitive comparison,
        /// so "abc" does not match "ABC".
        /// </summary>
        private bool CheckTraCuu_GCN2(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkGCN2_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }

        private bool CheckTraCuu_GCS(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkGCS_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }

        private bool CheckTraCuu_GDYK(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkGDYK_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }

        private bool CheckTraCuu_GKSTL(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkGKSTL_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_GKTTL(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkGKTTL_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_TDGDT(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkTDGDT_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_NNC(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkNNC_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_TTBA(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkTTBA_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_TTMTH(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkTTMTH_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_XNDT(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkXNDT_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        private bool CheckTraCuu_GRV(C70aHD_595_Model c70aHD_595_Model)
        {
            return ItkGRV_NoiDung_595Service.GetAll().Any(c => c.ID_C70a_595_Str != null && c.ID_C70a_595_Str == c70aHD_595_Model.ID_C70a_595_Str);
        }
        #endregion
    }
}
