/*
 * A tkTK3TS view that runs UpdateFormatPropertyValue on creation and adds a read-only string
 * derived from gioi_tinh.
 */
using JALRERO.Core.Domain;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.Models.View
{
    public class TK3TSView : tkTK3TS
    {
        public TK3TSView()
        {
            UpdateFormatPropertyValue();
        }

        public string vn_excel_gioi_tinh
        {
            get
            {
                // A null gioi_tinh gives an empty string instead of a label.
                if (gioi_tinh == null)
                    return "";
                return gioi_tinh == "Nữ" ? "Nam" : "Nữ";
            }
        }
    }
}
