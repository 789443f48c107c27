/*
 * A dmBase model whose constructor runs UpdateFormatPropertyValue on creation.
 */
using JALRERO.Core.Domain;
using JALRERO.Frm.Models;

namespace JALRERO.Frm.Models.Khac
{
    public class NganhNghe : dmBase
    {
        public NganhNghe()
        {
            UpdateFormatPropertyValue();
        }
    }
}
